using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace SelroNo.CommonControls.UI.TreeConfiguration.Classes
{
    /// <summary>
    /// A tab of a tree configuration window: its tag and caption. Every property change is
    /// announced, so a view bound to the tab follows it.
    /// </summary>
    public class TreeViewTabProviderBase : INotifyPropertyChanged
    {
        private string _tag;
        private string _displayName;

        public event PropertyChangedEventHandler PropertyChanged;

        public string TAG
        {
            get => _tag;
            set => SetProperty(ref _tag, value);
        }

        public string DisplayName
        {
            get => _displayName;
            set => SetProperty(ref _displayName, value);
        }

        protected void SetProperty<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
                return;
            field = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
