using Ac.WpfControls.Styles.Interfaces;

namespace SelroNo.Wpf.Styles.Resources
{
	/// <summary>
	/// Resources shared by every theme kind.
	/// </summary>
	public class CommonTheme : IThemeResources
	{
	}
}
