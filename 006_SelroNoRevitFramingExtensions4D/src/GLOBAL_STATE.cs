using Autodesk.Revit.DB.Structure;
using SelroNo.Revit.FramingExtensions4D.Classes.Utils;

namespace SelroNo.Revit.FramingExtensions4D
{
    /// <summary>
    /// The host a framing tool works on: walls (the wood framing tool), floors or roofs.
    /// </summary>
    public enum FRAME_HOST_TYPE
    {
        WOOD,
        FLOOR,
        ROOF
    }

    /// <summary>
    /// The framing mode the program runs in, set by the program at start.
    /// </summary>
    public static class GLOBAL_STATE
    {
        public static FRAME_HOST_TYPE FRAME_HOST_TYPE { get; set; } = FRAME_HOST_TYPE.WOOD;

        /// <summary>The material the running tool frames with: wood, steel or concrete.</summary>
        public static StructuralMaterialType TOOL_MATERIAL { get; set; } = StructuralMaterialType.Wood;

        public static bool IsSteelTool() => TOOL_MATERIAL == StructuralMaterialType.Steel;

        public static bool IsConcreteTool() => TOOL_MATERIAL == StructuralMaterialType.Concrete;

        public static bool IsRoof() => FRAME_HOST_TYPE == FRAME_HOST_TYPE.ROOF;

        /// <summary>The caption of the host the tool works on.</summary>
        public static string GetFrameHostString() => FRAME_HOST_TYPE switch
        {
            FRAME_HOST_TYPE.FLOOR => FramingLocalizationUtils.GetString("enumFrameHostTypeFloor", "Floor"),
            FRAME_HOST_TYPE.ROOF => FramingLocalizationUtils.GetString("enumFrameHostTypeRoof", "Roof"),
            _ => FramingLocalizationUtils.GetString("enumFrameHostTypeWall", "Wall")
        };
    }
}
