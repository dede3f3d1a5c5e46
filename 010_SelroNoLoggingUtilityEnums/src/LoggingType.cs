/*
 * Logging categories, each carrying a display label in its Description attribute.
 */
using System.ComponentModel;

namespace SelroNo.LoggingUtility.Enums;

public enum LoggingType
{
    /// <summary>
    /// Zero value, so an unset LoggingType reads as Empty.
    /// </summary>
    [Description("EMPTY")] Empty = default,
    [Description("DEBUG")] Debug,
    [Description("ERROR")] Error,
    [Description("SOFT ERROR")] SoftError,
    [Description("HARD ERROR")] HardError
}
