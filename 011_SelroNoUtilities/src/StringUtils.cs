namespace SelroNo.Utilities
{
    public static class StringUtils
    {
        private static readonly char[] NotInFileNames = { '"', '<', '>', '|', ':', '*', '?' };

        /// <summary>
        /// Replaces each character a Windows file name cannot hold with '_'. Folder separators stay,
        /// so a name may still name subfolders.
        /// </summary>
        public static string PrepareFileName(string fileName)
        {
            var chars = fileName.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                if (chars[i] < ' ' || Array.IndexOf(NotInFileNames, chars[i]) >= 0)
                    chars[i] = '_';
            }

            return new string(chars);
        }
    }
}
