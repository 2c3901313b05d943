/*
 * Sets up the outer sheathing mark tab, with TAG SheatingMarkTab shared with the inner variant.
 * Its caption comes from globalCaptionOuterSheating, and its default images are the
 * Sheathing_LayoutTree_Tab2 pair from the SheathingLayout folder.
 */
using EltaVio.Revit.FramingExtensions4D.Classes.Utils;

namespace EltaVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout;

public class SheatingMarkOuterTabProvider : MouseMoveChangeImageTabBase
{
    public SheatingMarkOuterTabProvider()
    {
        TAG = "SheatingMarkTab";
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
