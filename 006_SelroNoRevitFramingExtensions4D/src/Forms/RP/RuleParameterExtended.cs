namespace SelroNo.Revit.FramingExtensions4D.Forms.RP
{
    /// <summary>
    /// One rule setting; its value may be a plain value or a collection of nested parameters.
    /// </summary>
    public class RuleParameterExtended
    {
        public object ValueObject { get; set; }
    }
}
