using System.Windows;

namespace EltaVio.Common.UI.ViewInitialization;

/// <summary>
/// Prepares a window once its content exists, before it is shown.
/// </summary>
public interface IViewInitializer
{
    void InitializeView(Window view);
}
