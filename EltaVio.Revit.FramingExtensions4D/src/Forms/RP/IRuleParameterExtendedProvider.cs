using EltaVio.Revit.FramingExtensions4D.Classes.Mark;

namespace EltaVio.Revit.FramingExtensions4D.Forms.RP;

/// <summary>
/// A named group of rule parameters shown as a sub-tab.
/// </summary>
public interface IRuleParameterExtendedProvider
{
    string TAG { get; }
    string GroupName { get; }
    StudType StudsType { get; }
    string DisplayName { get; set; }
}
