/*
 * Holds a framing configuration's identity (name, identifier string and configuration type) and
 * its structural material, so it can be stored as XML and shown in lists, with a subclass that
 * also carries a wall thickness kept out of XML. DisplayName falls back to the stored name when no
 * separate display name is set. GetNone builds a placeholder entry whose name is the description
 * of the NONE configuration type.
 */
using SelroNo.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
using SelroNo.Revit.FramingExtensions4D.Classes.Utils;
using Autodesk.Revit.DB.Structure;
using System.Xml.Serialization;

#nullable enable

namespace Ac.Revit.Framing4D.UI.ViewModels
{
    public class FrameConfigurationBase
    {
        private string _name;
        [XmlIgnore]
        public string DisplayName
        {
            // A null or whitespace-only display name counts as unset: with _name "A" and
            // _displayName " ", the getter returns "A". The property is XmlIgnore and its field is
            // private, so only Name survives an XML round trip.
            get => string.IsNullOrWhiteSpace(_displayName) ? _name : _displayName; 
            set => _displayName = value;
        }
                
        private string _displayName;
        private string _guid;
        private Config.ConfigurationType _ct;

        public Config.ConfigurationType Ct { get => _ct; set => _ct = value; }
        public string Name { get => _name; set => _name = value; }
        public string Guid { get => _guid; set => _guid = value; }

        /// <summary>
        /// Gets or sets the structural material type.
        /// </summary>
        public StructuralMaterialType StrMaterialType = StructuralMaterialType.Wood;

        /// <summary>
        /// Initializes a new instance of the <see cref="FrameConfigurationBase"/> class.
        /// </summary>
        public FrameConfigurationBase() { }
        /// <summary>
        /// The integer material code is cast straight to the Revit enum, so a number outside the
        /// enum's named members is still stored as that number. A null displayName leaves
        /// DisplayName reading the name.
        /// </summary>
        public FrameConfigurationBase(string name, string guid, Config.ConfigurationType configurationType,
            int structuralMaterialType, string? displayName = null)
        {
            _name = name;
            _guid = guid;
            Ct = configurationType;
            try
            {
                StrMaterialType = (StructuralMaterialType)structuralMaterialType;
            }
            catch { }
            _displayName = displayName;
        }

        /// <summary>
        /// Represents a none framing configuration.
        /// </summary>
        public static FrameConfigurationBase GetNone()
        {
            // The identifier "-1" and the NONE type mark this entry, and its name is whatever
            // GetNoneString returns.
            return new FrameConfigurationBase(GetNoneString(), "-1", Config.ConfigurationType.NONE, 0);
        }

        public static string GetNoneString()
        {
            return EnumHellper.GetDescription(Config.ConfigurationType.NONE);
        }
    }

    public class FrameConfigurationBaseSmartWalls : FrameConfigurationBase
    {
        /// <summary>
        /// Excluded from XML, so a deserialized instance keeps -1 until code sets it. The
        /// five-argument constructor stores the given thickness.
        /// </summary>
        [XmlIgnore]
        public double ThicknessApi = -1;

        public FrameConfigurationBaseSmartWalls() { }
        public FrameConfigurationBaseSmartWalls(string name, string guid, Config.ConfigurationType configurationType, int structuralMaterialType, double thicknessApi)
            : base(name, guid, configurationType, structuralMaterialType)
        {
            ThicknessApi = thicknessApi;
        }
    }
}
