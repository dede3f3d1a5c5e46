/*
 * Stores string settings as named data slots on the current AppDomain, so a value set by any code
 * running in that domain can be read by any other code there. GetValue returns the caller's
 * default when a slot is unset, holds null, or the read throws. The setters swallow failures, so
 * they never interrupt the caller. InitAppDomain stores the localization, help URL, product folder
 * and sub-product folder values that ApplicationData later reads to build its paths. The Is...
 * predicates make exact, case-sensitive comparisons of those sub-product values.
 */
using Ac.Products;
using SelroNo.ProgressBar;
using SelroNo.Utilities.WebUtils;

namespace SelroNo.Utilities.AppDomainUtils
{
    public class ConfigAppDomain
    {
        /// <summary>
        /// Key of the AppDomain slot that holds the two-letter language code. Set and read through
        /// SetDesiredLanguage and GetDesiredLanguage.
        /// </summary>
        public static string DesiredLanguageDomainKey = "SmartDockDesiredLanguage";

        public static string GetComponentLibaryPathToMetricOrImperial()
        {
            // Reads the LibraryPathFull key; an unset slot gives an empty string.
            return GetValue("PelreLiaRevitBidExtentionsF50.LibraryPathFull", "").ToString();
        }

        public static void SetComponentLibaryPath(string path)
        {
            try
            {
                SetValue("PelreLiaRevitBidExtentionsF50.LibraryPath", path);
            }
            catch
            {

            }
        }

        public static string GetComponentLibaryPath()
        {
            return GetValue("PelreLiaRevitBidExtentionsF50.LibraryPath", "").ToString();
        }

        public static void SetComponentLibaryPathDomain(string path)
        {
            try
            {
                SetValue("SelroNo.Domain.LibraryPath", path);
            }
            catch
            {

            }
        }

        public static string GetComponentLibaryPathDomain()
        {
            try
            {
                return GetValue("SelroNo.Domain.LibraryPath", "").ToString();
            }
            catch
            {

            }

            return "";
        }

        public static string GetComponentDataFolderPathDomain()
        {
            try
            {
                // An unset slot gives an empty string, and the catch gives the same result for a
                // failed read.
                return GetValue("Ac.Domain.DataFolderPath", "").ToString();
            }
            catch
            {

            }

            return "";
        }

        /// <summary>
        /// Key of the slot read by GetPanelNameBySmartDock.
        /// </summary>
        public static string SmartDockVendorPanelNameDomainKey = "SmartDockVendorPanelName";

        public static void SetValue(string code, string value)
        {
            try
            {
                // Storing null is allowed. GetData then returns null, and GetValue falls back to
                // its default, so null works like clearing the setting.
                AppDomain.CurrentDomain.SetData(code, value);
            }
            catch
            {

            }

        }

        /// <summary>
        /// metoda koqto yzima setnatiq paramtyr ot domain-a na revit-a
        /// </summary>
        /// <param name="code">parametyr</param>
        /// <param name="defaulValue">stoinost</param>
        /// <returns></returns>
        public static string GetValue(string code, string defaulValue)
        {
            try
            {
                // Any object found in the slot is turned into text with ToString, so values stored
                // there through other means still read as strings.
                var vO = AppDomain.CurrentDomain.GetData(code);
                if (vO != null)
                {
                    return vO.ToString();
                }

                return defaulValue;
            }
            catch
            {

            }

            return defaulValue;
        }

        public static bool IsSmartDocumentation()
        {
            // Either the main sub-product key or the CLT sub-product key holding exactly
            // "DOCUMENTATION" counts. An unset key reads as "" and never matches.
            if (GetValue("ApplicationData_SubProductF50", "") == "DOCUMENTATION")
            {
                return true;
            }

            if (GetValue("ApplicationData_SubProductF50CLT", "") == "DOCUMENTATION")
            {
                return true;
            }

            return false;
        }

        public static bool IsWoodFramingClt()
        {
            // Only the main sub-product key is checked, against "CLT" and "OAK".
            // ApplicationData.GetFileName uses the combined check below to switch to the
            // StaticFolder sub-product.
            if (GetValue("ApplicationData_SubProductF50", "") == "CLT" || 
                GetValue("ApplicationData_SubProductF50", "") == "OAK"
                )
            {
                return true;
            }
            return false;
        }

        public static bool IsWoodFramingCltOrSmartDocumentation()
        {
            if (IsWoodFramingClt())
                return true;
            if (IsSmartDocumentation())
                return true;
            return false;
        }

        public static void InitAppDomain(string LocalizationLanguage, string ApplicationData_ProductF50, string ApplicationData_SubProductF50, string HelpURL)
        {
            try
            {
                SetValue("PelreLiaRevitBidExtentionsF50.LocalizationLanguage", LocalizationLanguage);

                //for download help in error archive

                SetValue("PelreLiaRevitBidExtentionsF50.HelpURL", HelpURL);
                // These two values are the stored product and sub-product folders that every
                // ApplicationData path method reads instead of its resource default.
                SetValue("ApplicationData_ProductF50", ApplicationData_ProductF50);
                SetValue("ApplicationData_SubProductF50", ApplicationData_SubProductF50);

                // If this call throws, the catch below skips the ActiveFunction reset. The values
                // set before it stay stored.
                Progress.HideCancelButton();

                // The active function is reset to an empty string on every initialization.
                SetValue("PelreLiaRevitBidExtentionsF50.ActiveFunction", "");
            }
            catch (Exception)
            {
            }

        }

