namespace Ac.WpfControls.Styles.Interfaces
{
	/// <summary>
	/// A set of style resources: the common one, or the one of a theme kind.
	/// </summary>
	public interface IThemeResources
	{
	}
}
