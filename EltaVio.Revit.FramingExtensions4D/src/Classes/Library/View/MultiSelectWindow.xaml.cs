/*
 * WPF window code-behind that runs a preloading step and then loads its XAML-defined content.
 */
using EltaVio.Wpf.Preload;
using System.Windows;

namespace EltaVio.Revit.FramingExtensions4D.Classes.Library.View
{
    /// <summary>
    /// Interaction logic for MultiSelectWindow.xaml
    /// </summary>
    public partial class MultiSelectWindow : Window
    {
        public MultiSelectWindow()
        {
            // Runs before InitializeComponent, so it completes before the window's XAML is parsed.
            Preloader.Load();
            InitializeComponent();
        }
    }
}
