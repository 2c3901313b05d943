using System.Windows.Controls;

namespace EltaVio.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views;

/// <summary>
/// Логика взаимодействия для SplitDimensionsView.xaml
/// </summary>
public partial class SplitDimensionsView : UserControl
{
    /// <summary>
    /// Panel for split dimension settings, defined entirely in XAML.
    /// </summary>
    public SplitDimensionsView()
    {
        InitializeComponent();
    }
}
