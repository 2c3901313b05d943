/*
 * Sets up the free end connection tab with a caption from
 * globalCaptionFreeEndEndConnectionSheathing and EndConnectionTree_Tab4 images from the
 * Free-End-Outer folder. Its TAG, PartEndConnectionSettingsTab, is shared with FreeStartEndInner
 * and FreeStartEndOuter, so the TAG alone does not tell them apart.
 */
using EltaVio.CommonControls.UI.TreeConfiguration.Classes;

namespace EltaVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.F;

public class FreeEndEndTabProvider : MouseMoveChangeImageTabBase
{
    public FreeEndEndTabProvider()
    {
        TAG = "PartEndConnectionSettingsTab";

        DisplayName = Ac.Mui.Localization.GetString("globalCaptionFreeEndEndConnectionSheathing");
        BaseImagePath =
            @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\EndConnection\Free-End-Outer\";
        BaseImageName = "EndConnectionTree_Tab4";
        SetDefaultImages();
    }

    public void RefreshTabImages(SheathingConfigurationVM settings)
    {
    }
}
