/*
 * Registers commands for colour conversion between HSL and RGB, app-domain setup with its flags
 * and getters, and opening the help link. Others cover application data file naming, XML save and
 * load, probing write access, and editing library paths on a host application. Most commands call
 * one static method and print its result or the state it leaves behind.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using Autodesk.Revit.UI;
using EltaVio.Utilities.AppDomainUtils;
using EltaVio.Utilities.ColorUtilities;

namespace Example
{
    internal static partial class Program
    {
        private static void RegisterUtilities()
        {
            // hsl H S L [A] -> RGBA (each 0-1)
            Commands["hsl"] = args =>
            {
                // Parses every argument with the invariant culture.
                var n = Array.ConvertAll(args, a => double.Parse(a, CultureInfo.InvariantCulture));
                // Four or more numbers select the version with alpha, and any numbers beyond four
                // are ignored.
                var c = n.Length > 3 ? ColorRGB.FromHSLA(n[0], n[1], n[2], n[3]) : ColorRGB.FromHSL(n[0], n[1], n[2]);
                Console.WriteLine($"R={c.R} G={c.G} B={c.B} A={c.A}");
            };
            // rgb R G B -> H, S, L
            Commands["rgb"] = args =>
            {
                // Each channel must be 0 to 255; byte.Parse throws outside that range.
                var c = new ColorRGB { R = byte.Parse(args[0]), G = byte.Parse(args[1]), B = byte.Parse(args[2]) };
                // Prints hue, saturation and lightness with at most three decimals.
                Console.WriteLine($"H={c.H:0.###} S={c.S:0.###} L={c.L:0.###}");
            };
            // init-appdomain language product subProduct helpUrl [displayName] -> flags and getters
            Commands["init-appdomain"] = args =>
            {
                // A fifth argument selects the overload that also takes a display name.
                if (args.Length > 4) ConfigAppDomain.InitAppDomain(args[0], args[1], args[2], args[3], args[4]);
                else ConfigAppDomain.InitAppDomain(args[0], args[1], args[2], args[3]);
                Console.WriteLine($"documentation {ConfigAppDomain.IsSmartDocumentation()}, CLT {ConfigAppDomain.IsWoodFramingClt()}, either {ConfigAppDomain.IsWoodFramingCltOrSmartDocumentation()}");
                Console.WriteLine($"help '{ConfigAppDomain.GetHelpUrl()}', display name '{ConfigAppDomain.GetComponentDisplayName()}', component '{ConfigAppDomain.GetComponentName()}', active function '{ConfigAppDomain.GetActiveFunction()}'");
                Console.WriteLine($"data folder {ApplicationData.GetApplicationDataAndToolFolder()}");
            };
            // show-help url -> opens the help link with the system's handler
            Commands["show-help"] = args =>
            {
                // Language, product and sub-product are fixed; only the help link comes from the
                // command line.
                ConfigAppDomain.InitAppDomain("en", "EltaVio", "Common", args[0]);
                Console.WriteLine("opening " + ConfigAppDomain.GetHelpUrl());
                ConfigAppDomain.ShowHelp();
            };
            // get-file name -> the path GetFileName gives for each FileExistsAction while the file exists
            Commands["get-file"] = args =>
            {
                // Runs once for each FileExistsAction value.
                foreach (ApplicationData.FileExistsAction action in Enum.GetValues(typeof(ApplicationData.FileExistsAction)))
                {
                    // The path given for None is the one made to exist, so each action is tried
                    // while a file is already there.
                    var existing = ApplicationData.GetFileName(args[0], ApplicationData.FileExistsAction.None);
                    File.WriteAllText(existing, "existing");
                    var path = ApplicationData.GetFileName(args[0], action);
                    // Reports whether the file written before the call is still there after asking
                    // with this action.
                    Console.WriteLine($"{action}: {path} (existing file kept: {File.Exists(existing)})");
                }
            };
            // xml name word ... -> SerializeXml, then DeserializeXml of the words
            Commands["xml"] = args =>
            {
                var words = args.Skip(1).ToArray();
                ApplicationData.SerializeXml(words, args[0]);
                Console.WriteLine("written to " + ApplicationData.GetFilePath(args[0]));
                // Reads back the file written under the same name and casts the result to a string
                // array.
                Console.WriteLine("read back: " + string.Join(" ", (string[])ApplicationData.DeserializeXml(typeof(string[]), args[0])));
            };
            // write-probe -> whether the application data folder can be written to
            Commands["write-probe"] = args =>
                Console.WriteLine("writable: " + ApplicationData.CheckWritePermissionsInApplicationDataFolder());
            // library-paths displayName path -> SetLibraryPaths then RemoveFromLibraryPath on the host
            Commands["library-paths"] = args =>
            {
                var application = new UIControlledApplication();
                // Seeds the host with two entries: "Imperial" and one keyed "T4R " plus the
                // display name, pointing at "/old". The output then shows what SetLibraryPaths and
                // RemoveFromLibraryPath do with existing entries.
                application.ControlledApplication.SetLibraryPaths(new System.Collections.Generic.Dictionary<string, string> { ["Imperial"] = "/lib/imperial", ["T4R " + args[0]] = "/old" });
                ApplicationData.SetLibraryPaths(application, args[0], args[1]);
                Console.WriteLine("after SetLibraryPaths: " + string.Join("; ", application.ControlledApplication.GetLibraryPaths()));
                ApplicationData.RemoveFromLibraryPath(application, args[0]);
                Console.WriteLine("after RemoveFromLibraryPath: " + string.Join("; ", application.ControlledApplication.GetLibraryPaths()));
            };
        }
    }
}
