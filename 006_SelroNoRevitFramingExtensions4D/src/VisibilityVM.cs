/*
 * Holds which view sides (front, side, back) are switched on and keeps the front option consistent
 * with the other two. SettingsChangeed has the PropertyChanged handler signature. When side or
 * back is on, it forces front on and sets IsMainGeomentryFrontReadOnly; when both are off, it
 * clears that flag. Each side setter raises a change notification.
 */
using System.ComponentModel;
using System.Xml.Serialization;

#nullable enable

namespace SelroNo.Revit.FramingExtensions4D
{
    public class VisibilityVM : INotifyPropertyChanged
    {
        private bool _back;
        private bool _front = true;
        private bool _side = true;
        private bool _isMainGeomentryFrontEnabled = true;

        public VisibilityVM() { }

        /// <summary>
        /// Copies only the three side flags; IncludePrecastConcreateToConreate and the read-only
        /// flag keep their defaults, false and true.
        /// </summary>
        public VisibilityVM(VisibilityVM from)
        {
            Back = from.Back;
            Front = from.Front;
            Side = from.Side;
        }

        public bool Front
        {
            get => _front;
            set
            {
                _front = value;
                OnPropertyChanged(nameof(Front));
            }
        }

        public bool Side
        {
            get => _side;
            set
            {
                _side = value;
                OnPropertyChanged(nameof(Side));
            }
        }

        public bool Back
        {
            get => _back;
            set
            {
                _back = value;
                OnPropertyChanged(nameof(Back));
            }
        }

        public bool IncludePrecastConcreateToConreate { get; set; }

        public event PropertyChangedEventHandler? PropertyChanged;

        protected void OnPropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        [XmlIgnore]
        public bool IsMainGeomentryFrontReadOnly
        {
            // Backed by a field that starts true, so a new instance reports read-only until
            // SettingsChangeed finds both side and back off.
            get => _isMainGeomentryFrontEnabled;
            set
            {
                _isMainGeomentryFrontEnabled = value;
                OnPropertyChanged(nameof(IsMainGeomentryFrontReadOnly));
            }
        }

        public void SettingsChangeed(object sender, PropertyChangedEventArgs e)
        {
            try
            {
                // Example: Side=false and Back=false clears the flag and leaves Front as it is,
                // while Side=true forces Front=true. Each set inside raises PropertyChanged, so if
                // this handler is attached to the instance's own event it re-enters. The checks
                // before each set stop that recursion once the values agree.
                if (!Side && !Back)
                {
                    if (IsMainGeomentryFrontReadOnly) { IsMainGeomentryFrontReadOnly = false; }
                }
                else
                {
                    if (!IsMainGeomentryFrontReadOnly) { IsMainGeomentryFrontReadOnly = true; }
                    if (!Front) { Front = true; }
                }
            }
            catch { }
        }

        public VisibilityVM GetCopy()
        {
            // A shallow copy of every field, including the read-only flag and the precast option,
            // unlike the copy constructor. It also copies the PropertyChanged delegate, so the
            // copy notifies the original's subscribers.
            return (VisibilityVM)MemberwiseClone();
        }


    }
}
