using Autodesk.Revit.DB;
using SelroNo.BimCore.Enums;

namespace SelroNo.BimCore.Models.Parameters
{
    /// <summary>
    /// A parameter entry offered in parameter lists: its uid, caption, source and storage.
    /// </summary>
    public class ParamInfo
    {
        public ParamInfo() { }

        public ParamInfo(string uid, string name)
        {
            Uid = uid;
            Name = name;
        }

        public string Uid { get; set; }
        public string Name { get; set; }
        public ParameterSource Source { get; set; }
        public StorageType ParamStorageType { get; set; }
        public bool IsReadOnly { get; set; }
    }
}
