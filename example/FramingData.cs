/*
 * Registers commands for framing data classes. They cover naming a new view against names already
 * taken, matching a missing serialized type against candidates, the empty opening validator with a
 * key-value holder, and a tagging-job record. Views are all created in one fresh Document, so the
 * taken names sit beside the new view. Type descriptions arrive as colon-separated fields and are
 * parsed by TypeInfo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using EltaVio.ElementExtentions.StorageClasses;
using EltaVio.Revit.FramingDimensioning.BusinessLogic.Factories.Helpers;
using EltaVio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
using EltaVio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel.Configurations.LayeredTypes;
using EltaVio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Util;
using EltaVio.Revit.FramingExtensions4D.Classes.Framing.Update;
using EltaVio.Revit.FramingExtensions4D.Classes.WorkShop;
using EltaVio.Revit.FramingExtensions4D.Classes.WorkShop.SmartTags;
using EltaVio.Revit.FramingExtensions4D.Forms.AssemblyErrorReport;
using EltaVio.Revit.SmartTags;

namespace Example
{
    internal static partial class Program
    {
        private static void RegisterFramingData()
        {
            // view-name takenName,... name [prefix] [yes: try alternatives] -> the name a new view ends up with
            Commands["view-name"] = args =>
            {
                var document = new Document();
                var id = 1;
                // Empty entries are dropped, so "A,,B" makes two views, with ids 1 and 2.
                foreach (var taken in args[0].Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                    new View(document, new ElementId(id++), taken);
                // The new view takes the id after the last taken one. For example, with "A,B" it
                // gets id 3.
                var view = new View(document, new ElementId(id), "New view");
                // The prefix defaults to empty. Alternative names are tried only when the fourth
                // argument is exactly "yes".
                var result = new ViewConfigItem().SetViewName(view, args[1], args.Length > 2 ? args[2] : "", args.Length > 3 && args[3] == "yes");
                Console.WriteLine($"result {result}, view named '{view.Name}'");
                // AssemblyErrorLoger.Items is a static list, so it shows whatever SetViewName
                // logged during this run.
                AssemblyErrorLoger.Items.ForEach(i => Console.WriteLine($"logged {i.Type} on view {i.Element.Id}: {i.Message}"));
            };
            // match-type family:type:uid:width:depth family:type:uid:width:depth ... -> does the first (missing) type match each other one
            Commands["match-type"] = args =>
            {
                // The first argument describes the missing type. Every later argument is compared
                // against it in turn.
                var missing = new OriginalTypeInfoNotFoundInCurrentProject(TypeInfo(args[0]));
                foreach (var candidate in args.Skip(1))
                    Console.WriteLine($"{candidate}: {missing.IsEqaulTo(TypeInfo(candidate))}");
            };
            // opening-validator -> EmptyValidator accepts any curve; ElementAndKeyValue holds its pair
            Commands["opening-validator"] = args =>
            {
                var validator = new EmptyValidator();
                // Tests a unit line along X and then null, showing how the validator treats both.
                Console.WriteLine($"line valid: {validator.IsCurveValidForFrame(Line.CreateBound(new XYZ(0, 0, 0), new XYZ(1, 0, 0)))}, null valid: {validator.IsCurveValidForFrame(null)}");
                var pair = new ElementAndKeyValue(new Element(new ElementId(5)), new KeyValue { Key = "Mark", Value = "W1" });
                Console.WriteLine($"element {pair.Element.Id}: {pair.KeyValue.Key}={pair.KeyValue.Value}");
            };
            // tag-job -> one tagging job: a view, elements and a configuration
            Commands["tag-job"] = args =>
            {
                var job = new ElementsToTag { View = new View(new Document(), new ElementId(9), "Plan"), ElementsComb = new List<ElementOrLinkedElement> { new ElementOrLinkedElement(), new ElementOrLinkedElement() }, TagConfig = new TaggingConfiguration() };
                Console.WriteLine($"tag {job.ElementsComb.Count} elements in view '{job.View.Name}'");
            };
        }

        /// <summary>
        /// Expects "family:type:uid:width:depth". Width and depth are parsed with the current
        /// culture, and fewer than five fields throws.
        /// </summary>
        private static SerializedType TypeInfo(string text)
        {
            var p = text.Split(':');
            return new SerializedType { TypeFamilyName = p[0], TypeName = p[1], TypeUID = p[2], Width = double.Parse(p[3]), Depth = double.Parse(p[4]) };
        }
    }
}
