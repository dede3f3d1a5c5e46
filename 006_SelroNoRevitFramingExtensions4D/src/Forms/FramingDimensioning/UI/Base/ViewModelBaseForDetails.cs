namespace SelroNo.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Base
{
    /// <summary>
    /// Base of the detail dialogs' view models: asks the window showing it to close with a result.
    /// </summary>
    public class ViewModelBaseForDetails
    {
        public event Action<bool> Close;

        public void CloseView(bool result) => Close?.Invoke(result);
    }
}
