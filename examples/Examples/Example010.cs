/*
 * Prints the default value of LoggingType, which shows as 0 if no member has that value. It then
 * prints each value with the text of its single Description attribute, read by reflection from the
 * field named after the value.
 */
using System.ComponentModel;
using SelroNo.LoggingUtility.Enums;

namespace Examples
{
    /// <summary>Examples.exe 010: each log level with the label it writes into the log.</summary>
    public static class Example010
    {
        public static void Run(string[] inputs)
        {
            Console.WriteLine($"unset level: {default(LoggingType)}");
            foreach (LoggingType level in Enum.GetValues(typeof(LoggingType)))
            {
                var label = typeof(LoggingType).GetField(level.ToString())
                    .GetCustomAttributes(typeof(DescriptionAttribute), false).Cast<DescriptionAttribute>().Single().Description;
                Console.WriteLine($"{level}: {label}");
            }
        }
    }
}
