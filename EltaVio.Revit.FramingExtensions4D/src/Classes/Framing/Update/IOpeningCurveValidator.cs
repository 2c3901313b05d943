using Autodesk.Revit.DB;

namespace EltaVio.Revit.FramingExtensions4D.Classes.Framing.Update;

/// <summary>
/// Decides which curves of an opening are framed.
/// </summary>
public interface IOpeningCurveValidator
{
    bool IsCurveValidForFrame(Curve c);
}
