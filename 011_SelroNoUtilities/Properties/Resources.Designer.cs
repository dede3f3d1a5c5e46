using System.Resources;

namespace SelroNo.Utilities.Properties
{
    /// <summary>
    /// Strongly typed access to Properties/Resources.resx (written by hand): the default product
    /// and sub-product folder names under the user's AppData.
    /// </summary>
    internal class Resources
    {
        private static readonly ResourceManager resourceManager = new ResourceManager("SelroNo.Utilities.Properties.Resources", typeof(Resources).Assembly);

        internal static string ApplicationData_ProductF50 => resourceManager.GetString("ApplicationData_ProductF50");

        internal static string ApplicationData_SubProductF50 => resourceManager.GetString("ApplicationData_SubProductF50");
    }
}
