/*
 * Sets up the V corner tab for the outer corner, outer sheathing. It reuses the image stem
 * LConnectionTree_Tab3 of the matching L tab, but resolves it under the Tabs\V folder instead of
 * Tabs\L. Its TAG PartConnectionSettingsWithSecondaryTab matches the L corner tabs, and
 * IsModification is a stored flag.
 */
using EltaVio.CommonControls.UI.TreeConfiguration.Classes;

namespace EltaVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.V
{
    /// <summary>
    /// Represent one tab in tabbed control and ready to use for this complex.
    /// </summary>
    public class VOuterCornerOuterTab : MouseMoveChangeImageTabBase
    {
        public VOuterCornerOuterTab()
        {
            TAG = "PartConnectionSettingsWithSecondaryTab";
            DisplayName = Ac.Mui.Localization.GetString("globalCaptionOuterOutterSheating");
            BaseImagePath =
                @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\V\Outer-Corner-Outer-Sheating\";
            BaseImageName = "LConnectionTree_Tab3";
            SetDefaultImages();
        }

        public bool IsModification { get; set; }
    }
}
