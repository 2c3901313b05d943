/*
 * Sets up the V corner tab for the outer corner, inner sheathing. It reuses the image stem
 * LConnectionTree_Tab1 of the matching L tab, but resolves it under the Tabs\V folder instead of
 * Tabs\L. Its TAG PartConnectionSettingsWithSecondaryTab matches the L corner tabs, and
 * IsModification is a stored flag.
 */
using EltaVio.CommonControls.UI.TreeConfiguration.Classes;

namespace EltaVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.V
{
    /// <summary>
    /// Represent one tab in tabbed control and ready to use for this complex.
    /// </summary>
    public class VOuterCornerInnerTab : MouseMoveChangeImageTabBase
    {
        public VOuterCornerInnerTab()
        {
            TAG = "PartConnectionSettingsWithSecondaryTab";
            DisplayName = Ac.Mui.Localization.GetString("globalCaptionOuterInnerSheating");
            BaseImagePath =
                @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\V\Outer-Corner-Inner-Sheating\";
            BaseImageName = "LConnectionTree_Tab1";
            SetDefaultImages();

        }

        public bool IsModification { get; set; }
    }
}
