/*
 * Sets up the CNC nailing tab with its TAG and one localized caption, used as both tab title and
 * group box title. It then builds the default images CNC_Nailing_Tab1_2D.png and
 * CNC_Nailing_Tab1_3D.png from the CNC folder.
 */
using EltaVio.CommonControls.UI.TreeConfiguration.Classes;
using EltaVio.Revit.FramingExtensions4D.Classes.Utils;

namespace EltaVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc;

public class CncNailingTab : MouseMoveChangeImageTabBase
{
    public CncNailingTab()
    {
        TAG = "CncNailingTab";
        DisplayName = FramingLocalizationUtils.GetString("globalCaptionSheathingCncNailing", "");
        GroupBoxDisplayName = FramingLocalizationUtils.GetString("globalCaptionSheathingCncNailing", "");


        BaseImagePath = @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\CNC\";
        BaseImageName = "CNC_Nailing_Tab1";
        SetDefaultImages();
    }
}
