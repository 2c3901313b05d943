/*
 * Sets up the L corner tab for the outer corner, inner sheathing, with a caption from
 * globalCaptionOuterInnerSheating and LConnectionTree_Tab1 images from the L
 * Outer-Corner-Inner-Sheating folder. TAG PartConnectionSettingsWithSecondaryTab is shared with
 * the other corner tabs. IsModification is only stored.
 */
using EltaVio.CommonControls.UI.TreeConfiguration.Classes;

namespace EltaVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.L;

public class LOutterCornerInnerTabProvider : MouseMoveChangeImageTabBase
{
    public LOutterCornerInnerTabProvider()
    {
        TAG = "PartConnectionSettingsWithSecondaryTab";
        DisplayName = Ac.Mui.Localization.GetString("globalCaptionOuterInnerSheating");
        BaseImagePath =
            @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\L\Outer-Corner-Inner-Sheating\";
        BaseImageName = "LConnectionTree_Tab1";
        SetDefaultImages();

    }

    public bool IsModification { get; set; }

    public void RefreshTabImages(SheathingConfigurationVM settings)
    {
    }
}
