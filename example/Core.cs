/*
 * Registers console commands that build Revit-style objects from text arguments and print what the
 * library types do with them. Each command is a lambda stored in the shared Commands table under
 * its name, and it receives only the arguments after that name. Points arrive as comma-separated
 * x,y,z text and go through Numbers, so each point needs three invariant-culture numbers.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Autodesk.Revit.DB;
using EltaVio.Geometry;
using EltaVio.GeometryAnalyzer.GeometryParsers.CutParsing.Cuts;
using EltaVio.GeometryAnalyzer.Models;
using EltaVio.LoggingUtility.Enums;
using EltaVio.Revit.Extentions.Calculate.Heating;
using EltaVio.Revit.Extentions.Forms;
using EltaVio.Revit.FramingDimensioning.BusinessLogic.Measure.ElementMeasurers;

namespace Example
{
    internal static partial class Program
    {
        private static void RegisterCore()
        {
            // lines x,y,z:x,y,z ... -> the distinct lines, by LineComparer
            Commands["lines"] = args =>
            {
                // Split(':') separates the start point from the end point, so "0,0,0:1,0,0" gives
                // a line from the origin to (1,0,0). A missing colon throws, and any parts after
                // the second are ignored.
                var lines = args.Select(a => a.Split(':')).Select(p =>
                {
                    var s = Numbers(p[0]);
                    var e = Numbers(p[1]);
                    return Line.CreateBound(new XYZ(s[0], s[1], s[2]), new XYZ(e[0], e[1], e[2]));
                }).ToList();
                // Distinct and the HashSet on the next line both rely on LineComparer's Equals and
                // GetHashCode, so printing both counts shows whether the two ways agree.
                var distinct = lines.Distinct(new LineComparer()).ToList();
                Console.WriteLine($"{lines.Count} lines, {distinct.Count} distinct, HashSet holds {new System.Collections.Generic.HashSet<Line>(lines, new LineComparer()).Count}");
                // Distinct keeps the first line of each equal group, in input order.
                distinct.ForEach(l => Console.WriteLine(l.GetEndPoint(0) + " -> " + l.GetEndPoint(1)));
            };
            // dimension-tag dimensionId [tagId]
            Commands["dimension-tag"] = args =>
            {
                // The tag id is optional. Without it the tag is null, and the line below prints
                // "none".
                var pair = new DimensionAndTag(new Dimension(new ElementId(long.Parse(args[0]))),
                    args.Length > 1 ? new IndependentTag(new ElementId(long.Parse(args[1]))) : null);
                Console.WriteLine($"dimension {pair.Dimension.Id}, tag {pair.Tag?.Id.ToString() ?? "none"}");
            };
            // logging-types -> each LoggingType with its description label
            Commands["logging-types"] = args =>
            {
                // Enum.GetValues returns the values in ascending numeric order.
                foreach (LoggingType type in Enum.GetValues(typeof(LoggingType)))
                {
                    // Reads the DescriptionAttribute placed on each enum field. First throws if a
                    // member has no description.
                    var label = typeof(LoggingType).GetField(type.ToString()).GetCustomAttributes(typeof(DescriptionAttribute), false).Cast<DescriptionAttribute>().First().Description;
                    Console.WriteLine($"{(int)type} {type}: {label}");
                }
            };
            // cuts count -> CutsPrecollectorEmpty hands back its own Cuts list
            Commands["cuts"] = args =>
            {
                var collector = new CutsPrecollectorEmpty();
                // Fills the collector's own Cuts list with the requested number of empty CutInfo
                // objects before collecting.
                collector.Cuts.AddRange(Enumerable.Range(0, int.Parse(args[0])).Select(i => new CutInfo()));
                // Passes null as the first argument and an empty face list. The next line then
                // checks by reference whether the returned list is the Cuts list itself.
                var cuts = collector.CollectPossibleCuts(null, new System.Collections.Generic.List<FaceInfo>());
                Console.WriteLine($"{cuts.Count} cuts, same list as Cuts: {ReferenceEquals(cuts, collector.Cuts)}");
            };
            // radiator symbolId power length
            Commands["radiator"] = args =>
            {
                // Power and length are parsed with the current culture, unlike points, which go
                // through Numbers with the invariant culture.
                var info = new RadiatorSymbolInfo(new FamilySymbol(new ElementId(long.Parse(args[0]))), double.Parse(args[1]), double.Parse(args[2]));
                Console.WriteLine(info);
            };
            // selected-element id x,y,z hostId [facing x,y,z rotation hand x,y,z]
            Commands["selected-element"] = args =>
            {
                var p = Numbers(args[1]);
                var id = new ElementId(long.Parse(args[0]));
                var host = new Element(new ElementId(long.Parse(args[2])));
                // Six or more arguments select the full constructor: args[3] is the facing point,
                // args[4] the rotation and args[5] the hand point. With exactly five, args[3] and
                // args[4] are ignored and the orientations print as "unset".
                var info = args.Length > 5
                    ? new SelectedElementsInfo(id, new XYZ(p[0], p[1], p[2]), host, Point(args[3]), double.Parse(args[4]), Point(args[5]))
                    : new SelectedElementsInfo(id, new XYZ(p[0], p[1], p[2]), host);
                Console.WriteLine($"id {info.Id}, point {info.InsertionPoint}, host {info.Host.Id}, facing {info.FacingOrientation?.ToString() ?? "unset"}, rotation {info.Rotation}, hand {info.HandOrientation?.ToString() ?? "unset"}");
            };
            // failures kind:attempts ... (kind: cannot-make-type or other) -> what the swallower tells the host
            Commands["failures"] = args =>
            {
                var accessor = new FailuresAccessor();
                foreach (var failure in args.Select(a => a.Split(':')))
                {
                    // Only the kind "cannot-make-type" maps to the built-in CannotMakeTypeCB id.
                    // Every other kind gets a fresh random id, so it never matches a known
                    // definition.
                    var id = failure[0] == "cannot-make-type" ? BuiltInFailures.FamilyFailures.CannotMakeTypeCB : new FailureDefinitionId(Guid.NewGuid());
                    // The attempts number sets how many Default resolution types are attached to
                    // the failure. For example, "other:2" attaches two.
                    accessor.AddFailure(new FailureMessageAccessor(id), Enumerable.Repeat(FailureResolutionType.Default, int.Parse(failure[1])).ToArray());
                }
                Console.WriteLine(new CantReplaceWarningSwallower().PreprocessFailures(accessor));
            };
        }

        /// <summary>
        /// Parses "x,y,z" into a point. Extra numbers are ignored, and fewer than three throws.
        /// </summary>
        private static XYZ Point(string text)
        {
            var p = Numbers(text);
            return new XYZ(p[0], p[1], p[2]);
        }
    }
}
