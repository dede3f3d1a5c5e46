namespace SelroNo.Revit.FramingExtensions4D.FrameHost.HostObjAttributes
{
    /// <summary>
    /// The base of a wall or floor type's information.
    /// </summary>
    public class HostObjAttributesInfoBase
    {
        public HostObjAttributesInfoBase() { }

        // Inside this namespace the host's type must be written in full.
        public HostObjAttributesInfoBase(Autodesk.Revit.DB.HostObjAttributes type) { }
    }
}
