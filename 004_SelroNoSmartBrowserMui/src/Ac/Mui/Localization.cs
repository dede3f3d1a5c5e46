using System.Collections.Concurrent;
using System.Collections;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Ac.Mui;

/// <summary>
/// The program's one string lookup. An assembly that owns strings embeds its string table as
/// "&lt;assembly name&gt;.Strings.resources" (a Strings.resx at its project root); a code that table
/// does not hold, or an assembly without a table, gives the default.
/// </summary>
public static class Localization
{
    private static readonly ConcurrentDictionary<Assembly, ResourceManager> Tables = new ConcurrentDictionary<Assembly, ResourceManager>();

    /// <summary>
    /// Looks the code up in the calling assembly's table; kept from inlining so that the caller is found.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string GetString(string mlCode) =>
        GetString(Assembly.GetCallingAssembly(), mlCode, "", null, false, false);

    /// <param name="culture">The language to read; null reads the current UI language.</param>
    /// <param name="ignoreCase">Matches the code whatever its case.</param>
    /// <param name="codeWhenMissing">Gives the code itself when neither a text nor a default is found.</param>
    public static string GetString(Assembly assembly, string mlCode, string defaultValue, CultureInfo culture, bool ignoreCase, bool codeWhenMissing)
    {
        string text = null;
        ResourceManager table = GetTable(assembly);
        if (table != null && !string.IsNullOrEmpty(mlCode))
        {
            ResourceSet set = table.GetResourceSet(culture ?? CultureInfo.CurrentUICulture, true, true);
            text = set.GetString(mlCode, ignoreCase);
        }
        if (!string.IsNullOrEmpty(text))
            return text;
        if (string.IsNullOrEmpty(defaultValue) && codeWhenMissing)
            return mlCode;
        return defaultValue;
    }

    /// <summary>
    /// Gives the container and every control in it the text its code has in the calling
    /// assembly's table: each control's Text holds its code, and a code the table lacks stays.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetControlsText(Control container) =>
        SetControlsText(Assembly.GetCallingAssembly(), container);

    private static void SetControlsText(Assembly assembly, Control control)
    {
        control.Text = GetString(assembly, control.Text, control.Text, null, false, false);
        foreach (Control child in control.Controls)
            SetControlsText(assembly, child);
    }

    private static ResourceManager GetTable(Assembly assembly) =>
        Tables.GetOrAdd(assembly, asm =>
        {
            string baseName = asm.GetName().Name + ".Strings";
            return asm.GetManifestResourceNames().Contains(baseName + ".resources") ? new ResourceManager(baseName, asm) : null;
        });
}
