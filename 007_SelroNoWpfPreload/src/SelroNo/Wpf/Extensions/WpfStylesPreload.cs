namespace SelroNo.Wpf.Extensions
{
    /// <summary>
    /// Creating one loads the WPF extensions, so their resources resolve when first needed.
    /// </summary>
    public class WpfStylesPreload
    {
    }
}
