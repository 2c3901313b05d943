/*
 * Sets up the position marking tab with TAG NailersMarkingConfigTab (not the class name) and a
 * caption from globalCaptionNailersMarking. Its default images are NailersMarking_Tab_2D.png and
 * NailersMarking_Tab_3D.png from the CNC folder, which the base class replaces while a caption is
 * hovered.
 */
using EltaVio.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using EltaVio.Revit.FramingExtensions4D.Classes.Utils;

namespace EltaVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc;

public class NailersMarkingConfigTabProvider : MouseMoveChangeImageTabBase
{
    public NailersMarkingConfigTabProvider()
    {
        TAG = "NailersMarkingConfigTab";

        DisplayName = FramingLocalizationUtils.GetString("globalCaptionNailersMarking", @"Position Marking");


        BaseImagePath = "pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
        BaseImageName = "NailersMarking_Tab";
        SetDefaultImages();
    }


    public void RefreshTabImages(AdvancedConfigVM settings)
    {

    }
}
