/*
 * Holds a Revit Element and a KeyValue together in one object, as two public fields that callers
 * can reassign.
 */
using Autodesk.Revit.DB;
using EltaVio.ElementExtentions.StorageClasses;

namespace EltaVio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Util
{
    public class ElementAndKeyValue
    {
        public Element Element;
        public KeyValue KeyValue;

        /// <summary>
        /// Stores both arguments as given, without checks, so either field can be null.
        /// </summary>
        public ElementAndKeyValue(Element element, KeyValue keyValue)
        {
            Element = element;
            KeyValue = keyValue;
        }
    }
}
