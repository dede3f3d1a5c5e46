using System.Windows.Controls;

namespace SelroNo.Wpf.Styles.Controls
{
	/// <summary>
	/// A vector image drawn by its template; the template is an icon taken from resources by key.
	/// </summary>
	public class XamlImage : Control
	{
	}
}
