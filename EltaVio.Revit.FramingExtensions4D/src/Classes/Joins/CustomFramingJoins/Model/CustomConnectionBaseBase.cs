namespace EltaVio.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.Model;

/// <summary>
/// A custom framing connection's layout, as the CopyLayout dialog offers it.
/// </summary>
public abstract class CustomConnectionBaseBase
{
}
