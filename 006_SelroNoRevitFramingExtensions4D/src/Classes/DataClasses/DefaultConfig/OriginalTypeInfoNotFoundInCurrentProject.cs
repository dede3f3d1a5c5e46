/*
 * Captures a type's name, family name, UID, width and depth from a CommonTypeInfoBase, a
 * SerializedType or raw values, and later tests whether another type has the same identity.
 */
using SelroNo.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel.Configurations.LayeredTypes;

namespace SelroNo.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig
{

    public class OriginalTypeInfoNotFoundInCurrentProject
    {
        public string TypeName { get; set; }
        /// <summary>
        /// Has no setter, so the value a constructor assigns stays fixed for the object's lifetime,
        /// unlike the other properties.
        /// </summary>
        public string TypeFamilyName { get; }
        public string TypeUID { get; set; }
        public double Width { get; set; }
        public double Depth { get; set; }

        public OriginalTypeInfoNotFoundInCurrentProject(CommonTypeInfoBase commonTypeInfo)
        {
            TypeName = commonTypeInfo.TypeName;
            TypeFamilyName = commonTypeInfo.TypeFamilyName;
            TypeUID = commonTypeInfo.TypeUID;
            Width = commonTypeInfo.Width;
            Depth = commonTypeInfo.Depth;
        }

        public OriginalTypeInfoNotFoundInCurrentProject(SerializedType commonTypeInfo)
        {
            TypeName = commonTypeInfo.TypeName;
            TypeFamilyName = commonTypeInfo.TypeFamilyName;
            TypeUID = commonTypeInfo.TypeUID;
            Width = commonTypeInfo.Width;
            Depth = commonTypeInfo.Depth;
        }

        /// <summary>
        /// The family name comes before the type name here, which is the reverse of the property
        /// order, so callers must pass arguments in this order.
        /// </summary>
        public OriginalTypeInfoNotFoundInCurrentProject(string typeFamilyName, string typeName, string typeUid, double width, double depth)
        {
            TypeFamilyName = typeFamilyName;
            TypeName = typeName;
            TypeUID = typeUid;
            Width = width;
            Depth = depth;
        }

        /// <summary>
        /// Equality uses only type name, family name and UID, so a type with the same identity but
        /// a different Width or Depth still matches. A null argument returns false.
        /// </summary>
        public bool IsEqaulTo(CommonTypeInfoBase commonTypeInfo)
        {
            return commonTypeInfo != null && (commonTypeInfo.TypeName == TypeName && commonTypeInfo.TypeFamilyName == TypeFamilyName && commonTypeInfo.TypeUID == TypeUID);
        }

        /// <summary>
        /// Applies the same identity-only rule and null handling to a SerializedType.
        /// </summary>
        public bool IsEqaulTo(SerializedType commonTypeInfo)
        {
            return commonTypeInfo is not null && (commonTypeInfo.TypeName == TypeName && commonTypeInfo.TypeFamilyName == TypeFamilyName && commonTypeInfo.TypeUID == TypeUID);
        }
    }
}
