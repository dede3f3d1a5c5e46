/*
 * Gathers report items in one static list kept for the life of the process; Log appends in call
 * order, and nothing in this class clears or deduplicates it.
 */
using Autodesk.Revit.DB;
using SelroNo.WorkshopDrawings.Assembly.Log;

namespace SelroNo.Revit.FramingExtensions4D.Forms.AssemblyErrorReport
{
    /// <summary>
    /// Collects the items the assembly error report shows.
    /// </summary>
    public static class AssemblyErrorLoger
    {
        public static List<(ReportItemType Type, Element Element, string Message)> ReportItems { get; } = new List<(ReportItemType, Element, string)>();

        public static void Log(ReportItemType type, Element element, string message)
        {
            ReportItems.Add((type, element, message));
        }
    }
}
