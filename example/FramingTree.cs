/*
 * Registers commands that build a framing tree of configuration nodes and then print its nodes,
 * copy them onto a set of tabs, look up a preview image or name sub-tabs. Every command starts
 * with Tree, so all four share the same leading arguments: config kind, host and an optional
 * material. Tree also writes the host, the material and the open-all flag to global state before
 * building, so the nodes are built under those settings.
 */
using System;
using System.Linq;
using Autodesk.Revit.DB.Structure;
using EltaVio.Revit.FramingExtensions4D.Classes.DataClasses;
using EltaVio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
using EltaVio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel;
using EltaVio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Noggings;
using EltaVio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Openings;
using EltaVio.Revit.FramingExtensions4D.Classes.Mark;
using EltaVio.Revit.FramingExtensions4D.Forms;
using EltaVio.Revit.FramingExtensions4D.Forms.RP;
using EltaVio.Wpf.Extensions.ObservableCollections;

namespace Example
{
    internal static partial class Program
    {
        private static void RegisterFramingTree()
        {
            // tree floor|roof|log|nailer|siding|vertical-siding|batten|host wall|floor|roof [wood|steel|concrete] [open-all]
            Commands["tree"] = args =>
            {
                var tree = Tree(args);
                // Reads every public property of type TreeNodeInfoVM by reflection. The print
                // order follows reflection order, which .NET does not guarantee.
                foreach (var node in typeof(TreeNodesInfoVM).GetProperties().Where(p => p.PropertyType == typeof(TreeNodeInfoVM)))
                {
                    var info = (TreeNodeInfoVM)node.GetValue(tree);
                    Console.WriteLine($"{node.Name} [{info.TAG}] {(info.IsVisible ? "shown" : "hidden")}: {info.DisplayName}\n  icon {info.ResourceImage}\n  preview {info.PreviewResourceImage}");
                }
            };
            // tree-tabs config host [material] [open-all] -> the nodes copied onto live tabs (one per node tag)
            Commands["tree-tabs"] = args =>
            {
                // Makes one tab for each node tag the tree may fill.
                var tags = new[] { "CommonSettings", "WallFraming", "WindowFraming", "DoorFraming", "OpeningFraming", "LConnection", "TConnection", "FConnection", "VConnection", "Ridge", "Nogging", "Nogging2", "VerticalNogging", "Bridging", "Bridging2", "CutOpenings", "Brace", "HorAdditionalElements", "VerAdditionalElements", "VerHoleElements", "DetailsOnHorElements", "DetailsOnStud" };
                var tabs = new ObservableCollectionEx<NameIRuleParameterProviderExtended>();
                foreach (var tag in tags)
                    tabs.Add(new NameIRuleParameterProviderExtended { TAG = tag, Name = "(unset)" });
                Tree(args).SetTo(tabs);
                foreach (var tab in tabs)
                    Console.WriteLine($"{tab.TAG} {(tab.IsVisible ? "shown" : "hidden")}: {tab.Name} | {tab.ImageResourceName}");
            };
            // preview config host tag studType -> the preview image name
            Commands["preview"] = args =>
                Console.WriteLine(Tree(args).GetPreviewImage(args[2], (StudType)Enum.Parse(typeof(StudType), args[3])));
            // tab-names config host material -> sub-tab names that SetTabNames gives
            Commands["tab-names"] = args =>
            {
                // Builds a WindowFraming tab holding two nogging rows that share the tag "Row" but
                // have indexes 0 and 1, plus a block and an opening.
                var tab = new NameIRuleParameterProviderExtended { TAG = "WindowFraming" };
                tab.RuleParamProvider.Add(new NoggingInfoVM { TAG = "Row", GroupName = "Nogging", StudsType = StudType.NoggingStud, Index = 0 });
                tab.RuleParamProvider.Add(new NoggingInfoVM { TAG = "Row", GroupName = "Nogging", StudsType = StudType.NoggingStud, Index = 1 });
                tab.RuleParamProvider.Add(new NoggingBlockVm { TAG = "Block", GroupName = "Block", StudsType = StudType.INVALID, Index = 2 });
                var opening = new OpeningTabs { TAG = "CustomHeaderSill", GroupName = "Header", StudsType = StudType.HeaderStud, DisplayName = "Custom header" };
                // The nested provider sits inside a rule parameter's ValueObject. The last print
                // shows whether SetTabNames reaches into such values.
                var nested = new ObservableCollectionEx<IRuleParameterExtendedProvider> { new NoggingBlockVm { TAG = "Sub", GroupName = "Sub", StudsType = StudType.KingStud } };
                opening.RuleParameters.Add(new RuleParameterExtended { ValueObject = nested });
                tab.RuleParamProvider.Add(opening);
                var tabs = new ObservableCollectionEx<NameIRuleParameterProviderExtended> { tab };
                // Here args[2] must be a material. It is parsed ignoring case and throws if it is
                // not one.
                Tree(args).SetTabNames(tabs, (StructuralMaterialType)Enum.Parse(typeof(StructuralMaterialType), args[2], true));
                foreach (var p in tab.RuleParamProvider)
                    Console.WriteLine($"{p.TAG}: {p.DisplayName}");
                Console.WriteLine($"nested {nested[0].TAG}: {nested[0].DisplayName}");
            };
        }

        /// <summary>
        /// An empty subclass that gives the command a concrete instance of
        /// DoubleTabOpeningRuleParameterProviderBase.
        /// </summary>
        private class OpeningTabs : DoubleTabOpeningRuleParameterProviderBase
        {
        }

        private static TreeNodesInfoVM Tree(string[] args)
        {
            // Adds "Frame" to the host argument, so "wall" is looked up as "wallFrame", ignoring
            // case.
            var host = (FrameHostType)Enum.Parse(typeof(FrameHostType), args[1] + "Frame", true);
            // Falls back to Wood when the third argument is missing or is not a material name.
            var material = args.Length > 2 && Enum.TryParse(args[2], true, out StructuralMaterialType m) ? m : StructuralMaterialType.Wood;
            // The same host argument is also parsed as a MODE, so it must name a member of both
            // enums.
            GLOBAL_STATE.FRAME_HOST_TYPE = (MODE)Enum.Parse(typeof(MODE), args[1], true);
            GLOBAL_STATE.MATERIAL_TYPE = material;
            // "open-all" is matched anywhere among the arguments, including the first three.
            GLOBAL_SETTINGS.OPEN_ALL_TREE = args.Contains("open-all");
            // "host" and any kind not listed here reach the default branch. Only that branch uses
            // the parsed material. The nailer branch always uses the Wood configuration type.
            switch (args[0])
            {
                case "floor": return TreeNodesInfoVM.GetFloorInfo();
                case "roof": return TreeNodesInfoVM.GetRoofInfo();
                case "log": return TreeNodesInfoVM.GetLogInfo(host);
                case "nailer": return TreeNodesInfoVM.GetNailerInfo(host, Config.ConfigurationType.Wood);
                case "siding": return TreeNodesInfoVM.GetSidingInfo(host);
                case "vertical-siding": return TreeNodesInfoVM.GetVerticalSidingInfo(host);
                case "batten": return TreeNodesInfoVM.GetBattenInfo(host);
                default: return new TreeNodesInfoVM(host, material);
            }
        }
    }
}
