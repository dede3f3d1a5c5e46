/*
 * Tests the application data file helpers, the ConfigAppDomain settings and ColorRGB conversions.
 * ApplicationData resolves paths from AppDomain data slots: the product root held in
 * ApplicationData_ProductF50, joined with the sub-product folder held in
 * ApplicationData_SubProductF50 or replaced by the static or HACK folders. The constructor points
 * the root at a fresh temp folder and the sub-product at "Sub". Dispose clears every slot listed
 * in Keys and deletes that folder, so settings a test changes do not reach the next one.
 */
using System.Drawing;
using Ac.Products;
using Autodesk.Revit.UI;
using SelroNo.ProgressBar;
using SelroNo.Utilities.AppDomainUtils;
using SelroNo.Utilities.ColorUtilities;
using Xunit;
using Exists = SelroNo.Utilities.AppDomainUtils.ApplicationData.FileExistsAction;

namespace Program.Tests
{
    /// <summary>The session's product folder is a temp folder of each test's own.</summary>
    public class UtilitiesTests : IDisposable
    {
        public class Item { public string Name; public int Count; }

        /// <summary>
        /// These are the AppDomain data slots the tests set. Dispose resets each one to null, so
        /// values such as the HACK folder or the CLT sub-product do not carry over.
        /// </summary>
        private static readonly string[] Keys = { "ApplicationData_ProductF50", "ApplicationData_SubProductF50", "ApplicationData_SubProductF50_HACK",
            "ApplicationData_SubProductF50StaticFolder", "PelreLiaRevitBidExtentionsF50.HelpURL", "PelreLiaRevitBidExtentionsF50.ActiveFunction",
            "PelreLiaRevitBidExtentionsF50.LocalizationLanguage", "SmartDockDesiredLanguage", "G1HelpUrl" };
        /// <summary>
        /// The GUID in the folder name gives each test instance a folder of its own.
        /// </summary>
        private readonly string _root = Path.Combine(Path.GetTempPath(), "SelroNoUtilitiesTests-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// This is the session data folder: the product root joined with the sub-product "Sub" set
        /// in the constructor.
        /// </summary>
        private string Data => Path.Combine(_root, "Sub");

        public UtilitiesTests()
        {
            Directory.CreateDirectory(_root);
            ConfigAppDomain.SetValue("ApplicationData_ProductF50", _root);
            ConfigAppDomain.SetValue("ApplicationData_SubProductF50", "Sub");
        }

        public void Dispose()
        {
            foreach (var key in Keys)
                AppDomain.CurrentDomain.SetData(key, null);
            if (Directory.Exists(_root))
                Directory.Delete(_root, true);
        }

        /// <summary>
        /// Turns backslashes into the platform separator, so that paths the helpers return compare
        /// with expected paths built by Path.Combine.
        /// </summary>
        private static string N(string path) => path.Replace('\\', Path.DirectorySeparatorChar);

        [Fact]
        public void GetFileName_ExistingFile_EachExistsAction()
        {
            // Exists.None returns the plain path even when the file exists. AddIndex puts 1 before
            // the extension (a1.xml) and keeps the file. DeleteOrAddIndex, and the bool overload
            // with true, delete the existing file and return its path.
            var path = ApplicationData.GetFileName("a.xml", Exists.None);
            Assert.Equal(Path.Combine(Data, "a.xml"), N(path));
            File.WriteAllText(path, "x");

            Assert.Equal(path, ApplicationData.GetFileName("a.xml", Exists.None));
            Assert.Equal(Path.Combine(Data, "a1.xml"), ApplicationData.GetFileName("a.xml", Exists.AddIndex));
            Assert.True(File.Exists(path));
            Assert.Equal(path, ApplicationData.GetFileName("a.xml", Exists.DeleteOrAddIndex));
            Assert.False(File.Exists(path));
            File.WriteAllText(path, "x");
            Assert.Equal(path, ApplicationData.GetFileName("a.xml", true));
            Assert.False(File.Exists(path));
        }

        [Fact]
        public void GetFileName_PreparesName_MakesSubFolders_HackAndCltChooseTheSubProduct()
        {
            // A backslashed relative name becomes nested folders, which are created along the way,
            // and the ? is replaced by _, so b?.xml gives b_.xml.
            Assert.Equal(Path.Combine(Data, "x", "y", "b_.xml"), N(ApplicationData.GetFileName("x\\y\\b?.xml", false)));
            Assert.True(Directory.Exists(Path.Combine(Data, "x", "y")));

            // With the sub-product "CLT", the static folder replaces it. A HACK value overrides
            // both, also for GetApplicationDataAndToolFolder.
            ConfigAppDomain.SetValue("ApplicationData_SubProductF50", "CLT");
            ConfigAppDomain.SetValue("ApplicationData_SubProductF50StaticFolder", "Static");
            Assert.Equal(Path.Combine(_root, "Static", "c.xml"), N(ApplicationData.GetFileName("c.xml", false)));
            ConfigAppDomain.SetValue("ApplicationData_SubProductF50_HACK", "Hack");
            Assert.Equal(Path.Combine(_root, "Hack", "c.xml"), N(ApplicationData.GetFileName("c.xml", false)));
            Assert.Equal(Path.Combine(_root, "Hack"), ApplicationData.GetApplicationDataAndToolFolder());

            // With the product slot cleared, the tool folder name is expected to fall back to a
            // fixed name.
            AppDomain.CurrentDomain.SetData("ApplicationData_ProductF50", null);
            Assert.Equal("SelroNo", ApplicationData.GetToolNameFolderName());
        }

        [Fact]
        public void FileNames_InToolsFolder_InGivenFolder_InUserLocal()
        {
            // GetFileNameInToolsFolder uses the product root without the sub-product folder.
            Assert.Equal(Path.Combine(_root, "t.txt"), N(ApplicationData.GetFileNameInToolsFolder("t.txt", false)));
            var folder = Path.Combine(_root, "given");
            var inFolder = ApplicationData.GetFileNameInFolder("g.txt", folder, Exists.AddIndex);
            File.WriteAllText(inFolder, "x");
            // g.txt now exists, so AddIndex yields g1.txt in the given folder.
            Assert.Equal(Path.Combine(folder, "g1.txt"), ApplicationData.GetFileNameInFolder("g.txt", folder, Exists.AddIndex));
            File.WriteAllText(ApplicationData.GetFileNameInFolder("s\\g.txt", folder, Exists.None), "x");
            Assert.True(File.Exists(Path.Combine(folder, "s", "g.txt")));

            // GetFileNameInUserLocal takes the folder first and the name second. With AddIndex it
            // is expected to return the existing g.txt path itself, and Exists.Delete then removes
            // that file.
            var local = ApplicationData.GetFileNameInUserLocal(folder, "g.txt", Exists.AddIndex);
            Assert.Equal(N(inFolder), local);
            ApplicationData.GetFileNameInUserLocal(folder, "g.txt", Exists.Delete);
            Assert.False(File.Exists(local));
        }

        [Fact]
        public void XmlStorage_ByName_ByPath_Rename_Copy_Delete()
        {
            // Serializing and deserializing by name resolve inside the data folder, and a file
            // that does not exist gives null rather than an exception.
            ApplicationData.SerializeXml(new Item { Name = "one", Count = 2 }, "i.xml");
            var back = (Item)ApplicationData.DeserializeXml(typeof(Item), "i.xml");
            Assert.Equal(("one", 2), (back.Name, back.Count));
            Assert.Null(ApplicationData.DeserializeXml(typeof(Item), "missing.xml"));

            var path = ApplicationData.GetFilePath("i.xml");
            // Here an Item file is read as ColorRGB. With useCanDeserializeToCheck the mismatch
            // returns null; without it the call throws InvalidOperationException.
            Assert.Null(ApplicationData.DeserializeXmlFromPath(typeof(ColorRGB), path, useCanDeserializeToCheck: true));
            Assert.Throws<InvalidOperationException>(() => ApplicationData.DeserializeXmlFromPath(typeof(ColorRGB), path));

            ApplicationData.RenameFile("i.xml", "j.xml");
            Assert.False(File.Exists(path));
            // Renaming a file that does not exist is expected to change nothing and leave j.xml in
            // place.
            ApplicationData.RenameFile("missing.xml", "j.xml");
            Assert.True(File.Exists(ApplicationData.GetFilePath("j.xml")));
            // The copy lands in the data folder under the new name, and the returned path points
            // to it.
            var copy = ApplicationData.CopyFile2IsolatedStorage(ApplicationData.GetFilePath("j.xml"), "k.xml");
            Assert.Equal("one", ((Item)ApplicationData.DeserializeXmlFromPath(typeof(Item), copy)).Name);
            ApplicationData.DeleteFile("k.xml");
            Assert.False(File.Exists(copy));
        }

        [Fact]
        public void SerializeXmlWithPreservedDates_KeepsTheLastWriteTime()
        {
            var path = ApplicationData.GetFilePath("d.xml");
            ApplicationData.SerializeXmlWithPath(new Item { Count = 1 }, path);
            // A fixed timestamp is set on the file so it can be compared after the file is
            // rewritten.
            var date = new DateTime(2020, 1, 2, 3, 4, 5);
            File.SetLastWriteTime(path, date);

            // The content is rewritten with Count 7, the earlier last write time is put back, and
            // no .tmp file is left behind.
            ApplicationData.SerializeXmlWithPreservedDates(new Item { Count = 7 }, path);

            Assert.Equal(7, ((Item)ApplicationData.DeserializeXmlFromPath(typeof(Item), path)).Count);
            Assert.Equal(date, File.GetLastWriteTime(path));
            Assert.False(File.Exists(path + ".tmp"));
        }

        [Fact]
        public void CheckWritePermissions_SessionDataFolder_AndMissingFolder()
        {
            Directory.CreateDirectory(Data);
            // The permission probe writes into the data folder and is expected to leave no file
            // there. A folder that does not exist also answers true.
            Assert.True(ApplicationData.CheckWritePermissionsInApplicationDataFolder());
            Assert.Empty(Directory.GetFiles(Data));
            Assert.True(ApplicationData.CheckWritePermissionsInApplicationDataFolder(Path.Combine(_root, "none")));
        }

        [Fact]
        public void LibraryPaths_SetReplacesOldEntries_RemoveClearsThem()
        {
            var app = new UIControlledApplication();
            // The test starts with three library entries. Setting Lib is expected to remove both
            // Lib and T4R Lib, add the new path under T4B Lib, and keep Other.
            app.ControlledApplication.SetLibraryPaths(new Dictionary<string, string> { ["Lib"] = "a", ["T4R Lib"] = "b", ["Other"] = "c" });

            ApplicationData.SetLibraryPaths(app, "Lib", "/lib");
            Assert.Equal(new Dictionary<string, string> { ["Other"] = "c", ["T4B Lib"] = "/lib" }, app.ControlledApplication.GetLibraryPaths());

            // Removing Lib clears the T4B Lib entry and leaves only Other.
            ApplicationData.RemoveFromLibraryPath(app, "Lib");
            Assert.Equal(new[] { "Other" }, app.ControlledApplication.GetLibraryPaths().Keys);
        }

        [Fact]
        public void ConfigAppDomain_InitDefaultsLanguageProductKindsHelpAddress()
        {
            // GetValue returns the given default for a slot that is not set.
            Assert.Equal("none", ConfigAppDomain.GetValue("PelreLiaRevitBidExtentionsF50.HelpURL", "none"));
            ConfigAppDomain.SetActiveFunction("f");
            // InitAppDomain takes the language, product root, sub-product and help address. It is
            // expected to clear the active function set just before and to hide the progress
            // cancel button.
            ConfigAppDomain.InitAppDomain("de", _root, "DOCUMENTATION", "http://help");
            Assert.Equal(("http://help", "", false), (ConfigAppDomain.GetHelpUrl(), ConfigAppDomain.GetActiveFunction(), Progress.CancelButtonVisible));
            Assert.True(ConfigAppDomain.IsWoodFramingCltOrSmartDocumentation());
            // The sub-product DOCUMENTATION made the check true, while the lowercase "clt" makes
            // it false.
            ConfigAppDomain.SetValue("ApplicationData_SubProductF50", "clt");
            Assert.False(ConfigAppDomain.IsWoodFramingCltOrSmartDocumentation());

            // A blank desired language falls back to "en" whatever default is passed.
            ConfigAppDomain.SetDesiredLanguage(" ");
            Assert.Equal("en", ConfigAppDomain.GetDesiredLanguage("x"));

            var component = new Component();
            // A component without an AppGuid parameter gives an empty help address. With AppGuid
            // "G1", the address is read from the slot named G1HelpUrl.
            Assert.Equal("", ConfigAppDomain.GetHelpAdress(component));
            component.Parameters.Add(new ComponentParameter("AppGuid", "G1"));
            ConfigAppDomain.SetValue("G1HelpUrl", "http://g1");
            Assert.Equal("http://g1", ConfigAppDomain.GetHelpAdress(component));
        }

        [Fact]
        public void ColorRGB_FromHSL_AndBack()
        {
            // Hue 2/3 is blue. By the usual HSL formula, S 0.5 and L 0.25 give q = L(1+S) = 0.375
            // and p = 2L − q = 0.125. Scaled by 255 these are about 96 and 32, so blue gets 96,
            // red and green get 32, and alpha defaults to 255.
            var c = ColorRGB.FromHSL(2 / 3.0, 0.5, 0.25);
            Assert.Equal((32, 32, 96, 255), ((int)c.R, (int)c.G, (int)c.B, (int)c.A));
            // Converting back is expected to recover H, S and L to two decimals.
            Assert.Equal(2 / 3.0, c.H, 2);
            Assert.Equal(0.5, c.S, 2);
            Assert.Equal(0.25, c.L, 2);
            // The implicit conversions to and from System.Drawing.Color keep all four ARGB
            // components.
            Color color = c;
            Assert.Equal(Color.FromArgb(255, 32, 32, 96), color);
            Assert.Equal(color, (Color)(ColorRGB)color);
        }

        [Fact]
        public void ColorRGB_AlphaCapped_HueOneIsRed_BlackStaysBlack()
        {
            // An alpha above 1 is capped at 255, and 0.5 gives 128 (0.5 × 255 = 127.5, rounded
            // up).
            Assert.Equal(255, ColorRGB.FromHSLA(0, 1, 0.5, 2).A);
            Assert.Equal(128, ColorRGB.FromHSLA(0, 1, 0.5, 0.5).A);
            // Hue 1.0 wraps round to the same pure red as hue 0.
            var red = ColorRGB.FromHSL(1.0, 1, 0.5);
            Assert.Equal((255, 0, 0), ((int)red.R, (int)red.G, (int)red.B));
            // Lightness 0 gives black whatever the hue and saturation, so green is 0.
            Assert.Equal(0, ColorRGB.FromHSL(0.3, 1, 0).G);
        }
    }
}
