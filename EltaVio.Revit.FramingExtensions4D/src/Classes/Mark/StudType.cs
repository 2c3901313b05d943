namespace EltaVio.Revit.FramingExtensions4D.Classes.Mark;

/// <summary>
/// The role of a framing member.
/// </summary>
public enum StudType
{
    INVALID,
    TopStud,
    BottomStud,
    VerticalStud,
    NoggingStud,
    HeaderStud,
    TopSupportHeaderStud,
    KingStud,
    SillStud,
    TrimmerStud,
    TopTrimmerStud,
    BottomTrimmerStud,
    TopCrippleStud,
    BottomCripleStud,
    WallEndFEnd
}
