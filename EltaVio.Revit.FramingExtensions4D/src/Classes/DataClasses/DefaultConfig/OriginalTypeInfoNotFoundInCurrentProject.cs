/*
 * Carries a type's name, family name, UID, width and depth, copied by one of three constructors
 * from a CommonTypeInfoBase, a SerializedType or raw values. The IsEqaulTo overloads check whether
 * either source type has the same identity.
 */
using System.Runtime.CompilerServices;
using System.Windows;
using System.Xml.Serialization;

namespace EltaVio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
public class OriginalTypeInfoNotFoundInCurrentProject
{
    

    public string TypeName { get; set; }
    /// <summary>
    /// Has no setter, so only the constructors can assign it, unlike the other properties.
    /// </summary>
    public string TypeFamilyName { get; }
   
    public string TypeUID { get; set; }
    public double Width { get; set; }
    public double Depth { get; set; }
    public OriginalTypeInfoNotFoundInCurrentProject(CommonTypeInfoBase commonTypeInfo)
    {
        TypeName = commonTypeInfo.TypeName;
        TypeFamilyName = commonTypeInfo.TypeFamilyName;
        TypeUID = commonTypeInfo.TypeUID;
        Width = commonTypeInfo.Width;
        Depth = commonTypeInfo.Depth;
    }
    public OriginalTypeInfoNotFoundInCurrentProject(OpeningModel.Configurations.LayeredTypes.SerializedType commonTypeInfo)
    {
        TypeName = commonTypeInfo.TypeName;
        TypeFamilyName = commonTypeInfo.TypeFamilyName;
        TypeUID = commonTypeInfo.TypeUID;
        Width = commonTypeInfo.Width;
        Depth = commonTypeInfo.Depth;
    }
    /// <summary>
    /// The family name comes before the type name here, the reverse of the property order.
    /// </summary>
    public OriginalTypeInfoNotFoundInCurrentProject(string typeFamilyName, string typeName, string typeUid, double width, double depth)
    {
        TypeFamilyName = typeFamilyName;
        TypeName = typeName;
        TypeUID = typeUid;
        Width = width;
        Depth = depth;
    }

    /// <summary>
    /// Compares only name, family name and UID with ordinal, case-sensitive string equality. A type
    /// that differs only in width or depth still matches. Null gives false.
    /// </summary>
    public bool IsEqaulTo(CommonTypeInfoBase commonTypeInfo)
    {
        return commonTypeInfo != null && (commonTypeInfo.TypeName == TypeName && commonTypeInfo.TypeFamilyName == TypeFamilyName && commonTypeInfo.TypeUID == TypeUID);
    }
    /// <summary>
    /// Applies the same identity test as the overload above to a serialized type.
    /// </summary>
    public bool IsEqaulTo(OpeningModel.Configurations.LayeredTypes.SerializedType commonTypeInfo)
    {
        return commonTypeInfo is not null && (commonTypeInfo.TypeName == TypeName && commonTypeInfo.TypeFamilyName == TypeFamilyName && commonTypeInfo.TypeUID == TypeUID);
    }
}
