// Stand-in for the Revit API (Autodesk.Revit.DB elements): an element and its id.
namespace Autodesk.Revit.DB
{
    public class ElementId
    {
        public ElementId(long id)
        {
            Value = id;
        }

        public long Value { get; }

        public override string ToString()
        {
            return Value.ToString();
        }
    }

    public class Element
    {
        /// <summary>
        /// Revit elements have no public constructors; this stub lets callers build them straight
        /// from an id.
        /// </summary>
        public Element(ElementId id)
        {
            Id = id;
        }

        public ElementId Id { get; }
    }

    public class FamilySymbol : Element
    {
        public FamilySymbol(ElementId id) : base(id)
        {
        }
    }

    public class Dimension : Element
    {
        public Dimension(ElementId id) : base(id)
        {
        }
    }

    public class IndependentTag : Element
    {
        public IndependentTag(ElementId id) : base(id)
        {
        }
    }
}
