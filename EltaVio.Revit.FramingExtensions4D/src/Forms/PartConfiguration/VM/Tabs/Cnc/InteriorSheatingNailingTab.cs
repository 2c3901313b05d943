/*
 * Matches ExteriorSheatingNailingTab except for its TAG, InteriorSheatingNailingTab. The caller
 * passes a caption key and a second string for both the tab title and the group box title. The
 * default images are the CNC_Nailing_Tab1 pair from the CNC folder.
 */
using EltaVio.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using EltaVio.Revit.FramingExtensions4D.Classes.Utils;

namespace EltaVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc;

public class InteriorSheatingNailingTab : MouseMoveChangeImageTabBase
{
    public InteriorSheatingNailingTab( string displayNameMlCode, string displayNameDefault, string groupBoxNameMlCode, string groupBoxNameDefault)
    {

        TAG = "InteriorSheatingNailingTab";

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
