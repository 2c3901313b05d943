using EltaVio.Revit.FramingExtensions4D.Classes.Mark;
using EltaVio.Revit.FramingExtensions4D.Forms.RP;

namespace EltaVio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Noggings;

/// <summary>
/// The settings of one nogging block; Index counts from 0.
/// </summary>
public class NoggingBlockVm : IRuleParameterExtendedProvider
{
    public string TAG { get; set; }
    public string GroupName { get; set; }
    public StudType StudsType { get; set; }
    public string DisplayName { get; set; }
    public int Index { get; set; }

    /// <summary>
    /// The block's number after a space, counting from 1: " 1", " 2", ...
    /// </summary>
    public string GetIndexString()
    {
        return " " + (Index + 1);
    }
}
