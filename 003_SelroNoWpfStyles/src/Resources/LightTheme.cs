using Ac.WpfControls.Styles.Interfaces;

namespace SelroNo.Wpf.Styles.Resources
{
	/// <summary>
	/// Resources of the light theme.
	/// </summary>
	public class LightTheme : IThemeResources
	{
	}
}
