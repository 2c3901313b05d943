/*
 * WPF user control code-behind whose layout and behavior are all declared in its XAML markup.
 */
using System.Windows.Controls;

namespace EltaVio.Revit.FramingExtensions4D.Classes.Library.View

{
    /// <summary>
    /// Interaction logic for NewAndDeleteButtonControlVertical.xaml
    /// </summary>
    public partial class NewAndDeleteButtonControlVertical : UserControl
    {
        public NewAndDeleteButtonControlVertical()
        {
            // Creates the control's elements from its XAML markup.
            InitializeComponent();
        }
    }
}
