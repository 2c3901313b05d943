using System.Collections.Generic;
using EltaVio.Revit.FramingExtensions4D.Classes.Mark;
using EltaVio.Revit.FramingExtensions4D.Forms.RP;

namespace EltaVio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Openings;

/// <summary>
/// An opening's settings on two levels of tabs: some rule parameters hold collections of sub-tabs.
/// </summary>
public abstract class DoubleTabOpeningRuleParameterProviderBase : IRuleParameterExtendedProvider
{
    public string TAG { get; set; }
    public string GroupName { get; set; }
    public StudType StudsType { get; set; }
    public string DisplayName { get; set; }
    public List<RuleParameterExtended> RuleParameters { get; set; } = new List<RuleParameterExtended>();
}
