/*
 * Passes this assembly's localized string lookups and control-text updates to the Localization
 * class in Ac.Mui.
 */
using Ac.Mui;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace SelroNo.SmartBrowser.Mui;

public static class SmartBrowserMui {
    /// <summary>
    /// NoInlining keeps GetExecutingAssembly resolving to this assembly even when the caller sits
    /// in another assembly.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string GetString(string mlCode, string defaultValue = "") => 
        Localization.GetString(Assembly.GetExecutingAssembly(), mlCode, defaultValue, null, false, false);

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetControlsText(Control container) =>
        Localization.SetControlsText(container);
}

public class SmartBrowserMuiHack;
