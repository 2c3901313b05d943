using System.Collections.Generic;
using Autodesk.Revit.DB;
using EltaVio.WorkshopDrawings.Assembly.Log;

namespace EltaVio.Revit.FramingExtensions4D.Forms.AssemblyErrorReport;

/// <summary>
/// Collects what goes wrong while assemblies are made, for the error report shown afterwards.
/// </summary>
public static class AssemblyErrorLoger
{
    public static List<(ReportItemType Type, Element Element, string Message)> Items { get; } =
        new List<(ReportItemType Type, Element Element, string Message)>();

    public static void Log(ReportItemType type, Element element, string message)
    {
        Items.Add((type, element, message));
    }
}
