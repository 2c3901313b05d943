/*
 * Sets up the sheathing dimensions tab, whose TAG equals its image stem
 * SheathingDimensionsTree_Tab1. Its caption comes from globalCaptionSheatingDimensions, and its
 * default images from the SheatingDimensions folder are swapped on hover and restored on leave by
 * the base class.
 */
using EltaVio.CommonControls.UI.TreeConfiguration.Classes;

namespace EltaVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;

public class SheatingDimensionsTabProvider : MouseMoveChangeImageTabBase
{
    public SheatingDimensionsTabProvider()
    {
        TAG = "SheathingDimensionsTree_Tab1";
        DisplayName = Ac.Mui.Localization.GetString("globalCaptionSheatingDimensions");
        BaseImagePath =
            @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\SheatingDimensions\";
        BaseImageName = "SheathingDimensionsTree_Tab1";

        SetDefaultImages();

    }

    public void RefreshTabImages(SheathingConfigurationVM settings)
    {
    }
}
