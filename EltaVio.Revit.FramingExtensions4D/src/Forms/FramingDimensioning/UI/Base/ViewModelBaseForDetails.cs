using System;

namespace EltaVio.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Base;

/// <summary>
/// A dialog's view model; its view closes with the result that Close carries.
/// </summary>
public class ViewModelBaseForDetails
{
    public event Action<bool> Close;

    /// <summary>
    /// Asks the view to close with the given dialog result.
    /// </summary>
    public void CloseView(bool result)
    {
        Close?.Invoke(result);
    }
}
