/*
 * Groups rule parameters into two settings sets, one for vertical and one for horizontal elements,
 * as plain settable properties with no logic.
 */
using EltaVio.Revit.FramingExtensions4D.Forms.RP;

namespace EltaVio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel;

public class VerticalAndHorizontalTypesVM
{
    /// <summary>
    /// Both properties start null until a caller assigns them.
    /// </summary>
    public TypeSettingsVM VerticalElementsSettings { get; set; }
    public TypeSettingsVM HorizontalElementsSettings { get; set; }
}

public class TypeSettingsVM
{
    public RuleParameterExtended SelectedType { get; set; }
    public RuleParameterExtended Width { get; set; }
    public RuleParameterExtended Depth { get; set; }
    public RuleParameterExtended DepthByLayer { get; set; }
    public RuleParameterExtended UseForAll { get; set; }
}
