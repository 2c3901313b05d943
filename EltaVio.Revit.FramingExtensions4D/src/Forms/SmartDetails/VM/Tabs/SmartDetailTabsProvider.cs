/*
 * Defines two tree-view tabs that differ only in their tag and the image they show. Each
 * constructor hands its four weak delegates (add tab, remove tab, and the two checks for whether
 * that is allowed) to MouseMoveChangeImageTabBase unchanged. It then sets a tag and a pack URI to
 * a PNG inside this assembly's resources.
 */
using EltaVio.CommonControls.UI.TreeConfiguration.Classes;
using EltaVio.Revit.FramingExtensions4D.Classes.Utils;
using EltaVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;
using EltaVio.Wpf.Extensions.EventsHandlers.WeakAction;
using System;
using System.Runtime.InteropServices;

namespace EltaVio.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs
{
    //Вкладка Концы
    public class PointEndFacesTab : MouseMoveChangeImageTabBase
    {
        [DllImport("gdi32.dll")]
        public static extern bool DeleteObject(IntPtr hObject);

        public PointEndFacesTab(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction,
           WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction,
           WeakFunc<bool> canAddTab,
           WeakFunc<bool> canRemoveTab) : base(addTabAction,
           removeTabAction,
           canAddTab,
           canRemoveTab)
        {
            // This tag string is what tells this tab apart from PointSideFacesTab, which shares
            // the same base and delegate types.
            TAG = "PointEndFacesTab";
            // The file name goes through LocalizedFileNameProvider first, so a resource must exist
            // at this path under whatever name it returns.
            TabInnerImage = "pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\\Forms\\SmartDetails\\Resources\\Images\\Tabs\\" + LocalizedFileNameProvider.GetLocalizedFileName("PointEndFacesTree_Tab1_2D_X.png");
        }
    }

    //Вкладка Стороны
    public class PointSideFacesTab : MouseMoveChangeImageTabBase
    {
        [DllImport("gdi32.dll")]
        public static extern bool DeleteObject(IntPtr hObject);

        public PointSideFacesTab(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction,
           WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction,
           WeakFunc<bool> canAddTab,
           WeakFunc<bool> canRemoveTab) : base(addTabAction,
           removeTabAction,
           canAddTab,
           canRemoveTab)
        {
            TAG = "PointSideFacesTab";
            // Built the same way as the ends tab; only the base image name differs.
            TabInnerImage = "pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\\Forms\\SmartDetails\\Resources\\Images\\Tabs\\" + LocalizedFileNameProvider.GetLocalizedFileName("PointSideFacesTree_Tab1_2D_X.png");
        }
    }
}
