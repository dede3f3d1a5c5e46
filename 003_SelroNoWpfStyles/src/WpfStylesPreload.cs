namespace SelroNo.Wpf.Styles
{
	/// <summary>
	/// Creating one loads this library, so its XAML resources resolve when first needed.
	/// </summary>
	public class WpfStylesPreload
	{
	}
}
