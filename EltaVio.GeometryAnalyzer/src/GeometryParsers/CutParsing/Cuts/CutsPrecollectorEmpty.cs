/*
 * Implements ICutsPrecollector without examining geometry: CollectPossibleCuts ignores its
 * arguments and returns whatever list Cuts holds.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using EltaVio.GeometryAnalyzer.Models;
using EltaVio.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using EltaVio.Geometry;

namespace EltaVio.GeometryAnalyzer.GeometryParsers.CutParsing.Cuts
{
    /// <summary>
    /// Пустой сборщик.
    /// </summary>
    public class CutsPrecollectorEmpty : ICutsPrecollector
    {
        public List<CutInfo> CollectPossibleCuts(
            IParsedElement parsedElement, 
            List<FaceInfo> allFacesCur)
        {
            // Returns the stored list itself, so a caller that edits the result also changes Cuts.
            return Cuts;
        }

        /// <summary>
        /// Starts empty, so by default no cuts are returned.
        /// </summary>
        public List<CutInfo> Cuts { get; set; } = [];
    }
}
