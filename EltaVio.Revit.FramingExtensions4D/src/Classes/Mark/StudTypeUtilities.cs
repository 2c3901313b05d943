using Autodesk.Revit.DB.Structure;
using EltaVio.Revit.FramingExtensions4D.Classes.DataClasses;
using EltaVio.Revit.FramingExtensions4D.Classes.Utils;

namespace EltaVio.Revit.FramingExtensions4D.Classes.Mark;

public static class StudTypeUtilities
{
    /// <summary>
    /// The localized name of a stud type, for example "King Studs"; empty when there is none.
    /// </summary>
    public static string GetEnumName(StudType studType, Config.ConfigurationType configurationType,
        StructuralMaterialType materialType, string tabTag)
    {
        return FramingLocalizationUtils.GetString("enumStudType" + studType, "");
    }
}
