/*
 * Sets up the inner sheathing mark tab, with TAG SheatingMarkTab shared with the outer variant.
 * Its caption comes from globalCaptionInnerSheating, and its default images are the
 * Sheathing_LayoutTree_Tab1 pair from the SheathingLayout folder.
 */
using EltaVio.Revit.FramingExtensions4D.Classes.Utils;

namespace EltaVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout;

public class SheatingMarkInnerTabProvider : MouseMoveChangeImageTabBase
{
    public SheatingMarkInnerTabProvider()
    {
        TAG = "SheatingMarkTab";
        DisplayName = FramingLocalizationUtils.GetString("globalCaptionInnerSheating", "");
        BaseImagePath = @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\SheathingLayout\";

        BaseImageName = "Sheathing_LayoutTree_Tab1";
        SetDefaultImages();
    }

    public void RefreshTabImages(SheathingConfigurationVM settings)
    {
    }
}
