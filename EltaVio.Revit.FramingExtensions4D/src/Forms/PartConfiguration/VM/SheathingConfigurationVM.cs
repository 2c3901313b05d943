namespace EltaVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM;

/// <summary>
/// The sheathing settings that the sheathing tabs show.
/// </summary>
public class SheathingConfigurationVM
{
}