        public static void InitAppDomain(string LocalizationLanguage, string ApplicationData_ProductF50, string ApplicationData_SubProductF50, string HelpURL, string ComponentDisplayName)
        {
            InitAppDomain(LocalizationLanguage, ApplicationData_ProductF50, ApplicationData_SubProductF50, HelpURL);
            // The display name is set after the base initialization, and is stored even if that
            // initialization swallowed an error.
            SetComponentDisplayName(ComponentDisplayName);
        }

        public static void SetComponentDisplayName(string ComponentDisplayName)
        {
            SetValue("PelreLiaRevitBidExtentionsF50.ComponentDisplayName", ComponentDisplayName);
        }

        public static void SetComponentName(string componentName)
        {
            SetValue("PelreLiaRevitBidExtentionsF50.ComponentName", componentName);
        }

        public static string GetComponentDisplayName()
        {
            return GetValue("PelreLiaRevitBidExtentionsF50.ComponentDisplayName", "").ToString();
        }

        public static void SetActiveFunction(string value)
        {
            SetValue("PelreLiaRevitBidExtentionsF50.ActiveFunction", value);
        }

        public static string GetActiveFunction()
        {
            return GetValue("PelreLiaRevitBidExtentionsF50.ActiveFunction", "").ToString();
        }

        public static string GetComponentName()
        {
            // Unlike most getters here, an unset component name falls back to a non-empty default.
            return GetValue("PelreLiaRevitBidExtentionsF50.ComponentName", "tools4revit").ToString();
        }

        public static void SetDisplayVersion(string displayVersion)
        {
            SetValue("PelreLiaRevitBidExtentionsF50.DisplayVersion", displayVersion);
        }

        public static string GetDisplayVersion()
        {
            return GetValue("PelreLiaRevitBidExtentionsF50.DisplayVersion", "").ToString();
        }

        public static void SetComponentProgramDataForlder(string programDataForlder)
        {
            SetValue("PelreLiaRevitBidExtentionsF50.ProgramDataForlder", programDataForlder);
        }

        public static string GetComponentProgramDataForlder()
        {
            return GetValue("PelreLiaRevitBidExtentionsF50.ProgramDataForlder", "").ToString();
        }

        public static void ShowHelp()
        {
            try
            {
                var hlpURL = GetHelpUrl();
                if (hlpURL != null)
                {
                    HttpLinkLauncher.OpenLink(hlpURL);
                }
            }
            catch (Exception e)
            {
            }
        }

        public static string GetHelpUrl(string defaultValue = "")
        {
            return GetValue("PelreLiaRevitBidExtentionsF50.HelpURL", defaultValue);
        }

        public static void SetComponentLibraryUnitType(string unitType)
        {
            try
            {
                SetValue("Ac.RevitTRME.Extentions.LibraryUnitType", unitType);
            }
            catch
            {

            }
        }

        public static string GetComponentLibraryUnitType()
        {
            try
            {
                return GetValue("Ac.RevitTRME.Extentions.LibraryUnitType", "");
            }
            catch
            {

            }

            return "";
        }

        public static string GetHelpAdress(Component component)
        {
            try
            {
                // The help address is read from a slot whose key is the component's AppGuid value
                // followed by "HelpUrl". For example, AppGuid "X" reads the slot "XHelpUrl".
                var appGuidParam = component.Parameters.Find(x => x.Key == "AppGuid");

                if (appGuidParam != null && !string.IsNullOrWhiteSpace(appGuidParam.Value))
                {
                    var key = appGuidParam.Value;
                    var subGuid = GetValue(key + "HelpUrl", "");

                    if (!string.IsNullOrWhiteSpace(subGuid))
                        return subGuid;
                }
            }
            catch
            {

            }

            // An empty string is returned when the AppGuid parameter is missing or blank, when the
            // slot is empty, or when anything throws, including a null component.
            return string.Empty;
        }

        public static void SetDesiredLanguage(string twoLetterIsoLanguage)
        {
            if (string.IsNullOrWhiteSpace(twoLetterIsoLanguage))
            {
                // A null, empty or whitespace code is stored as "en", so the slot never holds a
                // blank language.
                twoLetterIsoLanguage = "en";
            }

            SetValue(DesiredLanguageDomainKey, twoLetterIsoLanguage);
        }

        public static string GetDesiredLanguage(string defaultValue = "en")
        {
            return GetValue(DesiredLanguageDomainKey, defaultValue);
        }

        public static string SmartDockVendorDomainKey = "SmartDockVendorDomainValue";

        public static string GetDockVendorDomainValue(string defaultValue)
        {
            return GetValue(SmartDockVendorDomainKey, defaultValue);
        }

        public static string GetPanelNameBySmartDock()
        {
            // An unset panel name falls back to "TOOLS 4 BIM".
            return GetValue(SmartDockVendorPanelNameDomainKey, "TOOLS 4 BIM");
        }
    }
}
