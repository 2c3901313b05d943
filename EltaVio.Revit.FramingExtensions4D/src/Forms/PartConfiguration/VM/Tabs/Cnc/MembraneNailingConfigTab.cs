/*
 * Sets up the membrane nailing tab with a fixed TAG and a caption from the
 * globalCaptionMembraneNailing key. Its default images are MembraneNailing_Tab_2D.png and
 * MembraneNailing_Tab_3D.png under the CNC folder, which the base class swaps while a caption is
 * hovered.
 */
using EltaVio.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using EltaVio.Revit.FramingExtensions4D.Classes.Utils;

namespace EltaVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc;

public class MembraneNailingConfigTab : MouseMoveChangeImageTabBase
{
    public MembraneNailingConfigTab()
    {
        TAG = "MembraneNailingConfigTab";

        DisplayName = FramingLocalizationUtils.GetString("globalCaptionMembraneNailing", "Membrane Nailing");


        BaseImagePath = "pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
        BaseImageName = "MembraneNailing_Tab";
        SetDefaultImages();
    }

    public void RefreshTabImages(AdvancedConfigVM settings)
    {
    }

}
