/*
 * Sets up the L corner tab for the outer corner, outer sheathing, with a caption from
 * globalCaptionOuterOutterSheating and LConnectionTree_Tab3 images from the L
 * Outer-Corner-Outer-Sheating folder. TAG PartConnectionSettingsWithSecondaryTab is shared with
 * the other corner tabs. IsModification is only stored.
 */
using EltaVio.CommonControls.UI.TreeConfiguration.Classes;

namespace EltaVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.L;

public class LOuterCornerOuterTabProvider : MouseMoveChangeImageTabBase
{
    public LOuterCornerOuterTabProvider()
    {
        TAG = "PartConnectionSettingsWithSecondaryTab";
        DisplayName = Ac.Mui.Localization.GetString("globalCaptionOuterOutterSheating");
        BaseImagePath =
            @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\L\Outer-Corner-Outer-Sheating\";
        BaseImageName = "LConnectionTree_Tab3";
        SetDefaultImages();
    }

    public bool IsModification { get; set; }

    public void RefreshTabImages(SheathingConfigurationVM settings)
    {
    }
}
