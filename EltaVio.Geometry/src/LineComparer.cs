/*
 * Lets Revit Line objects serve as keys in hash-based collections, with equality handed to
 * LineUtils and hashes built from endpoint text.
 */
using Autodesk.Revit.DB;
using System.Collections.Generic;

namespace EltaVio.Geometry
{
    /// <summary>
    /// An IEqualityComparer based on a custom comparer for Line.
    /// </summary>
    public class LineComparer : IEqualityComparer<Line>
    {
        public bool Equals(Line x, Line y)
        {
            return LineUtils.AreLinesEqual(x, y);
        }

        public int GetHashCode(Line obj)
        {
            try
            {
                // Hashes the joined text of both endpoints, start point first.
                return (
                  CurveUtils.GetEndPoint(obj, 0).ToString()
                  + CurveUtils.GetEndPoint(obj, 1).ToString()).GetHashCode();
            }
            catch { }

            // Reached only when the try block throws.
            return obj.GetHashCode();
        }
    }
}
