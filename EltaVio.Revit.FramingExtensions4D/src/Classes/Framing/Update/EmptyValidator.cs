/*
 * Opening-curve validator that accepts any curve unconditionally.
 */
using Autodesk.Revit.DB;

namespace EltaVio.Revit.FramingExtensions4D.Classes.Framing.Update;

public class EmptyValidator : IOpeningCurveValidator
{
    public bool IsCurveValidForFrame(Curve c)
    {
        // No property is checked, so even a null curve passes.
        return true;
    }
}
