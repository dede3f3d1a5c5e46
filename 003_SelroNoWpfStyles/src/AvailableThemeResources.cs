/*
 * Holds one common resource set plus a per-theme lookup keyed by ThemeType, which the constructor
 * fills with Light and Dark entries.
 */
using System.Collections.Generic;
using Ac.WpfControls.Styles.Interfaces;
using Ac.WpfControls.Styles.Resources;
using SelroNo.Wpf.Styles.Resources;

namespace SelroNo.Wpf.Styles
{
	internal class AvailableThemeResources
	{
		public IThemeResources CommonResources { get; set; }

		public Dictionary<ThemeType, IThemeResources> ThemesResources { get; set; } = new Dictionary<ThemeType, IThemeResources>();

		public AvailableThemeResources()
		{
			CommonResources = new CommonTheme();
			// Dictionary.Add throws on a repeated key, so each ThemeType can be registered only
			// once.
			ThemesResources.Add(ThemeType.Light, new LightTheme());
			ThemesResources.Add(ThemeType.Dark, new DarkTheme());
		}

	}
}
