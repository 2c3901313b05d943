using Autodesk.Revit.DB;

namespace EltaVio.Geometry
{
    /// <summary>
    /// Helpers for comparing lines.
    /// </summary>
    public static class LineUtils
    {
        /// <summary>
        /// Lines are equal when end point 0 prints as end point 0 and end point 1 as end point 1,
        /// so a reversed line is another line. LineComparer hashes the same printed end points.
        /// </summary>
        public static bool AreLinesEqual(Line x, Line y)
        {
            if (x == null || y == null)
                return ReferenceEquals(x, y);
            return CurveUtils.GetEndPoint(x, 0).ToString() == CurveUtils.GetEndPoint(y, 0).ToString()
                && CurveUtils.GetEndPoint(x, 1).ToString() == CurveUtils.GetEndPoint(y, 1).ToString();
        }
    }
}
