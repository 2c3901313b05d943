/*
 * Dialog code-behind that binds the given view model and runs an injected view initializer on
 * itself, an empty one by default. It closes when the view model raises Close and uses the passed
 * bool as DialogResult. The Close subscription is removed on that path and on any other close.
 */
using System.ComponentModel;
using System.Windows;
using EltaVio.Common.UI.ViewInitialization;
using EltaVio.Common.UI.ViewInitialization.ViewInitiliazers;
using EltaVio.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Base;
using EltaVio.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;
using EltaVio.Wpf.Preload;

namespace EltaVio.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views;

/// <summary>
/// Логика взаимодействия для ConfigurationSelectionMainView.xaml
/// </summary>
public partial class ConfigurationSelectionMainView
{
    public ConfigurationSelectionMainView(ViewModelBaseForDetails viewModel)
    : this(viewModel, new EmptyViewInitializer())
    {
    }

    public ConfigurationSelectionMainView(ViewModelBaseForDetails viewModel, IViewInitializer viewInitializer)
    {
        Preloader.Load();
        InitializeComponent();
        // The initializer sees the window after its XAML loads but before the view model is bound.
        viewInitializer.InitializeView(this);
        DataContext = viewModel;
        viewModel.Close += CloseView;
        Closing += ViewClosing;
    }

    private void ViewClosing(object sender, CancelEventArgs e)
    {
        ((ConfigurationSelectionMainViewModel)DataContext).Close -= CloseView;
    }

    private void CloseView(bool result)
    {
        ((ConfigurationSelectionMainViewModel)DataContext).Close -= CloseView;
        DialogResult = result;
        Close();
    }
}
