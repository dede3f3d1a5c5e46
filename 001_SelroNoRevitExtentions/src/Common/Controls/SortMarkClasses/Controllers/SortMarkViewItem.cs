/*
 * Holds one row of mark data as plain strings: the current and proposed mark, with current,
 * previous and calculated sort ids, and renders them as one labelled line.
 */
using System;

namespace SelroNo.Revit.Extentions.Common.Controls.SortMarkClasses.Controllers
{
    public class SortMarkViewItem
    {
        public string CurrentMark { get; set; }
        public string NewMark { get; set; }
        public string SortMarkId { get; set; }
        public string LastSortMarkId { get; set; }
        public string CalculatedSortMarkId { get; set; }
        public string LastCalculatedSortMarkId { get; set; }
        /// <summary>
        /// Null properties print as empty text after their labels, and the calculated ids appear
        /// under "Index" labels rather than "Sort Mark Id".
        /// </summary>
        public override string ToString()
        {
            return $"CurrentMark : {CurrentMark}, New Mark : {NewMark}, Sort Mark Id : {SortMarkId}, Last Sort Mark Id : {LastSortMarkId}, Calculated Index : {CalculatedSortMarkId}, Last Calculated Index : {LastCalculatedSortMarkId}";
        }
    }
}
