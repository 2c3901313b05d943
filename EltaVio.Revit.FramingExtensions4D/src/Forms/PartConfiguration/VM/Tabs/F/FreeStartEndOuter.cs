/*
 * Outer counterpart of FreeStartEndInner, with the same TAG PartEndConnectionSettingsTab and a
 * caption from globalCaptionStartEndConnectionOuterSheathing. Its defaults are
 * EndConnectionTree_Tab2_2D.png and EndConnectionTree_Tab2_3D.png from the
 * Start-End-Connection-Outer folder, resolved for the current mode.
 */
using EltaVio.CommonControls.UI.TreeConfiguration.Classes;

namespace EltaVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.F;

public class FreeStartEndOuter : MouseMoveChangeImageTabBase
{
    public FreeStartEndOuter()
    {
        TAG = "PartEndConnectionSettingsTab";

        DisplayName = Ac.Mui.Localization.GetString("globalCaptionStartEndConnectionOuterSheathing");

        BaseImagePath =
            @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\EndConnection\Start-End-Connection-Outer\";
        BaseImageName = "EndConnectionTree_Tab2";
        SetDefaultImages();
    }


    public void RefreshTabImages(SheathingConfigurationVM settings)
    {
    }
}
