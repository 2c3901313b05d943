/*
 * Exercises the framing configuration view models: a tab's tag, caption and pictures, picture
 * folders that follow the tool's host and material, hover commands that swap pictures, tabs that
 * add or remove themselves only when allowed, and the node tree with its icons, previews,
 * visibility and tab names. Many results read GLOBAL_STATE and GLOBAL_SETTINGS, so a test that
 * changes them relies on the constructor restoring the defaults before the next test.
 */
using System;
using System.Collections.Generic;
using Autodesk.Revit.DB.Structure;
using EltaVio.CommonControls.UI.TreeConfiguration.Classes;
using EltaVio.Revit.FramingExtensions4D.Classes.DataClasses;
using EltaVio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel;
using EltaVio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Openings;
using EltaVio.Revit.FramingExtensions4D.Classes.Mark;
using EltaVio.Revit.FramingExtensions4D.Forms;
using EltaVio.Revit.FramingExtensions4D.Forms.PartConfiguration.View;
using EltaVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;
using EltaVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.L;
using EltaVio.Revit.FramingExtensions4D.Forms.RP;
using EltaVio.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs;
using EltaVio.Wpf.Extensions.EventsHandlers.WeakAction;
using EltaVio.Wpf.Extensions.ObservableCollections;
using Xunit;

namespace Tests
{
    /// <summary>
    /// GLOBAL_STATE is process-wide, so these tests run one after another, each from a wooden wall.
    /// </summary>
    public class FramingTests
    {
        /// <summary>
        /// Pack URI base of the part-configuration resources; every expected picture path is this
        /// prefix followed by a folder and a file name joined with backslashes.
        /// </summary>
        private const string Pack = @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\";

        /// <summary>
        /// xUnit creates a new instance for every test, so this resets host, material and the
        /// open-tree flag before each one, whatever the previous test left.
        /// </summary>
        public FramingTests()
        {
            SetTool(MODE.WALL, StructuralMaterialType.Wood);
            GLOBAL_SETTINGS.OPEN_ALL_TREE = false;
        }

        private static void SetTool(MODE host, StructuralMaterialType material)
        {
            GLOBAL_STATE.FRAME_HOST_TYPE = host;
            GLOBAL_STATE.MATERIAL_TYPE = material;
        }

        [Fact]
        public void TabHasItsTagCaptionAndPictures()
        {
            var tab = new LOutterCornerInnerTabProvider();
            Assert.Equal("PartConnectionSettingsWithSecondaryTab", tab.TAG);
            Assert.Equal("Outer Corner, Inner Sheathing", tab.DisplayName);
            // The inner picture is the 2D one and the outer picture the 3D one.
            Assert.Equal(Pack + @"Images\Tabs\L\Outer-Corner-Inner-Sheating\LConnectionTree_Tab1_2D.png", tab.TabInnerImage);
            Assert.Equal(Pack + @"Images\Tabs\L\Outer-Corner-Inner-Sheating\LConnectionTree_Tab1_3D.png", tab.TabOutterImage);
        }

