/*
 * Checks that CutsPrecollectorEmpty, called through ICutsPrecollector, returns the very list set
 * in Cuts for any element and faces. It also checks that a new instance with no Cuts set returns
 * an empty collection, even for null arguments.
 */
using SelroNo.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using SelroNo.GeometryAnalyzer.GeometryParsers.CutParsing.Cuts;
using SelroNo.GeometryAnalyzer.Models;
using Xunit;

namespace Program.Tests
{
    public class GeometryAnalyzerGeometryParsersTests
    {
        [Fact]
        public void CutsPrecollectorEmpty_HandsBackItsPresetCutsForAnyElement()
        {
            var preset = new List<CutInfo> { new CutInfo(), new CutInfo() };
            ICutsPrecollector precollector = new CutsPrecollectorEmpty { Cuts = preset };

            Assert.Same(preset, precollector.CollectPossibleCuts(null, new List<FaceInfo> { new FaceInfo() }));
            Assert.Empty(new CutsPrecollectorEmpty().CollectPossibleCuts(null, null));
        }
    }
}
