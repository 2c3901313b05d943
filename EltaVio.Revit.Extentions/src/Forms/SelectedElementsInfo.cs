/*
 * Holds a mutable record of one Revit element's id, insertion point and host, plus optional facing
 * and hand orientation vectors and a rotation value, all readable and writable through properties.
 */
using Autodesk.Revit.DB;

namespace EltaVio.Revit.Extentions.Forms;
public class SelectedElementsInfo
{
    private ElementId _id;
    private XYZ _insertionPoint;
    private Element _host;
    private XYZ _facingOrientation;
    private XYZ _handOrientation;
    private double _rotation;
    public XYZ HandOrientation { get => _handOrientation; set => _handOrientation = value; }
    public XYZ FacingOrientation { get => _facingOrientation; set => _facingOrientation = value; }
    public double Rotation { get => _rotation; set => _rotation = value; }
    public Element Host { get => _host; set => _host = value; }

    /// <summary>
    /// With this constructor the facing and hand orientations stay null and the rotation stays 0.0,
    /// so readers of those properties must handle the unset case.
    /// </summary>
    public SelectedElementsInfo(
        ElementId id,
        XYZ insertionPoint,
        Element host)
    {
        _id = id;
        _insertionPoint = insertionPoint;
        _host = host;
    }

    /// <summary>
    /// Argument order is facing, rotation, then hand orientation, which differs from the property
    /// order, so positional callers must follow it exactly.
    /// </summary>
    public SelectedElementsInfo(
        ElementId id,
        XYZ insertionPoint,
        Element host,
        XYZ facing,
        double rotation,
        XYZ handOrientation)
    {
        _id = id;
        _insertionPoint = insertionPoint;
        _host = host;
        _facingOrientation = facing;
        _rotation = rotation;
        _handOrientation = handOrientation;
    }

    public XYZ InsertionPoint { get => _insertionPoint; set => _insertionPoint = value; }
    public ElementId Id { get => _id; set => _id = value; }
}
