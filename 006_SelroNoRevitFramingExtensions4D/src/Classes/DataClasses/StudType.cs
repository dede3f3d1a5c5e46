/*
 * Roles of framing members; StudTypeUtilities builds caption codes from these names, so renaming a
 * value changes the codes it looks up.
 */
namespace SelroNo.Revit.FramingExtensions4D.Classes.DataClasses
{
    /// <summary>
    /// The role of a framing member.
    /// </summary>
    public enum StudType
    {
        /// <summary>
        /// Value 0, so an unset StudType reads as INVALID.
        /// </summary>
        INVALID,
        TopStud,
        BottomStud,
        HeaderStud,
        KingStud,
        SillStud,
        TrimmerStud,
        TopTrimmerStud,
        BottomCripleStud,
        TopCrippleStud,
        BottomTrimmerStud,
        TopSupportHeaderStud,
        NoggingStud,
        VerticalStud,
        WallEndFEnd
    }
}
