using EltaVio.Wpf.Extensions.ObservableCollections;

namespace EltaVio.Revit.FramingExtensions4D.Forms.RP;

/// <summary>
/// A live tab of the configuration tree with its sub-tabs.
/// </summary>
public class NameIRuleParameterProviderExtended
{
    public string TAG { get; set; }
    public string Name { get; set; }
    public string ImageResourceName { get; set; }
    public bool IsVisible { get; set; } = true;
    public ObservableCollectionEx<IRuleParameterExtendedProvider> RuleParamProvider { get; set; } =
        new ObservableCollectionEx<IRuleParameterExtendedProvider>();
}
