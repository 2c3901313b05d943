/*
 * User control defined entirely in XAML; its constructor does nothing beyond loading that markup.
 */
using System.Windows.Controls;

namespace EltaVio.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views;

/// <summary>
/// Логика взаимодействия для CutMeasureSettingsView.xaml
/// </summary>
public partial class CutMeasureSettingsView : UserControl
{
    public CutMeasureSettingsView()
    {
        InitializeComponent();
    }
}
