using EltaVio.Wpf.Extensions.EventsHandlers.WeakAction;

namespace EltaVio.CommonControls.UI.TreeConfiguration.Classes;

/// <summary>
/// A tab that can ask its owner to add another tab or to remove it. The owner's actions and checks
/// are held weakly.
/// </summary>
public class TreeViewTabProviderWithAddRemove : TreeViewTabProviderBase
{
    private readonly WeakAction<TreeViewTabProviderWithAddRemove> _addTabAction;
    private readonly WeakAction<TreeViewTabProviderWithAddRemove> _removeTabAction;
    private readonly WeakFunc<bool> _canAddTab;
    private readonly WeakFunc<bool> _canRemoveTab;

    public TreeViewTabProviderWithAddRemove(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction,
        WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction)
        : this(addTabAction, removeTabAction, null, null)
    {
    }

    /// <summary>
    /// A null check allows the action.
    /// </summary>
    public TreeViewTabProviderWithAddRemove(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction,
        WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction,
        WeakFunc<bool> canAddTab,
        WeakFunc<bool> canRemoveTab)
    {
        _addTabAction = addTabAction;
        _removeTabAction = removeTabAction;
        _canAddTab = canAddTab;
        _canRemoveTab = canRemoveTab;
    }

    /// <summary>
    /// Runs the add action on this tab, if there is one and the can-add check allows.
    /// </summary>
    public void AddTab()
    {
        if (_canAddTab?.Execute() ?? true)
            _addTabAction?.Execute(this);
    }

    /// <summary>
    /// Runs the remove action on this tab, if there is one and the can-remove check allows.
    /// </summary>
    public void RemoveTab()
    {
        if (_canRemoveTab?.Execute() ?? true)
            _removeTabAction?.Execute(this);
    }
}
