namespace SelroNo.BimCore.Enums
{
    /// <summary>
    /// Where a parameter entry's value comes from: a model parameter, or a field the program computes.
    /// </summary>
    public enum ParameterSource
    {
        Parameter,
        Field
    }
}
