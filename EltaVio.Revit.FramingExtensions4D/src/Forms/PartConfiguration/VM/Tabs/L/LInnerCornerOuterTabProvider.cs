/*
 * Sets up the L corner tab for the inner corner, outer sheathing, with a caption from
 * globalCaptionInnerOuterSheating and LConnectionTree_Tab4 images from the L
 * Inner-Corner-Outer-Sheating folder. TAG PartConnectionSettingsWithSecondaryTab is shared with
 * the other corner tabs. IsModification is only stored.
 */
using EltaVio.CommonControls.UI.TreeConfiguration.Classes;

namespace EltaVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.L;

public class LInnerCornerOuterTabProvider : MouseMoveChangeImageTabBase
{
    public LInnerCornerOuterTabProvider()
    {
        TAG = "PartConnectionSettingsWithSecondaryTab";
        DisplayName = Ac.Mui.Localization.GetString("globalCaptionInnerOuterSheating");
        BaseImagePath =
            @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\L\Inner-Corner-Outer-Sheating\";
        BaseImageName = "LConnectionTree_Tab4";
        SetDefaultImages();
    }

    public bool IsModification { get; set; }

    public void RefreshTabImages(SheathingConfigurationVM settings)
    {
    }
}
