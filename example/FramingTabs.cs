/*
 * Registers commands that build part configuration tabs and print each tab's tag, display name and
 * 2D and 3D images. They also show how a tab's images change as the mouse enters and leaves a
 * caption, and how a SmartDetails-style tab adds and removes tabs through its owner. The host and
 * material are written to GLOBAL_STATE by SetTool before any tab is built, so any tab that reads
 * them when constructed sees the chosen values. TabOwner stands in for the window, holding the tab
 * list and answering the tabs' add and remove requests through weak callbacks.
 */
using System;
using System.Collections.Generic;
using Autodesk.Revit.DB.Structure;
using EltaVio.CommonControls.UI.TreeConfiguration.Classes;
using EltaVio.Revit.FramingExtensions4D.Forms;
using EltaVio.Revit.FramingExtensions4D.Forms.PartConfiguration.View;
using EltaVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;
using EltaVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc;
using EltaVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.F;
using EltaVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.L;
using EltaVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout;
using EltaVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Shared;
using EltaVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.V;
using EltaVio.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs;
using EltaVio.Wpf.Extensions.EventsHandlers.WeakAction;

namespace Example
{
    internal static partial class Program
    {
        private static void RegisterFramingTabs()
        {
            // tabs wall|floor|roof wood|steel|concrete -> every part configuration tab
            Commands["tabs"] = args =>
            {
                // Must run before the tabs are created, since tab construction may read the global
                // host and material.
                SetTool(args);
                // Both adding and removing are allowed, so the end-faces tab built from this owner
                // is in the add-and-remove state.
                var owner = new TabOwner(true, true);
                // Builds one tab of each kind. PointSideFacesTab gets null for all four callbacks,
                // and the custom tab comes from the builder with only its tag and display name
                // set.
                var tabs = new List<TreeViewTabProviderBase>
                {
                    new TreeWindowTab("Tree", "TreeTab"), new CncNailingTab(), new ElementIdNameConfigTab(), new ElementNamingConfigTab(),
                    new ExteriorSheatingNailingTab("globalCaptionOuterSheating", "Exterior", "globalCaptionSheathingCncNailing", "Nailing"),
                    new InteriorSheatingNailingTab("globalCaptionInnerSheating", "Interior", "globalCaptionSheathingCncNailing", "Nailing"),
                    new MembraneNailingConfigTab(), new NailersMarkingConfigTabProvider(), new ConnectionTabProvider(),
                    new FreeEndEndTabProvider(), new FreeStartEndInner(), new FreeStartEndOuter(),
                    new LInnerCornerInnerTabProvider(), new LInnerCornerOuterTabProvider(), new LOuterCornerOuterTabProvider(), new LOutterCornerInnerTabProvider(),
                    new AdditionalOpeningOffsetInnerTabProvider(), new AdditionalOpeningOffsetOutterTabProvider(), new DivisionProfileInnerTabProvider(), new DivisionProfileOuterTabProvider(),
                    new SheatingLayoutInnerTabProvider(), new SheatingLayoutOuterTabProvider(), new SheatingMarkInnerTabProvider(), new SheatingMarkOuterTabProvider(),
                    new SplitSettingsTabProvider(), new SheatingDimensionsTabProvider(),
                    new VInnerCornerInnerTab(), new VInnerCornerOuterTab(), new VOuterCornerInnerTab(), new VOuterCornerOuterTab(),
                    owner.NewEndFacesTab(), new PointSideFacesTab(null, null, null, null),
                    AddRemoveConfigurationTabBuilder.InitNew().SetTagName("CustomTab").SetDisplayName("Custom").Build()
                };
                tabs.ForEach(PrintTab);
            };
            // tab-hover wall|floor|roof wood|steel|concrete image [secondaryImage] -> pictures before, on and after hovering a caption
            Commands["tab-hover"] = args =>
            {
                SetTool(args);
                // The tab is printed three times: before hovering, while hovering and after
                // leaving.
                var tab = new ConnectionTabProvider();
                PrintTab(tab);
                // The caption carries the image names from the command line. The secondary image
                // stays null unless a fourth argument is given.
                tab.MouseEnterCommand.Execute(new UiGroupCaption { DisplayImage = args[2], DisplayImageSecondary = args.Length > 3 ? args[3] : null });
                PrintTab(tab);
                // The leave command gets null, so the last print shows what the tab shows once no
                // caption is hovered.
                tab.MouseLeaveCommand.Execute(null);
                PrintTab(tab);
            };
            // smart-details allowAdd allowRemove (yes|no) -> a SmartDetails tab asks its owner to add and to remove tabs
            Commands["smart-details"] = args =>
            {
                // Only the exact text "yes" turns a flag on; any other value turns it off.
                var owner = new TabOwner(args[0] == "yes", args[1] == "yes");
                // The owner holds this one tab before AddTab runs.
                var tab = owner.NewEndFacesTab();
                // The count printed next shows whether AddTab went through the owner's Add, which
                // would raise it from one to two.
                tab.AddTab();
                Console.WriteLine($"after add: {owner.Tabs.Count} tabs");
                // Remove takes out the tab it is handed, so the count after this shows whether
                // RemoveTab passed its own tab to the owner.
                tab.RemoveTab();
                Console.WriteLine($"after remove: {owner.Tabs.Count} tabs");
            };
        }

