using Autodesk.Revit.DB.Structure;
using EltaVio.Revit.FramingExtensions4D.Classes.Utils;

namespace EltaVio.Revit.FramingExtensions4D.Forms;

/// <summary>
/// The host the framing tool works on.
/// </summary>
public enum MODE
{
    WALL,
    FLOOR,
    ROOF
}

/// <summary>
/// What the running framing tool works on: its host and its material.
/// </summary>
public static class GLOBAL_STATE
{
    public static MODE FRAME_HOST_TYPE = MODE.WALL;
    public static StructuralMaterialType MATERIAL_TYPE = StructuralMaterialType.Wood;

    public static bool IsSteelTool()
    {
        return MATERIAL_TYPE == StructuralMaterialType.Steel;
    }

    public static bool IsConcreteTool()
    {
        return MATERIAL_TYPE == StructuralMaterialType.Concrete;
    }

    public static bool IsRoof()
    {
        return FRAME_HOST_TYPE == MODE.ROOF;
    }

    /// <summary>
    /// The host's localized name, for example "Wall".
    /// </summary>
    public static string GetFrameHostString()
    {
        return FramingLocalizationUtils.GetString("enumMode" + FRAME_HOST_TYPE);
    }
}
