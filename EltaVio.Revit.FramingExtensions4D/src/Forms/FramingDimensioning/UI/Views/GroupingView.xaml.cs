using System.Windows.Controls;

namespace EltaVio.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views;
/// <summary>
/// Логика взаимодействия для GroupingView.xaml
/// </summary>
public partial class GroupingView
{
    /// <summary>
    /// Grouping settings panel; content comes from XAML.
    /// </summary>
    public GroupingView()
    {
        InitializeComponent();
    }
}
