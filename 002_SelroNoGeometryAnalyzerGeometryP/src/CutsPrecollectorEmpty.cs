/*
 * Does no detection of its own: CollectPossibleCuts ignores its element and faces and returns
 * whatever list Cuts holds.
 */
using System.Collections.Generic;
using SelroNo.GeometryAnalyzer.Models;
using SelroNo.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;

namespace SelroNo.GeometryAnalyzer.GeometryParsers.CutParsing.Cuts
{
    public class CutsPrecollectorEmpty : ICutsPrecollector
    {
        public List<CutInfo> Cuts { get; set; } = new List<CutInfo>(); 
        /// <summary>
        /// Returns the Cuts list itself rather than a copy, so changes a caller makes to the result
        /// also change Cuts.
        /// </summary>
        public List<CutInfo> CollectPossibleCuts(IParsedElement parsedElement, List<FaceInfo> allFacesCur) { return Cuts; }
    }
}
