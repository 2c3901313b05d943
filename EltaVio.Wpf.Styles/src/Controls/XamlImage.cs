using System.Windows.Controls;

namespace EltaVio.Wpf.Styles.Controls;

/// <summary>
/// An icon drawn in XAML: its template, usually a keyed resource, is the picture.
/// </summary>
public class XamlImage : Control
{
}
