namespace SelroNo.Wpf.Controls
{
    /// <summary>
    /// Creating one loads the WPF controls, so their resources resolve when first needed.
    /// </summary>
    public class Preload
    {
    }
}
