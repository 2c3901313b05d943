namespace EltaVio.Revit.FramingExtensions4D.Classes.DataClasses;

/// <summary>
/// The host a framing configuration is for; the names are also image folder names.
/// </summary>
public enum FrameHostType
{
    WallFrame,
    FloorFrame,
    RoofFrame
}
