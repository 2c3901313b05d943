using Ac.Mui;

namespace EltaVio.Revit.FramingExtensions4D.Classes.Utils;

/// <summary>
/// Captions from this part's resources.
/// </summary>
public static class FramingLocalizationUtils
{
    /// <summary>
    /// A code with no string stays as it is.
    /// </summary>
    public static string GetString(string code)
    {
        return GetString(code, code);
    }

    public static string GetString(string code, string defaultValue)
    {
        return Localization.GetString(typeof(FramingLocalizationUtils).Assembly, code, defaultValue);
    }
}