        /// <summary>
        /// Each row gives the folder SetDefaultImages is expected to use. Steel walls take ImagesM
        /// and steel floors ImagesFloorMetal, while wooden roofs and floors take ImagesFloorWood. A
        /// NonSheathingParts prefix is kept, and a wooden wall keeps the folder as given. In the
        /// first row, Pack + Images\ becomes Pack + ImagesM\Tab_2D.png.
        /// </summary>
        [Theory]
        [InlineData(MODE.WALL, StructuralMaterialType.Steel, @"Images\", @"ImagesM\")]
        [InlineData(MODE.FLOOR, StructuralMaterialType.Steel, @"Images\", @"ImagesFloorMetal\")]
        [InlineData(MODE.ROOF, StructuralMaterialType.Wood, @"Images\", @"ImagesFloorWood\")]
        [InlineData(MODE.WALL, StructuralMaterialType.Steel, @"NonSheathingParts\Images\", @"NonSheathingParts\ImagesM\")]
        [InlineData(MODE.FLOOR, StructuralMaterialType.Wood, @"NonSheathingParts\Images\", @"NonSheathingParts\ImagesFloorWood\")]
        [InlineData(MODE.WALL, StructuralMaterialType.Wood, @"NonSheathingParts\Images\", @"NonSheathingParts\Images\")]
        public void PictureFolderFollowsHostMaterialAndPartKind(MODE host, StructuralMaterialType material, string folder, string expected)
        {
            SetTool(host, material);
            var tab = new MouseMoveChangeImageTabBase { BaseImagePath = Pack + folder, BaseImageName = "Tab" };
            tab.SetDefaultImages();
            Assert.Equal(Pack + expected + "Tab_2D.png", tab.TabInnerImage);
        }

        [Fact]
        public void HoveringACaptionShowsItsPicturesAndLeavingRestoresTheDefaults()
        {
            var tab = new ConnectionTabProvider();
            var defaults = (tab.TabInnerImage, tab.TabOutterImage);
            // DisplayImage is appended to the 2D picture and DisplayImageSecondary to the 3D one,
            // each after an underscore and before .png.
            tab.MouseEnterCommand.Execute(new UiGroupCaption { DisplayImage = "Opt1", DisplayImageSecondary = "Opt2" });
            Assert.EndsWith("TConnectionTree_Tab1_2D_Opt1.png", tab.TabInnerImage);
            Assert.EndsWith("TConnectionTree_Tab1_3D_Opt2.png", tab.TabOutterImage);
            // A parameter that is not a UiGroupCaption leaves both pictures as they were.
            tab.MouseEnterCommand.Execute("not a caption");
            Assert.EndsWith("_3D_Opt2.png", tab.TabOutterImage);
            // A caption without a secondary picture sets the 3D picture back to its default
            // instead of keeping Opt2.
            tab.MouseEnterCommand.Execute(new UiGroupCaption { DisplayImage = "Opt1" });
            Assert.Equal(defaults.TabOutterImage, tab.TabOutterImage);
            tab.MouseLeaveCommand.Execute(null);
            Assert.Equal(defaults, (tab.TabInnerImage, tab.TabOutterImage));
        }

        /// <summary>
        /// One Allow flag answers both checks, and Add records both additions and removals, so
        /// Added holds every call the tab lets through.
        /// </summary>
        private class TabOwner
        {
            public bool Allow;
            public List<TreeViewTabProviderWithAddRemove> Added = new List<TreeViewTabProviderWithAddRemove>();
            public void Add(TreeViewTabProviderWithAddRemove tab) => Added.Add(tab);
            public bool CanChange() => Allow;
        }

        [Fact]
        public void SmartDetailsTabAddsAndRemovesOnlyWhenItsChecksAllow()
        {
            var owner = new TabOwner();
            var tab = new PointEndFacesTab(new WeakAction<TreeViewTabProviderWithAddRemove>(owner.Add), new WeakAction<TreeViewTabProviderWithAddRemove>(owner.Add),
                new WeakFunc<bool>(owner.CanChange), new WeakFunc<bool>(owner.CanChange));
            tab.AddTab();
            tab.RemoveTab();
            // With Allow false, neither AddTab nor RemoveTab reaches the owner.
            Assert.Empty(owner.Added);
            owner.Allow = true;
            tab.AddTab();
            tab.RemoveTab();
            Assert.Equal(new[] { tab, tab }, owner.Added);
        }

        [Fact]
        public void TreeForAHostCarriesItsIconsPreviewsAndCaptions()
        {
            // Icons are resource paths under the host's tree folder, while PreviewResourceImage
            // holds a bare name; on a roof, the wall framing node previews roof opening framing.
            var tree = new TreeNodesInfoVM(FrameHostType.RoofFrame, StructuralMaterialType.Steel);
            Assert.Equal(FrameHostType.RoofFrame, tree.Ft);
            Assert.EndsWith(@"Tree\RoofFrame\Noging.png", tree.Nogging.ResourceImage);
            Assert.Equal("Bridging", tree.Nogging2.PreviewResourceImage);
            Assert.Equal("RoofOpeningFrame", tree.WallFraming.PreviewResourceImage);
            Assert.False(tree.LConnection.IsVisible);
        }

        [Fact]
        public void ConcreteToolHidesNoggingUnlessTheWholeTreeIsOpen()
        {
            // This is set directly rather than through SetTool; the constructor puts wood back for
            // the next test.
            GLOBAL_STATE.MATERIAL_TYPE = StructuralMaterialType.Concrete;
            Assert.False(TreeNodesInfoVM.GetNailerInfo(FrameHostType.WallFrame, Config.ConfigurationType.Wood).Nogging.IsVisible);
            // SetTo finds this tab by its TAG, and the tab is expected to take the node's hidden
            // state and its Name.
            var tab = new NameIRuleParameterProviderExtended { TAG = "Nogging" };
            TreeNodesInfoVM.GetNailerInfo(FrameHostType.WallFrame, Config.ConfigurationType.Wood).SetTo(new ObservableCollectionEx<NameIRuleParameterProviderExtended> { tab });
            Assert.False(tab.IsVisible);
            Assert.Equal("Nogging", tab.Name);

            // With the whole tree open, the siding brace node shows even though the concrete tool
            // is still set.
            GLOBAL_SETTINGS.OPEN_ALL_TREE = true;
            Assert.True(TreeNodesInfoVM.GetSidingInfo(FrameHostType.FloorFrame).Brace.IsVisible);
            // A tab that is already hidden stays hidden after SetTo despite the open tree, yet it
            // still receives the floor's door picture.
            var hidden = new NameIRuleParameterProviderExtended { TAG = "DoorFraming", IsVisible = false };
            TreeNodesInfoVM.GetFloorInfo().SetTo(new ObservableCollectionEx<NameIRuleParameterProviderExtended> { hidden });
            Assert.False(hidden.IsVisible);
            Assert.EndsWith(@"FloorFrame\Door_Framing.png", hidden.ImageResourceName);
        }

        /// <summary>
        /// The expected name has three parts. First comes the configuration's prefix: Batten, Log
        /// for siding, VerticalSiding, Floor, or none for a wall. Then comes the tag or the framing
        /// it belongs to, and last a stud-type suffix. For example, Bottom_Plate_Cut with
        /// BottomStud gives VerticalSiding + WallFraming + _Bottom_Plate_Cut, while NoggingStud and
        /// BottomTrimmerStud add no suffix in these rows.
        /// </summary>
        [Theory]
        [InlineData("batten", "DoorFraming", StudType.KingStud, "BattenDoorFraming_King_Studs")]
        [InlineData("siding", "Nogging", StudType.NoggingStud, "LogNogging")]
        [InlineData("vertical", "Bottom_Plate_Cut", StudType.BottomStud, "VerticalSidingWallFraming_Bottom_Plate_Cut")]
        [InlineData("floor", "WindowFraming", StudType.SillStud, "FloorWindowFraming_Sill")]
        [InlineData("wall", "WallFraming", StudType.TopStud, "WallFraming_Top_Plate")]
        [InlineData("floor", "DoorFraming", StudType.BottomTrimmerStud, "FloorDoorFraming")]
        public void PreviewImageNameTakesTheConfigurationsPrefix(string configuration, string tag, StudType studType, string expected)
        {
            // Any other configuration name falls back to the plain wall tree, which adds no
            // prefix.
            var tree = configuration == "batten" ? TreeNodesInfoVM.GetBattenInfo(FrameHostType.WallFrame)
                : configuration == "siding" ? TreeNodesInfoVM.GetSidingInfo(FrameHostType.WallFrame)
                : configuration == "vertical" ? TreeNodesInfoVM.GetVerticalSidingInfo(FrameHostType.WallFrame)
                : configuration == "floor" ? TreeNodesInfoVM.GetFloorInfo()
                : new TreeNodesInfoVM(FrameHostType.WallFrame);
            Assert.Equal(expected, tree.GetPreviewImage(tag, studType));
        }

        /// <summary>
        /// Adds nothing; it gives the test an instance of the double-tab opening provider to place
        /// in a tab.
        /// </summary>
        private class OpeningTabs : DoubleTabOpeningRuleParameterProviderBase
        {
        }

        [Fact]
        public void TabNamesComeFromStudTypesExceptSkippedTagsAndReachNestedTabs()
        {
            // Index 2 is expected to give "Nogging III", the stud type's name followed by a Roman
            // numeral one above the index, with GroupName unused.
            var row = new NoggingInfoVM { TAG = "Row", GroupName = "Rows", StudsType = StudType.NoggingStud, Index = 2 };
            var custom = new NoggingInfoVM { TAG = "CustomDisplayName", StudsType = StudType.KingStud, DisplayName = "Mine" };
            // INVALID gives no stud-type name, so the node is expected to take its GroupName
            // instead.
            var nested = new NoggingInfoVM { TAG = "Sub", GroupName = "Group", StudsType = StudType.INVALID };
            var opening = new OpeningTabs { TAG = "CustomHeaderSill", StudsType = StudType.HeaderStud, DisplayName = "Kept" };
            // The nested node sits in a rule parameter's ValueObject collection after a null
            // entry, so SetTabNames has to reach into it and pass over the null.
            opening.RuleParameters.Add(new RuleParameterExtended { ValueObject = new ObservableCollectionEx<IRuleParameterExtendedProvider> { null, nested } });
            // Tabs tagged DetailsOnStud are expected to be skipped, leaving this node's name as
            // set.
            var skipped = new NoggingInfoVM { TAG = "Other", StudsType = StudType.KingStud, DisplayName = "Untouched" };
            var tabs = new ObservableCollectionEx<NameIRuleParameterProviderExtended>
            {
                new NameIRuleParameterProviderExtended { TAG = "WallFraming", RuleParamProvider = { row, custom, opening } },
                new NameIRuleParameterProviderExtended { TAG = "DetailsOnStud", RuleParamProvider = { skipped } }
            };
            new TreeNodesInfoVM().SetTabNames(tabs, StructuralMaterialType.Wood);
            Assert.Equal("Nogging III", row.DisplayName);
            Assert.Equal("Mine", custom.DisplayName);
            Assert.Equal("Kept", opening.DisplayName);
            Assert.Equal("Group", nested.DisplayName);
            Assert.Equal("Untouched", skipped.DisplayName);
        }
    }
}
