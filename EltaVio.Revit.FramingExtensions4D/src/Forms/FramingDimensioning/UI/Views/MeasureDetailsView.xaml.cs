/*
 * User control without code-behind logic: constructing it loads its XAML, and everything else is
 * declared in that markup.
 */
using System.Windows.Controls;
using EltaVio.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;

namespace EltaVio.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views;

/// <summary>
/// Логика взаимодействия для MeasureDetailsView.xaml
/// </summary>
public partial class MeasureDetailsView : UserControl
{
    public MeasureDetailsView()
    {
        InitializeComponent();
    }
}
