/*
 * Sets up the L corner tab for the inner corner, inner sheathing, with a caption from
 * globalCaptionInnerInnerSheating and LConnectionTree_Tab2 images from the L
 * Inner-Corner-Inner-Sheating folder. TAG PartConnectionSettingsWithSecondaryTab is shared with
 * the other corner tabs. IsModification is only stored.
 */
using EltaVio.CommonControls.UI.TreeConfiguration.Classes;

namespace EltaVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.L;

public class LInnerCornerInnerTabProvider : MouseMoveChangeImageTabBase
{
    public LInnerCornerInnerTabProvider()
    {
        TAG = "PartConnectionSettingsWithSecondaryTab";
        DisplayName = Ac.Mui.Localization.GetString("globalCaptionInnerInnerSheating");
        BaseImagePath =
            @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\L\Inner-Corner-Inner-Sheating\";
        BaseImageName = "LConnectionTree_Tab2";
        SetDefaultImages();
    }

    public bool IsModification { get; set; }

    public void RefreshTabImages(SheathingConfigurationVM settings)
    {
    }
}
