/*
 * Lets the user pick a layout in a list box; the close handler stores the chosen item and returns
 * a true dialog result.
 */
using System.Windows;
using System.Windows.Controls;
using EltaVio.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.Model;

namespace EltaVio.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.View
{
    /// <summary>
    /// Interaction logic for CopyLayout.xaml
    /// </summary>
    public partial class CopyLayout
    {
        public CopyLayout()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stays null when nothing, or an item of another type, is selected.
        /// </summary>
        public CustomConnectionBaseBase SelectedLayout { get; private set; }

        private void CloseWindow(object sender, RoutedEventArgs e)
        {
            if (ConfigurationsListBox.SelectedItem is CustomConnectionBaseBase itemInfo)
            {
                SelectedLayout = itemInfo;
            }

            // The result is true even when no layout was selected.
            DialogResult = true;

            Close();
        }
    }
}
