namespace EltaVio.Revit.FramingExtensions4D.Classes.WorkShop.SmartTags;

/// <summary>
/// The settings a tagging job follows.
/// </summary>
public class TaggingConfiguration
{
}
