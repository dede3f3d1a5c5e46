/*
 * Prints the localised string for each code given, with "<default>" as the fallback. It then
 * builds a form holding a panel with a button and a label, each titled with a code, lets
 * SmartBrowserMui set their texts from the form down, and prints each control's text before and
 * after.
 */
using System.Windows.Forms;
using SelroNo.SmartBrowser.Mui;

namespace Examples
{
    /// <summary>Examples.exe 004 &lt;code&gt;...: localised strings, then a Windows Forms container given its texts.</summary>
    public static class Example004
    {
        public static void Run(string[] inputs)
        {
            // With no codes given, this loop prints nothing and only the controls part runs.
            foreach (string code in inputs)
                Console.WriteLine($"GetString({code}, \"<default>\") = {SmartBrowserMui.GetString(code, "<default>")}");

            using (var form = new Form { Text = "captionSmartBrowser" })
            {
                // The panel's code is the one that does not look like a known caption, so its line
                // shows what becomes of an unknown code.
                var panel = new Panel { Text = "unknownPanelCode" };
                panel.Controls.Add(new Button { Text = "buttonRefresh" });
                panel.Controls.Add(new Label { Text = "labelSearch" });
                form.Controls.Add(panel);
                // The list fixes the print order, form first and then its nested controls, and
                // matches the before-snapshot index by index.
                var controls = new List<Control> { form, panel, panel.Controls[0], panel.Controls[1] };
                // The texts are copied before the call, because SetControlsText changes the same
                // controls in place.
                var before = controls.Select(c => c.Text).ToList();
                SmartBrowserMui.SetControlsText(form);
                for (int i = 0; i < controls.Count; i++)
                    Console.WriteLine($"{controls[i].GetType().Name}: {before[i]} -> {controls[i].Text}");
            }
        }
    }
}
