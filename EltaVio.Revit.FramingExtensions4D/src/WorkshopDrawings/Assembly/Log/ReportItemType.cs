namespace EltaVio.WorkshopDrawings.Assembly.Log;

/// <summary>
/// The kind of an item of the assembly error report.
/// </summary>
public enum ReportItemType
{
    Error
}
