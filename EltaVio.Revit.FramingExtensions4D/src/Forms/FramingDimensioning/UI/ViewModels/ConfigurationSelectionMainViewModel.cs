using EltaVio.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Base;

namespace EltaVio.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;

/// <summary>
/// The view model of the window where a dimensioning configuration is chosen.
/// </summary>
public class ConfigurationSelectionMainViewModel : ViewModelBaseForDetails
{
}
