namespace SelroNo.Wpf.TreeListViewControl.TreeListViewCustom
{
    /// <summary>
    /// The tree list view's text-changed behaviour; the preloader creates one to load its library.
    /// </summary>
    public class TextChangedBehavior
    {
    }
}
