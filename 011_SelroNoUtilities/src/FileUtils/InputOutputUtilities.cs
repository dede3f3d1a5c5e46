namespace SelroNo.Utilities.FileUtils
{
    /// <summary>
    /// Folder and file operations used by ApplicationData.
    /// </summary>
    public static class InputOutputUtilities
    {
        public static bool DirectoryExists(string path)
        {
            return Directory.Exists(path);
        }

        public static void CreateDirectory(string path)
        {
            Directory.CreateDirectory(path);
        }

        /// <summary>
        /// A missing file is no error.
        /// </summary>
        public static void DeleteFile(string path)
        {
            File.Delete(path);
        }

        /// <summary>
        /// Copies over an existing target.
        /// </summary>
        public static void CopyFile(string sourcePath, string targetPath)
        {
            File.Copy(sourcePath, targetPath, true);
        }
    }
}
