/*
 * Sets up the outer sheathing tab for additional opening offsets, sharing TAG
 * AdditionalOpeningOffsetTab with the inner variant. Its caption comes from
 * globalCaptionOuterSheating, and its default images are Sheathing_LayoutTree_Tab2_2D.png and
 * Sheathing_LayoutTree_Tab2_3D.png from the SheathingLayout folder.
 */
using EltaVio.Revit.FramingExtensions4D.Classes.Utils;

namespace EltaVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout;

public class AdditionalOpeningOffsetOutterTabProvider : MouseMoveChangeImageTabBase
{
    public AdditionalOpeningOffsetOutterTabProvider()
    {
        TAG = "AdditionalOpeningOffsetTab";
        DisplayName =
            FramingLocalizationUtils.GetString("globalCaptionOuterSheating", "");

        BaseImagePath = @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\SheathingLayout\";
        BaseImageName = "Sheathing_LayoutTree_Tab2";
        SetDefaultImages();

    }
    public void RefreshTabImages(SheathingConfigurationVM settings)
    {
    }
}
