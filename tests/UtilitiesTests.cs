/*
 * Tests the AppDomain-wide configuration and the application data helpers. The checks cover HSL to
 * RGB conversion, product flags and help links, XML files saved and read under the product folder,
 * and what GetFileName does with a file already there. They also cover folder overrides for the
 * documentation product and library paths kept on the Revit application. The constructor starts
 * each test on a fresh product, and Dispose removes the override values and that product's folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Ac.Products;
using Autodesk.Revit.UI;
using EltaVio.Utilities.AppDomainUtils;
using EltaVio.Utilities.ColorUtilities;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The settings live in the AppDomain, so these tests run one after another, each under its own
    /// product folder.
    /// </summary>
    public class UtilitiesTests : IDisposable
    {
        /// <summary>
        /// The Guid in "N" format has no hyphens, giving a unique product name for each instance
        /// and so for each test.
        /// </summary>
        private readonly string _product = "EltaVioTests" + Guid.NewGuid().ToString("N");

        public UtilitiesTests()
        {
            ConfigAppDomain.InitAppDomain("en", _product, "Common", "");
        }

        public void Dispose()
        {
            // These two overrides steer where files go; clearing them keeps later tests on the
            // default folder.
            ConfigAppDomain.SetValue("ApplicationData_SubProductG37_HACK", null);
            ConfigAppDomain.SetValue("ApplicationData_SubProductG37StaticFolder", null);
            if (Directory.Exists(ApplicationData.GetApplicationData()))
                Directory.Delete(ApplicationData.GetApplicationData(), true);
        }

        private static string Existing(string name)
        {
            // Writing the marker after asking with action None makes the file exist for the next
            // GetFileName call.
            var path = ApplicationData.GetFileName(name, ApplicationData.FileExistsAction.None);
            File.WriteAllText(path, "existing");
            return path;
        }

        [Fact]
        public void HslConvertsToRgbAndBackAndHueOneIsRed()
        {
            // Hue one third at full saturation and lightness 0.5 is pure green; alpha 0.5 times
            // 255 is 127.5, expected as 128, and H and L read back to three decimals.
            var green = ColorRGB.FromHSLA(1.0 / 3, 1, 0.5, 0.5);
            Assert.Equal(new byte[] { 0, 255, 0, 128 }, new[] { green.R, green.G, green.B, green.A });
            Assert.Equal(1.0 / 3, green.H, 3);
            Assert.Equal(0.5, green.L, 3);
            // Hue 1 is a full turn of the colour wheel and gives the same red as hue 0.
            var red = ColorRGB.FromHSL(1, 1, 0.5);
            Assert.Equal(new byte[] { 255, 0, 0 }, new[] { red.R, red.G, red.B });
        }

        [Fact]
        public void InitAppDomainSetsTheProductFlagsAndHelpLink()
        {
            // Product CLT sets the wood framing CLT flag; the fourth argument becomes the help
            // link and the fifth the component display name.
            ConfigAppDomain.InitAppDomain("en", _product, "CLT", "http://help/", "Tool");
            Assert.True(ConfigAppDomain.IsWoodFramingClt());
            Assert.False(ConfigAppDomain.IsSmartDocumentation());
            Assert.Equal("http://help/", ConfigAppDomain.GetHelpUrl());
            Assert.Equal("Tool", ConfigAppDomain.GetComponentDisplayName());
        }

        [Fact]
        public void HelpAddressComesFromTheComponentsAppGuid()
        {
            // The help link is read from the key made of the component's AppGuid value plus
            // HelpUrl, here app-1HelpUrl; without an AppGuid parameter the result is an empty
            // string.
            ConfigAppDomain.SetValue("app-1HelpUrl", "http://app-1/");
            var component = new Component();
            Assert.Equal("", ConfigAppDomain.GetHelpAdress(component));
            component.Parameters.Add(new Parameter { Key = "AppGuid", Value = "app-1" });
            Assert.Equal("http://app-1/", ConfigAppDomain.GetHelpAdress(component));
        }

        [Fact]
        public void XmlIsWrittenWhereGetFileNameSaysAndReadBack()
        {
            ApplicationData.SerializeXml(new[] { "a", "b" }, "data.xml");
            Assert.True(File.Exists(ApplicationData.GetFilePath("data.xml")));
            Assert.Equal(new[] { "a", "b" }, (string[])ApplicationData.DeserializeXml(typeof(string[]), "data.xml"));
            // A file that was never written reads back as null rather than throwing.
            Assert.Null(ApplicationData.DeserializeXml(typeof(string[]), "missing.xml"));
        }

        [Fact]
        public void ExistingFileIsKeptDeletedOrNumbered()
        {
            var path = Existing("sub\\a.xml");
            Assert.Equal(path, ApplicationData.GetFileName("sub\\a.xml", ApplicationData.FileExistsAction.None));
            Assert.True(File.Exists(path));
            ApplicationData.GetFileName("sub\\a.xml", ApplicationData.FileExistsAction.Delete);
            Assert.False(File.Exists(path));
            Existing("sub\\a.xml");
            // DeleteOrAddIndex is also expected to delete the existing file here.
            ApplicationData.GetFileName("sub\\a.xml", ApplicationData.FileExistsAction.DeleteOrAddIndex);
            Assert.False(File.Exists(path));

            Existing("b.xml");
            // The first AddIndex name is written so that it is taken too; with b.xml and that file
            // present, the next name is b2.xml.
            File.WriteAllText(ApplicationData.GetFileName("b.xml", ApplicationData.FileExistsAction.AddIndex), "");
            var next = ApplicationData.GetFileName("b.xml", ApplicationData.FileExistsAction.AddIndex);
            Assert.Equal("b2.xml", Path.GetFileName(next));
        }

        [Fact]
        public void DocumentationUsesTheStaticFolderAndHackOverridesIt()
        {
            ConfigAppDomain.InitAppDomain("en", _product, "DOCUMENTATION", "");
            ConfigAppDomain.SetValue("ApplicationData_SubProductG37StaticFolder", "Static");
            Assert.Contains("Static", ApplicationData.GetFileName("a.xml", false));
            // Once the hack value is set, it is expected in the path even with the static folder
            // still set.
            ConfigAppDomain.SetValue("ApplicationData_SubProductG37_HACK", "Hack");
            Assert.Contains("Hack", ApplicationData.GetFileName("a.xml", false));
        }

        [Fact]
        public void FileInAMissingFolderCanBeWritten()
        {
            var folder = Path.Combine(ApplicationData.GetApplicationData(), "missing");
            // File.WriteAllText does not create missing folders, so this write succeeding shows
            // that GetFileNameInFolder creates the folder.
            var path = ApplicationData.GetFileNameInFolder("c.txt", folder, ApplicationData.FileExistsAction.None);
            File.WriteAllText(path, "written");
            Assert.True(File.Exists(Path.Combine(folder, "c.txt")));
        }

        [Fact]
        public void RewritingWithPreservedDatesKeepsTheDates()
        {
            var path = ApplicationData.GetFileName("dated.xml", false);
            ApplicationData.SerializeXmlWithPath(new[] { "old" }, path);
            // Moving the last write time into the past makes it plain whether the rewrite keeps
            // it; the creation time is read afterwards for the same check.
            File.SetLastWriteTime(path, new DateTime(2020, 1, 2));
            var created = File.GetCreationTime(path);
            ApplicationData.SerializeXmlWithPreservedDates(new[] { "new" }, path);
            Assert.Equal(new DateTime(2020, 1, 2), File.GetLastWriteTime(path));
            Assert.Equal(created, File.GetCreationTime(path));
            Assert.Contains("new", File.ReadAllText(path));
        }

        [Fact]
        public void LibraryPathIsSetUnderT4BAndRemovedWithLegacyNames()
        {
            var application = new UIControlledApplication();
            application.ControlledApplication.SetLibraryPaths(new Dictionary<string, string> { ["T4R Tool"] = "/old", ["Other"] = "/other" });
            // Setting the path for Tool drops the old "T4R Tool" entry, keeps unrelated ones and
            // adds the new path under "T4B Tool".
            ApplicationData.SetLibraryPaths(application, "Tool", "/new");
            Assert.Equal(new Dictionary<string, string> { ["Other"] = "/other", ["T4B Tool"] = "/new" }, application.ControlledApplication.GetLibraryPaths());
            ApplicationData.RemoveFromLibraryPath(application, "Tool");
            Assert.Equal(new Dictionary<string, string> { ["Other"] = "/other" }, application.ControlledApplication.GetLibraryPaths());
        }
    }
}
