/*
 * Sets up the start-end connection tab for inner sheathing. It shares TAG
 * PartEndConnectionSettingsTab with the other end connection tabs and differs only in its caption
 * key and its EndConnectionTree_Tab1 images from the Start-End-Connection-Inner folder.
 */
using EltaVio.CommonControls.UI.TreeConfiguration.Classes;

namespace EltaVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.F;

public class FreeStartEndInner : MouseMoveChangeImageTabBase
{
    public FreeStartEndInner()
    {
        TAG = "PartEndConnectionSettingsTab";

        DisplayName = Ac.Mui.Localization.GetString("globalCaptionStartEndConnectionInnerSheathing");
        BaseImagePath =
            @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\EndConnection\Start-End-Connection-Inner\";
        BaseImageName = "EndConnectionTree_Tab1";
        SetDefaultImages();
    }


    public void RefreshTabImages(SheathingConfigurationVM settings)
    {
    }
}
