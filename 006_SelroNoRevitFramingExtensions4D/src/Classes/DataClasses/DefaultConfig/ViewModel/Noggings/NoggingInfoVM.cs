using SelroNo.Revit.FramingExtensions4D.Forms.RP;

namespace SelroNo.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Noggings
{
    /// <summary>
    /// One nogging row of a tab; Index is its position, counted from 0.
    /// </summary>
    public class NoggingInfoVM : IRuleParameterExtendedProvider
    {
        private static readonly int[] Values = { 1000, 900, 500, 400, 100, 90, 50, 40, 10, 9, 5, 4, 1 };
        private static readonly string[] Numerals = { "M", "CM", "D", "CD", "C", "XC", "L", "XL", "X", "IX", "V", "IV", "I" };

        public int Index { get; set; }
        public string TAG { get; set; }
        public string GroupName { get; set; }
        public StudType StudsType { get; set; }
        public string DisplayName { get; set; }

        /// <summary>
        /// Name suffix for the row at this index: " II" for index 1, " III" for 2, nothing for the first.
        /// </summary>
        public static string GetRomanNumberFromIndexSkipFirst(int index)
        {
            if (index <= 0)
                return "";
            var number = index + 1;
            var roman = "";
            for (int i = 0; i < Values.Length; i++)
            {
                while (number >= Values[i])
                {
                    roman += Numerals[i];
                    number -= Values[i];
                }
            }
            return " " + roman;
        }
    }
}
