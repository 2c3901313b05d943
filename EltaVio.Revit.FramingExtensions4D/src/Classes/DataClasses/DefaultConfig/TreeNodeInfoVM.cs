namespace EltaVio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;

/// <summary>
/// One node of the configuration tree: caption, icon, tag and the name of its preview image.
/// </summary>
public class TreeNodeInfoVM
{
    public TreeNodeInfoVM(string displayName, string resourceImage, string tag, string previewResourceImage)
    {
        DisplayName = displayName;
        ResourceImage = resourceImage;
        TAG = tag;
        PreviewResourceImage = previewResourceImage;
    }

    public string DisplayName { get; set; }
    public string ResourceImage { get; set; }
    public string TAG { get; set; }
    public string PreviewResourceImage { get; set; }
    public bool IsVisible { get; set; } = true;
}
