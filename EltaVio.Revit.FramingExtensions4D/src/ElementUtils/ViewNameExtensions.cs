using System;
using Autodesk.Revit.DB;

namespace EltaVio.ElementUtils;

public static class ViewNameExtensions
{
    /// <summary>
    /// Names the view; a name the host refuses, such as one another view of the document holds,
    /// leaves the old name. Callers read the name back to learn whether it was set.
    /// </summary>
    public static void SetViewName(this View view, string name)
    {
        try
        {
            view.Name = name;
        }
        catch (ArgumentException)
        {
        }
    }

    public static string GetViewName(this View view)
    {
        return view.Name;
    }
}
