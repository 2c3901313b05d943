using Autodesk.Revit.DB;

namespace EltaVio.Geometry
{
    /// <summary>
    /// Helpers for reading curves.
    /// </summary>
    public static class CurveUtils
    {
        /// <summary>
        /// End point 0 is the start of the curve, 1 its end; the host throws for any other index.
        /// </summary>
        public static XYZ GetEndPoint(Curve curve, int index)
        {
            return curve.GetEndPoint(index);
        }
    }
}
