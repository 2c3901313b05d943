namespace EltaVio.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;

/// <summary>
/// The view model of the collapsible framing dimensioning window.
/// </summary>
public class AsyncMainViewModel
{
}
