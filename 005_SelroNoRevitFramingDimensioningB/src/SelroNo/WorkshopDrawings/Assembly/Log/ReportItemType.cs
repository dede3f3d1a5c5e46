namespace SelroNo.WorkshopDrawings.Assembly.Log;

/// <summary>
/// The kind of an item in the assembly error report.
/// </summary>
public enum ReportItemType
{
    Error
}
