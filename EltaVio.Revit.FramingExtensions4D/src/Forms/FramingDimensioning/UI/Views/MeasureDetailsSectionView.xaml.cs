/*
 * Partial class whose constructor only loads its XAML; its base type and content come from the
 * markup.
 */
using System.Windows.Controls;

namespace EltaVio.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views;

/// <summary>
/// Логика взаимодействия для MeasureDetailsSectionView.xaml
/// </summary>
public partial class MeasureDetailsSectionView
{
    public MeasureDetailsSectionView()
    {
        InitializeComponent();
    }
}
