using System.Windows.Controls;

namespace EltaVio.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views;

/// <summary>
/// Логика взаимодействия для MeasureNearDetailsView.xaml
/// </summary>

public partial class MeasureNearDetailsView
{
    /// <summary>
    /// Panel for nearby detail settings; layout is in XAML.
    /// </summary>
    public MeasureNearDetailsView()
    {
        InitializeComponent();
    }
}
