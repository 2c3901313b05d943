/*
 * WPF user control code-behind whose content and behavior live entirely in its XAML markup.
 */
using System.Windows.Controls;

namespace EltaVio.Revit.FramingExtensions4D.Classes.Library.View
{
    /// <summary>
    /// Interaction logic for MultiSelectItemsWithCombobox.xaml
    /// </summary>
    public partial class MultiSelectItemsWithCombobox : UserControl
    {
        public MultiSelectItemsWithCombobox()
        {
            // Loads the XAML-defined elements; without this call the control shows nothing.
            InitializeComponent();
        }
    }
}
