// Stand-in for the Revit API (Autodesk.Revit.UI.TaskDialog): the host's message box, written to the console.
using System;

namespace Autodesk.Revit.UI
{
    public static class TaskDialog
    {
        public static void Show(string title, string mainInstruction)
        {
            Console.WriteLine(title + ": " + mainInstruction);
        }
    }
}
