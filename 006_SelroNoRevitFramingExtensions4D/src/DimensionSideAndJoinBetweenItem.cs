/*
 * Row model for one dimensioning view position: a switch for creating dimensions, a flag for
 * joining dimensions between positions, and a localized caption. Only CreateDimensions raises
 * change notifications. Position and the join flag change silently, and Name is computed on each
 * read and kept out of XML.
 */
using SelroNo.Revit.FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure.CutParser.Model;
using SelroNo.Revit.FramingExtensions4D.Annotations;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using static Ac.Mui.Localization;

#nullable enable

namespace SelroNo.Revit.FramingExtensions4D
{
    public class DimensionSideAndJoinBetweenItem : INotifyPropertyChanged
    {
        public DimensionElementsInViewPosition Position;

        private bool _createDimensions;
        public bool CreateDimensions
        {
            get => _createDimensions;
            set
            {
                _createDimensions = value;
                OnPropertyChanged(nameof(CreateDimensions));
            }
        }
        public bool JoinDimensionsBetweenPositions { get; set; }

        [XmlIgnore]
        public string Name
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Front, Back and Side map to localized labels. Any other enum value shows its own
                // identifier name, so it still displays without a translation key.
                return Position switch
                {
                    DimensionElementsInViewPosition.Front => GetString("labelFrontElementsInView"),
                    DimensionElementsInViewPosition.Back => GetString("labelBackElementsInView"),
                    DimensionElementsInViewPosition.Side => GetString("labelSideElementsInView"),
                    _ => Position.ToString()
                };
            }
        }

        public DimensionSideAndJoinBetweenItem() { }

        public event PropertyChangedEventHandler? PropertyChanged;
        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string? propertyName = null)
        {
            // Does nothing when no handler is attached.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
