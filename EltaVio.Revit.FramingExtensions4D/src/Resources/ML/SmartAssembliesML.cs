using EltaVio.Revit.FramingExtensions4D.Classes.Utils;

namespace EltaVio.Revit.FramingExtensions4D.Resources.ML;

/// <summary>
/// The assembly messages from this part's resources.
/// </summary>
public static class SmartAssembliesML
{
    public static string GetString(string code)
    {
        return FramingLocalizationUtils.GetString(code);
    }
}
