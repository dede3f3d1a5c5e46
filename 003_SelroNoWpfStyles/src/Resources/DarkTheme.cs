using Ac.WpfControls.Styles.Interfaces;

namespace SelroNo.Wpf.Styles.Resources
{
	/// <summary>
	/// Resources of the dark theme.
	/// </summary>
	public class DarkTheme : IThemeResources
	{
	}
}
