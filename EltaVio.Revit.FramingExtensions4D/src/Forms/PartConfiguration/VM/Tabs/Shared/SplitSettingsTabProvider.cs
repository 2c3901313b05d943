/*
 * Sets up the special layout tab with TAG SplitSettingsTab and a caption from
 * globalCaptionSpecialLayout. It reuses the outer sheathing layout images,
 * Sheathing_LayoutTree_Tab2_2D.png and Sheathing_LayoutTree_Tab2_3D.png from the SheathingLayout
 * folder, which SetDefaultImages resolves for the current mode.
 */
using EltaVio.Revit.FramingExtensions4D.Classes.Utils;

namespace EltaVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Shared;

public class SplitSettingsTabProvider : MouseMoveChangeImageTabBase
{
    public SplitSettingsTabProvider()
    {
        TAG = @"SplitSettingsTab";
        DisplayName = FramingLocalizationUtils.GetString("globalCaptionSpecialLayout", @"Special Layout");
        BaseImagePath = @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\SheathingLayout\";
        BaseImageName = @"Sheathing_LayoutTree_Tab2";
        SetDefaultImages();
    }
    public void RefreshTabImages(SheathingConfigurationVM settings)
    {
    }
}
