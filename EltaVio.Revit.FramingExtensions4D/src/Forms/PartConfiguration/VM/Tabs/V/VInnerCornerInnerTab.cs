/*
 * Sets up the V corner tab for the inner corner, inner sheathing. It reuses the image stem
 * LConnectionTree_Tab2 of the matching L tab, but resolves it under the Tabs\V folder instead of
 * Tabs\L. Its TAG PartConnectionSettingsWithSecondaryTab matches the L corner tabs, and
 * IsModification is a stored flag.
 */
using EltaVio.CommonControls.UI.TreeConfiguration.Classes;

namespace EltaVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.V
{
    /// <summary>
    /// Represent one tab in tabbed control and ready to use for this complex.
    /// </summary>
    public class VInnerCornerInnerTab : MouseMoveChangeImageTabBase
    {
        public VInnerCornerInnerTab()
        {
            TAG = "PartConnectionSettingsWithSecondaryTab";
            DisplayName = Ac.Mui.Localization.GetString("globalCaptionInnerInnerSheating");
            BaseImagePath =
                @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\V\Inner-Corner-Inner-Sheating\";
            BaseImageName = "LConnectionTree_Tab2";
            SetDefaultImages();
        }

        public bool IsModification { get; set; }
    }
}
