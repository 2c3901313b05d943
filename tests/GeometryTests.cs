/*
 * Checks that LineComparer treats lines as equal only when their end points match in order, both
 * directly and inside Distinct and HashSet. It also checks that the empty cuts precollector
 * returns its own list.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using EltaVio.Geometry;
using EltaVio.GeometryAnalyzer.GeometryParsers.CutParsing.Cuts;
using EltaVio.GeometryAnalyzer.Models;
using Xunit;

namespace Tests
{
    public class GeometryTests
    {
        private static Line L(double x1, double y1, double x2, double y2)
        {
            return Line.CreateBound(new XYZ(x1, y1, 0), new XYZ(x2, y2, 0));
        }

        [Fact]
        public void DistinctAndHashSetCountLinesWithTheSameEndPointsOnce()
        {
            var lines = new[] { L(0, 0, 1, 0), L(0, 0, 1, 0), L(0, 0, 0, 2) };
            Assert.Equal(2, lines.Distinct(new LineComparer()).Count());
            Assert.Equal(2, new HashSet<Line>(lines, new LineComparer()).Count);
        }

        [Fact]
        public void EqualLinesHashAlikeWhileDifferentAndReversedLinesDiffer()
        {
            var comparer = new LineComparer();
            var line = L(0, 0, 1, 0);
            Assert.True(comparer.Equals(line, L(0, 0, 1, 0)));
            Assert.Equal(comparer.GetHashCode(line), comparer.GetHashCode(L(0, 0, 1, 0)));
            Assert.False(comparer.Equals(line, L(0, 0, 1, 1)));
            // The same end points in reverse order count as a different line.
            Assert.False(comparer.Equals(line, L(1, 0, 0, 0)));
        }

        [Fact]
        public void EmptyCutsPrecollectorReturnsItsOwnCutsList()
        {
            var collector = new CutsPrecollectorEmpty();
            collector.Cuts.Add(new CutInfo());
            // The arguments, null and an empty list, are expected to be ignored, and the very Cuts
            // instance is returned.
            Assert.Same(collector.Cuts, collector.CollectPossibleCuts(null, new List<FaceInfo>()));
        }
    }
}
