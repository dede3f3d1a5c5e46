/*
 * Reads each LoggingType member's Description attribute by reflection and expects the labels in
 * declaration order, with Empty as the default value.
 */
using System.ComponentModel;
using SelroNo.LoggingUtility.Enums;
using Xunit;

namespace Program.Tests
{
    public class LoggingUtilityEnumsTests
    {
        [Fact]
        public void LoggingType_EachLevelHasItsLogLabel_AndUnsetIsEmpty()
        {
            // Single throws if a member has no Description attribute or has more than one.
            string Label(LoggingType t) => ((DescriptionAttribute)typeof(LoggingType).GetField(t.ToString())
                .GetCustomAttributes(typeof(DescriptionAttribute), false).Single()).Description;

            Assert.Equal(LoggingType.Empty, default(LoggingType));
            Assert.Equal(new[] { "EMPTY", "DEBUG", "ERROR", "SOFT ERROR", "HARD ERROR" },
                Enum.GetValues(typeof(LoggingType)).Cast<LoggingType>().Select(Label));
        }
    }
}
