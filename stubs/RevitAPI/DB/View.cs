// Stand-in for the Revit API (Autodesk.Revit.DB.Document and View): a document's views, each name
// unique within its document, as in the host.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class Document
    {
        internal List<View> Views { get; } = new List<View>();
    }

    public class View : Element
    {
        private string _name;

        public View(Document document, ElementId id, string name) : base(id)
        {
            Document = document;
            Name = name;
            document.Views.Add(this);
        }

        public Document Document { get; }

        /// <summary>
        /// Setting a name that another view of the document holds, or a blank one, throws.
        /// </summary>
        public string Name
        {
            get => _name;
            set
            {
                if (string.IsNullOrWhiteSpace(value) || Document.Views.Any(v => v != this && v.Name == value))
                    throw new ArgumentException("Name must be unique and not empty.", nameof(value));
                _name = value;
            }
        }
    }
}
