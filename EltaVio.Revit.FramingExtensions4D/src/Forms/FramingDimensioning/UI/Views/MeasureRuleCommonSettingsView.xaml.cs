/*
 * User control that loads its XAML and then uses GongSolutions drag-and-drop so items can be
 * dragged out of and dropped onto OrderedMeasureDetails.
 */
using System.Windows.Controls;
using GongSolutions.Wpf.DragDrop;

namespace EltaVio.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views;

/// <summary>
/// Логика взаимодействия для MeasureRuleCommonSettingsView.xaml
/// </summary>
public partial class MeasureRuleCommonSettingsView : UserControl
{
    public MeasureRuleCommonSettingsView()
    {
        InitializeComponent();
        DragDrop.SetIsDragSource(OrderedMeasureDetails, true);
        DragDrop.SetIsDropTarget(OrderedMeasureDetails, true);
    }
}
