/*
 * A console example that sets up the app domain with language "en" and the product and sub-product
 * from the arguments, then exercises the data-folder helpers. It writes a Note as XML and reads it
 * back. It asks GetFileName for a name under each file-exists action, rewriting the file before
 * each call, and then checks write access. After that it registers and removes a library path on a
 * new UIControlledApplication, converts the H, S and L arguments to RGB and back, and finally sets
 * an empty desired language.
 */
using System.Globalization;
using Autodesk.Revit.UI;
using SelroNo.Utilities.AppDomainUtils;
using SelroNo.Utilities.ColorUtilities;
using Exists = SelroNo.Utilities.AppDomainUtils.ApplicationData.FileExistsAction;

namespace Examples
{
    /// <summary>
    /// Examples.exe 011 &lt;product&gt; &lt;sub-product&gt; &lt;file&gt; &lt;h&gt; &lt;s&gt; &lt;l&gt;: the session's data folder,
    /// an XML file in it, the host's library paths and a colour from HSL.
    /// </summary>
    public static class Example011
    {
        public class Note { public string File; public double H, S, L; }

        public static void Run(string[] inputs)
        {
            string file = inputs[2];
            // Arguments from the fourth onward are H, S and L in invariant-culture form. With
            // fewer than six arguments, the indexing of hsl below throws.
            double[] hsl = inputs.Skip(3).Select(v => double.Parse(v, CultureInfo.InvariantCulture)).ToArray();

            ConfigAppDomain.InitAppDomain("en", inputs[0], inputs[1], "");
            string folder = ApplicationData.GetApplicationDataAndToolFolder();
            Console.WriteLine($"data folder: {folder}");

            var note = new Note { File = file, H = hsl[0], S = hsl[1], L = hsl[2] };
            ApplicationData.SerializeXml(note, file);
            var back = (Note)ApplicationData.DeserializeXml(typeof(Note), file);
            Console.WriteLine($"written and read back: File={back.File} H={back.H} S={back.S} L={back.L}");
            foreach (var action in new[] { Exists.None, Exists.Delete, Exists.DeleteOrAddIndex, Exists.AddIndex })
            {
                // The file is written again before every call so that each action meets an
                // existing file. The kept or deleted check that follows then shows whether that
                // action removed it.
                ApplicationData.SerializeXml(note, file);
                string path = ApplicationData.GetFileName(file, action);
                string state = File.Exists(ApplicationData.GetFilePath(file)) ? "kept" : "deleted";
                Console.WriteLine($"GetFileName with {action}: {path} (written file {state})");
            }

            Console.WriteLine($"data folder writable: {ApplicationData.CheckWritePermissionsInApplicationDataFolder()}");

            // A fresh host starts with no library paths, so the first printout holds only the
            // entry added here.
            var host = new UIControlledApplication();
            ApplicationData.SetLibraryPaths(host, "Example Library", folder);
            Console.WriteLine("host library paths after SetLibraryPaths: " + Paths(host));
            ApplicationData.RemoveFromLibraryPath(host, "Example Library");
            Console.WriteLine("host library paths after RemoveFromLibraryPath: " + Paths(host));

            // The colour's H, S and L are printed to three decimals next to the RGB values, so the
            // output shows how far the round trip moved the input.
            var color = ColorRGB.FromHSL(hsl[0], hsl[1], hsl[2]);
            Console.WriteLine($"FromHSL({hsl[0]}, {hsl[1]}, {hsl[2]}) = RGB({color.R}, {color.G}, {color.B}); back: H={color.H:0.###} S={color.S:0.###} L={color.L:0.###}");

            ConfigAppDomain.SetDesiredLanguage("");
            Console.WriteLine($"SetDesiredLanguage(\"\") -> desired language: {ConfigAppDomain.GetDesiredLanguage()}");
        }

        /// <summary>
        /// Joins the host's library paths as "key = value" pairs separated by semicolons, or gives
        /// "(none)" when the host has no paths.
        /// </summary>
        private static string Paths(UIControlledApplication host)
        {
            var paths = host.ControlledApplication.GetLibraryPaths();
            return paths.Count == 0 ? "(none)" : string.Join("; ", paths.Select(p => $"{p.Key} = {p.Value}"));
        }
    }
}
