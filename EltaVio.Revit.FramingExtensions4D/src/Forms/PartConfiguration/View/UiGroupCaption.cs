namespace EltaVio.Revit.FramingExtensions4D.Forms.PartConfiguration.View;

/// <summary>
/// The caption of a group of settings on a tab; hovering it shows its own pictures, named by
/// the suffixes below.
/// </summary>
public class UiGroupCaption
{
    public string DisplayImage { get; set; }
    public string DisplayImageSecondary { get; set; }
}
