/*
 * Dialog code-behind in which the view model closes the window with a result, while any other
 * close counts as a cancel.
 */
using System.ComponentModel;
using System.Windows;
using EltaVio.Common.UI.ViewInitialization;
using EltaVio.Common.UI.ViewInitialization.ViewInitiliazers;
using EltaVio.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;
namespace EltaVio.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views;

/// <summary>
/// Логика взаимодействия для ConfigurationSettingsMainView.xaml
/// </summary>
public partial class ConfigurationSettingsMainView
{
    public ConfigurationSettingsMainView(ConfigurationSettingsMainViewModel viewModel)
        : this(viewModel, new EmptyViewInitializer())
    {
    }

    public ConfigurationSettingsMainView(ConfigurationSettingsMainViewModel viewModel, IViewInitializer viewInitializer)
    {
        InitializeComponent();
        viewInitializer.InitializeView(this);
        DataContext = viewModel;
        viewModel.Close += CloseView;
        Closing += ViewClosing;
    }

    /// <summary>
    /// Cancel path for closes the view model did not start. It detaches both handlers, tells the
    /// view model CloseView(false), forces DialogResult to false and releases the DataContext last,
    /// because the casts above read it.
    /// </summary>
    private void ViewClosing(object sender, CancelEventArgs e)
    {
        Closing -= ViewClosing;
        ((ConfigurationSettingsMainViewModel)DataContext).Close -= CloseView;
        ((ConfigurationSettingsMainViewModel)DataContext).CloseView(false);
        DialogResult = false;
        DataContext = null;
    }

    private void CloseView(bool result)
    {
        // Removing the Closing handler first stops ViewClosing from overwriting the chosen
        // DialogResult with false.
        Closing -= ViewClosing;
        ((ConfigurationSettingsMainViewModel)DataContext).Close -= CloseView;
        DialogResult = result;
        Close(); 
    }
}
