/*
 * Sets up the T connection tab with a caption from globalCaptionTConnectionInnerSheating and
 * TConnectionTree_Tab1 images from the Tabs\T folder. Its TAG,
 * PartConnectionSettingsWithSecondaryTab, is also used by the L and V corner tabs. IsModification
 * is a plain stored flag.
 */
using EltaVio.CommonControls.UI.TreeConfiguration.Classes;

namespace EltaVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;

public class ConnectionTabProvider : MouseMoveChangeImageTabBase
{
    public ConnectionTabProvider()
    {
        TAG = "PartConnectionSettingsWithSecondaryTab";
        DisplayName = Ac.Mui.Localization.GetString("globalCaptionTConnectionInnerSheating");
        BaseImagePath =
            @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\T\";
        BaseImageName = "TConnectionTree_Tab1";
        SetDefaultImages();
    }

    public bool IsModification { get; set; }

    public void RefreshTabImages(SheathingConfigurationVM settings)
    {
    }
}
