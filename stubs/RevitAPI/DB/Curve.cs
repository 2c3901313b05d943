// Stand-in for the Revit API (Autodesk.Revit.DB.Curve and Line): bounded curves with two end points.
using System;

namespace Autodesk.Revit.DB
{
    public abstract class Curve
    {
        private readonly XYZ[] _endPoints;

        protected Curve(XYZ start, XYZ end)
        {
            _endPoints = new[] { start, end };
        }

        /// <summary>
        /// Index 0 is the start, 1 the end; any other index throws, as in the host.
        /// </summary>
        public XYZ GetEndPoint(int index)
        {
            if (index < 0 || index > 1)
                throw new ArgumentOutOfRangeException(nameof(index));
            return _endPoints[index];
        }
    }

    public class Line : Curve
    {
        private Line(XYZ start, XYZ end) : base(start, end)
        {
        }

        public static Line CreateBound(XYZ endpoint1, XYZ endpoint2)
        {
            return new Line(endpoint1, endpoint2);
        }
    }
}
