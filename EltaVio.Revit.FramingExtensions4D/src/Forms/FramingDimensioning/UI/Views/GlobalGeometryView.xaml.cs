using System.Windows.Controls;

namespace EltaVio.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views;

/// <summary>
/// Логика взаимодействия для GlobalGeometryView.xaml
/// </summary>
public partial class GlobalGeometryView : UserControl
{
    /// <summary>
    /// Container panel for global geometry settings, defined in XAML.
    /// </summary>
    public GlobalGeometryView()
    {
        InitializeComponent();
    }
}
