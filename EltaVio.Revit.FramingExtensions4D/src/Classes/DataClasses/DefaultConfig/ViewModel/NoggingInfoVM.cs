using EltaVio.Revit.FramingExtensions4D.Classes.Mark;
using EltaVio.Revit.FramingExtensions4D.Forms.RP;

namespace EltaVio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel;

/// <summary>
/// The settings of one nogging row; Index counts from 0.
/// </summary>
public class NoggingInfoVM : IRuleParameterExtendedProvider
{
    private static readonly (int Value, string Numeral)[] Numerals =
    {
        (1000, "M"), (900, "CM"), (500, "D"), (400, "CD"), (100, "C"), (90, "XC"),
        (50, "L"), (40, "XL"), (10, "X"), (9, "IX"), (5, "V"), (4, "IV"), (1, "I")
    };

    public string TAG { get; set; }
    public string GroupName { get; set; }
    public StudType StudsType { get; set; }
    public string DisplayName { get; set; }
    public int Index { get; set; }

    /// <summary>
    /// The row's Roman number after a space, for example " II" for index 1; the first row, index 0,
    /// gets none.
    /// </summary>
    public static string GetRomanNumberFromIndexSkipFirst(int index)
    {
        if (index <= 0)
            return "";
        var number = index + 1;
        var roman = "";
        foreach (var (value, numeral) in Numerals)
        {
            for (; number >= value; number -= value)
                roman += numeral;
        }
        return " " + roman;
    }
}
