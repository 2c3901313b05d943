/*
 * WPF user control code-behind whose content and behavior are declared entirely in XAML.
 */
using System.Windows.Controls;

namespace EltaVio.Revit.FramingExtensions4D.Classes.Library.View
{
    /// <summary>
    /// Interaction logic for NewAndDeleteButtonControl.xaml
    /// </summary>
    public partial class NewAndDeleteButtonControl : UserControl
    {
        public NewAndDeleteButtonControl()
        {
            // Creates the control's elements from its XAML markup.
            InitializeComponent();
        }
    }
}
