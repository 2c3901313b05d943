namespace EltaVio.Revit.FramingExtensions4D.Resources.ML;

/// <summary>
/// The ML codes of the assembly messages; their strings are in SmartAssemblies.resx.
/// </summary>
public static class SmartAssemblies
{
    public const string warnSettingAssemblyViewNameFailed = "warnSettingAssemblyViewNameFailed";
}
