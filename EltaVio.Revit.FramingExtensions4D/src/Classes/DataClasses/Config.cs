namespace EltaVio.Revit.FramingExtensions4D.Classes.DataClasses;

public static class Config
{
    /// <summary>
    /// The kind of framing a configuration describes.
    /// </summary>
    public enum ConfigurationType
    {
        Wood,
        WoodLog,
        Siding,
        VerticalSiding,
        Batting
    }
}