        private static void SetTool(string[] args)
        {
            // Enum.Parse ignores case here, so "Wall" and "wall" both work. A name that is not a
            // MODE member throws ArgumentException.
            GLOBAL_STATE.FRAME_HOST_TYPE = (MODE)Enum.Parse(typeof(MODE), args[0], true);
            GLOBAL_STATE.MATERIAL_TYPE = (StructuralMaterialType)Enum.Parse(typeof(StructuralMaterialType), args[1], true);
        }

        private static void PrintTab(TreeViewTabProviderBase tab)
        {
            // When TabOutterImageVisible is false, "hidden" is printed in place of the 3D image
            // name.
            Console.WriteLine($"{tab.TAG} | {tab.DisplayName}\n  2D: {tab.TabInnerImage}\n  3D: {(tab.TabOutterImageVisible ? tab.TabOutterImage : "hidden")}");
        }

        /// <summary>
        /// Owns a list of tabs, as a SmartDetails window does, and lets its tabs add and remove tabs.
        /// </summary>
        private class TabOwner
        {
            private readonly bool _allowAdd;
            private readonly bool _allowRemove;

            public TabOwner(bool allowAdd, bool allowRemove)
            {
                _allowAdd = allowAdd;
                _allowRemove = allowRemove;
            }

            /// <summary>
            /// Every tab made through NewEndFacesTab lands here, including those created by a tab's
            /// add request.
            /// </summary>
            public List<TreeViewTabProviderWithAddRemove> Tabs { get; } = new List<TreeViewTabProviderWithAddRemove>();

            /// <summary>
            /// Wraps this owner's own private methods as weak callbacks for the tab. The tab is
            /// added to Tabs before it is returned.
            /// </summary>
            public PointEndFacesTab NewEndFacesTab()
            {
                var tab = new PointEndFacesTab(new WeakAction<TreeViewTabProviderWithAddRemove>(Add), new WeakAction<TreeViewTabProviderWithAddRemove>(Remove),
                    new WeakFunc<bool>(CanAdd), new WeakFunc<bool>(CanRemove));
                Tabs.Add(tab);
                return tab;
            }

            /// <summary>
            /// Ignores the tab it is handed and builds a new one through NewEndFacesTab, which also
            /// registers the new tab in Tabs.
            /// </summary>
            private void Add(TreeViewTabProviderWithAddRemove tab) => NewEndFacesTab();
            /// <summary>
            /// Removes the first entry equal to the given tab. Nothing happens if the tab is not in
            /// the list.
            /// </summary>
            private void Remove(TreeViewTabProviderWithAddRemove tab) => Tabs.Remove(tab);
            /// <summary>
            /// Both answers come from the flags fixed at construction and never change afterwards.
            /// </summary>
            private bool CanAdd() => _allowAdd;
            private bool CanRemove() => _allowRemove;
        }
    }
}
