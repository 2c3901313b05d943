using EltaVio.CommonControls.UI.TreeConfiguration.Classes;

namespace EltaVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;

/// <summary>
/// Represent one tab in tabbed control and ready to use for this complex.
/// </summary>
public class TreeWindowTab : TreeViewTabProviderBase
{
    /// <summary>
    /// The constructor of class.
    /// </summary>
    /// <param name="displayName">Display name for tab</param>
    /// <param name="tag">TAG</param>
    public TreeWindowTab(string displayName, string tag)
    {
        // This tab has no pictures and no hover behaviour, only a tag and a display name.
        TAG = tag;
        DisplayName = displayName;
    }
}
