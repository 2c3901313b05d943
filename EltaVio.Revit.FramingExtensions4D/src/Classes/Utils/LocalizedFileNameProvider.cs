using System.Globalization;
using System.IO;

namespace EltaVio.Revit.FramingExtensions4D.Classes.Utils;

public static class LocalizedFileNameProvider
{
    /// <summary>
    /// The file's name for the current UI language: English keeps the name, another language adds
    /// its two-letter code, for example "Tab_2D.png" gives "Tab_2D_de.png" in German.
    /// </summary>
    public static string GetLocalizedFileName(string fileName)
    {
        var language = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
        if (language == "en" || CultureInfo.CurrentUICulture.Equals(CultureInfo.InvariantCulture))
            return fileName;
        return Path.GetFileNameWithoutExtension(fileName) + "_" + language + Path.GetExtension(fileName);
    }
}
