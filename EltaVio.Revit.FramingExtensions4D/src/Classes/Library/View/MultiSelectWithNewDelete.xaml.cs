/*
 * WPF user control code-behind whose content and behavior are declared entirely in its XAML
 * markup.
 */
using System.Windows.Controls;

namespace EltaVio.Revit.FramingExtensions4D.Classes.Library.View
{
    /// <summary>
    /// Interaction logic for MultiSelectWithNewDelete.xaml
    /// </summary>
    public partial class MultiSelectWithNewDelete : UserControl
    {
        public MultiSelectWithNewDelete()
        {
            // Creates the control's elements from its XAML markup.
            InitializeComponent();
        }
    }
}
