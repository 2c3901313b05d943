/*
 * WPF window code-behind whose content and behavior come entirely from its XAML markup.
 */
using System.Windows;

namespace EltaVio.Revit.FramingExtensions4D.Classes.Library.View
{
    /// <summary>
    /// Interaction logic for MultiSelectOkCancelWindow.xaml
    /// </summary>
    public partial class MultiSelectOkCancelWindow : Window
    {
        public MultiSelectOkCancelWindow()
        {
            // Builds the window's elements from the XAML before the window can be shown.
            InitializeComponent();
        }
    }
}
