using System.ComponentModel;

namespace SelroNo.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig
{
    public static class Config
    {
        /// <summary>
        /// The kind of framing a configuration describes.
        /// </summary>
        public enum ConfigurationType
        {
            [Description("<None>")]
            NONE,
            Wood,
            WoodLog,
            Siding,
            VerticalSiding,
            Batting
        }
    }
}
