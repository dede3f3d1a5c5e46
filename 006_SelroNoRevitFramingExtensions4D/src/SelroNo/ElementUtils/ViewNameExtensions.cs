using Autodesk.Revit.DB;

namespace SelroNo.ElementUtils
{
    /// <summary>
    /// A view's name, read and written through the host.
    /// </summary>
    public static class ViewNameExtensions
    {
        /// <summary>
        /// A name the host refuses (another view has it) leaves the view as it was: callers read the
        /// name back to tell whether it was taken.
        /// </summary>
        public static void SetViewName(this View view, string name)
        {
            try
            {
                view.Name = name;
            }
            catch (ArgumentException) { }
        }

        public static string GetViewName(this View view) => view.Name;
    }
}
