namespace EltaVio.Revit.FramingExtensions4D.Forms;

public static class GLOBAL_SETTINGS
{
    /// <summary>
    /// When set, every node of the configuration tree stays open, whatever the tool.
    /// </summary>
    public static bool OPEN_ALL_TREE = false;
}
