/*
 * Sets up a sheathing nailing tab whose caption and group box title come from keys and strings the
 * caller supplies, so one class can carry different captions. Its TAG is fixed to
 * ExteriorSheatingNailingTab. Its default images are CNC_Nailing_Tab1_2D.png and
 * CNC_Nailing_Tab1_3D.png from the CNC folder.
 */
using EltaVio.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using EltaVio.Revit.FramingExtensions4D.Classes.Utils;

namespace EltaVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc;

public class ExteriorSheatingNailingTab : MouseMoveChangeImageTabBase
{
    public ExteriorSheatingNailingTab( string displayNameMlCode, string displayNameDefault, string groupBoxNameMlCode, string groupBoxNameDefault)
    {
        TAG = "ExteriorSheatingNailingTab";

        DisplayName = FramingLocalizationUtils.GetString(displayNameMlCode, displayNameDefault);
        GroupBoxDisplayName =  FramingLocalizationUtils.GetString(groupBoxNameMlCode, groupBoxNameDefault);


        BaseImagePath = "pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
        BaseImageName = "CNC_Nailing_Tab1";
        SetDefaultImages();
    }

    public void RefreshTabImages(AdvancedConfigVM settings)
    {
    }
}
