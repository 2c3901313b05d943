using EltaVio.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Base;

namespace EltaVio.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;

/// <summary>
/// The view model of the window where dimension configurations are edited.
/// </summary>
public class DimensionConfigurationMainViewModel : ViewModelBaseForDetails
{
    /// <summary>
    /// Called once, when the window has been shown.
    /// </summary>
    public void Load()
    {
    }
}
