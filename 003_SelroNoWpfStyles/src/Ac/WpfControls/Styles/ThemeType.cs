namespace Ac.WpfControls.Styles.Resources
{
	/// <summary>
	/// The theme kinds a window can be shown in.
	/// </summary>
	public enum ThemeType
	{
		Light,
		Dark
	}
}
