// Stand-in for the Revit API (Autodesk.Revit.UI.UIControlledApplication): what the host hands an
// add-in at start-up.
using Autodesk.Revit.ApplicationServices;

namespace Autodesk.Revit.UI
{
    public class UIControlledApplication
    {
        public ControlledApplication ControlledApplication { get; } = new ControlledApplication();
    }
}
