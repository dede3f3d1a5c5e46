namespace SelroNo.Revit.FramingExtensions4D.FrameHost.HostObjAttributes
{
    /// <summary>
    /// A wall or floor type, kept by its name.
    /// </summary>
    public class HostObjAttributesInfoBase
    {
        public string Name { get; set; }

        public HostObjAttributesInfoBase() { }

        // Inside this namespace the host's type must be written in full.
        public HostObjAttributesInfoBase(Autodesk.Revit.DB.HostObjAttributes type)
        {
            Name = type.Name;
        }
    }
}
