/*
 * Holds three fixed GUID strings that tag special entries, builds the ParamInfo objects carrying
 * them with translated captions, and lets any uid string be tested against each one.
 */
using SelroNo.BimCore.Enums;
using SelroNo.BimCore.Models.Parameters;
using SelroNo.Revit.Extentions.Utilities;
using Autodesk.Revit.DB;

namespace SelroNo.Revit.Extentions.Common.Controls.SortMarkClasses.HellperClasses
{
    public static class AdditionalCalculatedParamInfoUtils
    {
        public static string ByConfigParamGuid = "6D0E0173-3C21-4896-B996-9FB0F8EF743B";
        public static string CreateSharedParamGuid = "9F2B2CB6-2F4E-4915-B0DB-F47B31083911";
        public static string CalculatedSortMarkParamGuid = "954C61B0-1066-4FE2-89EE-4832D32C8857";
        /// <summary>
        /// Pairs the fixed uid with a caption from TranslationUtilities.GetText, so checks by uid
        /// keep working in any display language.
        /// </summary>
        public static ParamInfo ConstructByConfigurationParamInfo()
            => new ParamInfo(ByConfigParamGuid, TranslationUtilities.GetText("globalCaptionParameterByConfiguration",
                "<Select Predefined Configuration with Parameter>"));
        public static ParamInfo ConstructCreateSharedParamParamInfo()
            => new ParamInfo(CreateSharedParamGuid, TranslationUtilities.GetText(
                "globalCaptionCreateNewSharedParameterItem",
                "<Create New Shared Parameter>"));
        /// <summary>
        /// Sets read-only, integer storage and a Field source; only the Uid lets
        /// IsCalculatedSortMarkParamGuid recognise it.
        /// </summary>
        public static ParamInfo ConstructSortMarkNumberParameterData() =>
            new ParamInfo
            {
                Uid = CalculatedSortMarkParamGuid,
                Name = TranslationUtilities.GetText("globalCaptionSortMarkNumber", "Sort Mark Number"),
                Source = ParameterSource.Field,
                ParamStorageType = StorageType.Integer,
                IsReadOnly = true
            };
        /// <summary>
        /// Uses the string == operator, which is ordinal and case-sensitive, so a lowercase or
        /// brace-wrapped form of the GUID returns false; null returns false.
        /// </summary>
        public static bool IsByConfigParam(this string uid) 
            => uid == ByConfigParamGuid;
        public static bool IsCreateSharedParamGuid(this string uid) 
            => uid == CreateSharedParamGuid;
        public static bool IsCalculatedSortMarkParamGuid(this string uid) 
            => uid == CalculatedSortMarkParamGuid;
    }
}
