/*
 * Exercises SmartBrowserMui's lookup of display strings by code. GetString returns the table's
 * text or the given default, and SetControlsText walks a form's nested controls, replacing each
 * Text that is a known code.
 */
using System.Windows.Forms;
using SelroNo.SmartBrowser.Mui;
using Xunit;

namespace Program.Tests
{
    public class SmartBrowserMuiTests
    {
        [Fact]
        public void GetString_KnownCodeFromOwnTable_UnknownGivesDefault()
        {
            Assert.Equal("Smart Browser", SmartBrowserMui.GetString("captionSmartBrowser", "x"));
            Assert.Equal("fallback", SmartBrowserMui.GetString("noSuchCode", "fallback"));
            Assert.Equal("", SmartBrowserMui.GetString("noSuchCode"));
        }

        [Fact]
        public void SetControlsText_LocalisesNestedControls_KeepsUnknownCodes()
        {
            using (var form = new Form { Text = "captionSmartBrowser" })
            {
                var panel = new Panel { Text = "unknownCode" };
                var button = new Button { Text = "buttonRefresh" };
                panel.Controls.Add(button);
                form.Controls.Add(panel);

                SmartBrowserMui.SetControlsText(form);

                Assert.Equal("Smart Browser", form.Text);
                // The panel's unknown code is expected to stay as it was rather than becoming the
                // empty default that GetString gives.
                Assert.Equal("unknownCode", panel.Text);
                Assert.Equal("Refresh", button.Text);
            }
        }
    }
}
