/*
 * Checks that a new AvailableThemeResources holds a CommonTheme as its common set and exactly two
 * theme sets: a LightTheme under ThemeType.Light and a DarkTheme under ThemeType.Dark.
 */
using Ac.WpfControls.Styles.Resources;
using SelroNo.Wpf.Styles;
using SelroNo.Wpf.Styles.Resources;
using Xunit;

namespace Program.Tests
{
    public class WpfStylesTests
    {
        [Fact]
        public void AvailableThemeResources_CommonSetAndOneSetPerThemeKind()
        {
            var resources = new AvailableThemeResources();

            Assert.IsType<CommonTheme>(resources.CommonResources);
            Assert.IsType<LightTheme>(resources.ThemesResources[ThemeType.Light]);
            Assert.IsType<DarkTheme>(resources.ThemesResources[ThemeType.Dark]);
            Assert.Equal(2, resources.ThemesResources.Count);
        }
    }
}
