namespace SelroNo.Common
{
    /// <summary>
    /// Creating one loads the common library, so its resources resolve when first needed.
    /// </summary>
    public class Preload
    {
    }
}
