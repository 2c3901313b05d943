using EltaVio.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Base;

namespace EltaVio.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;

/// <summary>
/// The view model of the window where a configuration's settings are edited.
/// </summary>
public class ConfigurationSettingsMainViewModel : ViewModelBaseForDetails
{
}
