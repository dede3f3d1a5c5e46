using System.Collections.Generic;
using SelroNo.GeometryAnalyzer.Models;

namespace SelroNo.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces
{
    /// <summary>
    /// Collects the cuts that may apply to a parsed element before the faces are matched to them.
    /// </summary>
    public interface ICutsPrecollector
    {
        List<CutInfo> CollectPossibleCuts(IParsedElement parsedElement, List<FaceInfo> allFacesCur);
    }
}
