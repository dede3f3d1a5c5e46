namespace SelroNo.Revit.FramingExtensions4D.Classes.DataClasses
{
    /// <summary>
    /// The host a frame is built in; the names also name the tree icon folders.
    /// </summary>
    public enum FrameHostType
    {
        WallFrame,
        FloorFrame,
        RoofFrame
    }
}
