using System.ComponentModel;

namespace EltaVio.CommonControls.UI.TreeConfiguration.Classes;

/// <summary>
/// One tab of a configuration tree window: its tag, caption, 2D (inner) and 3D (outer) pictures
/// and the data it edits. The pictures notify, since they change while the tab is shown.
/// </summary>
public class TreeViewTabProviderBase : INotifyPropertyChanged
{
    private string _tabInnerImage;
    private string _tabOutterImage;

    public event PropertyChangedEventHandler PropertyChanged;

    public string TAG { get; set; }
    public string DisplayName { get; set; }
    public string GroupBoxDisplayName { get; set; }
    public bool TabOutterImageVisible { get; set; } = true;
    public object Data { get; set; }

    public string TabInnerImage
    {
        get => _tabInnerImage;
        set
        {
            _tabInnerImage = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(TabInnerImage)));
        }
    }

    public string TabOutterImage
    {
        get => _tabOutterImage;
        set
        {
            _tabOutterImage = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(TabOutterImage)));
        }
    }
}
