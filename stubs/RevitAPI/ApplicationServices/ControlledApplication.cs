// Stand-in for the Revit API (Autodesk.Revit.ApplicationServices.ControlledApplication): the
// host's application settings that an add-in may change at start-up.
using System.Collections.Generic;

namespace Autodesk.Revit.ApplicationServices
{
    public class ControlledApplication
    {
        private Dictionary<string, string> _libraryPaths = new Dictionary<string, string>();

        /// <summary>
        /// A copy of the host's library paths (name to folder); changes to it take effect only
        /// through SetLibraryPaths.
        /// </summary>
        public IDictionary<string, string> GetLibraryPaths()
        {
            return new Dictionary<string, string>(_libraryPaths);
        }

        public void SetLibraryPaths(IDictionary<string, string> libraryPaths)
        {
            _libraryPaths = new Dictionary<string, string>(libraryPaths);
        }
    }
}
