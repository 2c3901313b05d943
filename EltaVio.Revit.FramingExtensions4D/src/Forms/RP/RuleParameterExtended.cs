namespace EltaVio.Revit.FramingExtensions4D.Forms.RP;

/// <summary>
/// One rule parameter; its value may be a plain value or a collection of sub-tabs.
/// </summary>
public class RuleParameterExtended
{
    public object ValueObject { get; set; }
}
