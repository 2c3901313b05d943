/*
 * Dialog code-behind that asks its view model to load once the window is first loaded and closes
 * with the result the view model's Close reports. Any other close is treated as a cancel that
 * calls CloseView(false) and sets DialogResult to false.
 */
using System.ComponentModel;
using System.Windows;
using EltaVio.Common.UI.ViewInitialization;
using EltaVio.Common.UI.ViewInitialization.ViewInitiliazers;
using EltaVio.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;
using EltaVio.Wpf.Preload;

namespace EltaVio.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views;

/// <summary>
/// Логика взаимодействия для DimensionConfigurationMainView.xaml
/// </summary>
public partial class DimensionConfigurationMainView
{
    public DimensionConfigurationMainView(DimensionConfigurationMainViewModel viewModel)
        : this(viewModel, new EmptyViewInitializer())
    {
    }

    public DimensionConfigurationMainView(DimensionConfigurationMainViewModel viewModel, IViewInitializer viewInitializer)
    {
        Preloader.Load();
        InitializeComponent();
        viewInitializer.InitializeView(this);
        DataContext = viewModel;
        Loaded += Load;
        viewModel.Close += CloseView;
        Closing += ViewClosing;
    }

    private void ViewClosing(object sender, CancelEventArgs e)
    {
        Closing -= ViewClosing;
        ((DimensionConfigurationMainViewModel)DataContext).Close -= CloseView;
        ((DimensionConfigurationMainViewModel)DataContext).CloseView(false);
        DialogResult = false;
        DataContext = null;
    }

    private void CloseView(bool result)
    {
        // Detached before Close so the cancel logic in ViewClosing does not replace the result
        // with false.
        Closing -= ViewClosing;
        ((DimensionConfigurationMainViewModel)DataContext).Close -= CloseView;
        DialogResult = result;
        Close();
    }

    private void Load(object sender, System.EventArgs args)
    {
        // Unsubscribing first means the view model's Load runs on the first Loaded only, even if
        // Loaded fires again.
        Loaded -= Load;
        ((DimensionConfigurationMainViewModel)DataContext).Load();
    }
}
