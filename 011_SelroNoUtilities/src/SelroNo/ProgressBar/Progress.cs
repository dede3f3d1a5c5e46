namespace SelroNo.ProgressBar
{
    /// <summary>
    /// Session-wide options of the progress bar.
    /// </summary>
    public static class Progress
    {
        public static bool CancelButtonVisible { get; private set; } = true;

        public static void HideCancelButton()
        {
            CancelButtonVisible = false;
        }
    }
}
