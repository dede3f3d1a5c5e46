using System.Collections;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace SelroNo.Common.Model
{
    /// <summary>
    /// A combo box's view model: the items it offers and the value chosen.
    /// </summary>
    public class ComboBoxVm<T> : INotifyPropertyChanged
    {
        private IEnumerable _availableItems;
        public IEnumerable AvailableItems
        {
            get => _availableItems;
            set => SetProperty(ref _availableItems, value);
        }

        private T _currentItem;
        public virtual T CurrentItem
        {
            get => _currentItem;
            set => SetProperty(ref _currentItem, value);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Stores the value and notifies when it differs from the one held; returns whether it did.
        /// </summary>
        protected bool SetProperty<TF>(ref TF field, TF value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<TF>.Default.Equals(field, value)) return false;
            field = value;
            OnPropertyChanged(propertyName);
            return true;
        }
    }
}
