/*
 * Sets up the element identification tab with TAG ElementIdNameConfigTab, a caption from
 * globalCaptionElementIdentification, and default images CNC_Mark_Tab_2D.png and
 * CNC_Mark_Tab_3D.png. The base class resolves these images before the constructor returns.
 */
using EltaVio.Revit.FramingExtensions4D.Classes.Utils;

namespace EltaVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc;

public class ElementIdNameConfigTab : MouseMoveChangeImageTabBase
{
    public ElementIdNameConfigTab()
    {
        TAG = "ElementIdNameConfigTab";

        DisplayName = FramingLocalizationUtils.GetString("globalCaptionElementIdentification", @"Element Identification");


        BaseImagePath = "pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
        BaseImageName = "CNC_Mark_Tab";
        SetDefaultImages();
    }

    public void RefreshTabImages(SheathingConfigurationVM settings)
    {
    }
}
