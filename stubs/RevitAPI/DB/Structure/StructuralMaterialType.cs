// Stand-in for the Revit API (Autodesk.Revit.DB.Structure.StructuralMaterialType).
namespace Autodesk.Revit.DB.Structure
{
    public enum StructuralMaterialType
    {
        Steel,
        Concrete,
        Wood
    }
}
