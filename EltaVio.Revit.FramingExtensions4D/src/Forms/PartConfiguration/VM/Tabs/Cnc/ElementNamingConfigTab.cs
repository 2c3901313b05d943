/*
 * Builds the same tab as ElementIdNameConfigTab, with the same TAG, caption key and CNC_Mark_Tab
 * images. The two classes differ only in that RefreshTabImages here takes an AdvancedConfigVM
 * instead of a SheathingConfigurationVM.
 */
using EltaVio.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using EltaVio.Revit.FramingExtensions4D.Classes.Utils;

namespace EltaVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc;

public class ElementNamingConfigTab : MouseMoveChangeImageTabBase
{
    public ElementNamingConfigTab()
    {
        TAG = "ElementIdNameConfigTab";

        DisplayName = FramingLocalizationUtils.GetString("globalCaptionElementIdentification", @"Element Identification");


        BaseImagePath = "pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
        BaseImageName = "CNC_Mark_Tab";
        SetDefaultImages();
    }

    public void RefreshTabImages(AdvancedConfigVM settings)
    {
    }
}
