namespace SelroNo.Wpf.HelpWindow.ToolTipModlessWindow
{
    /// <summary>
    /// One item of the modeless help tooltip window; the preloader creates one to load its library.
    /// </summary>
    public class HelpItem
    {
    }
}
