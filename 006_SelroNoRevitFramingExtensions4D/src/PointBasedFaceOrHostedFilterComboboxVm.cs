/*
 * Drives a combo box that chooses the face-based or hosted filter for point elements, reading and
 * writing the choice directly on the wrapped FilterElementsConfiguration instead of keeping local
 * state. The three options are built once at construction with localized captions. The control
 * appears only in expert mode, and only after SetVisibility has made it visible.
 */
using SelroNo.CommonControls.UI.DisplayModel;
using SelroNo.Common.Model;
using SelroNo.Revit.FramingDimensioning.BusinessLogic.Model.Rule;
using System.Collections.ObjectModel;
using static Ac.Mui.Localization;
using System.Windows;

#nullable enable

namespace SelroNo.Revit.FramingExtensions4D
{
    public class PointBasedFaceOrHostedFilterComboboxVm : ComboBoxVm<PointFaceOrHostBasedFilter>
    {
        private readonly FilterElementsConfiguration _model;
        /// <summary>
        /// Expert mode is checked on every read: outside it the getter returns Collapsed whatever
        /// SetVisibility stored, and the stored value shows again once the setting becomes expert.
        /// Only the setter raises a change, through SetProperty, so switching the global setting
        /// alone raises no notification.
        /// </summary>
        public Visibility IsVisible { get => GLOBAL_SETTINGS.UserProficiencySmartDimensions == SelroNo.CommonControls.UI.UserProficiencyLevel.ExpertMode? _isVisible : Visibility.Collapsed; private set => SetProperty(ref _isVisible, value); }
        private Visibility _isVisible = Visibility.Collapsed;

        public PointBasedFaceOrHostedFilterComboboxVm(FilterElementsConfiguration model)
        {
            _model = model;
            Init();
        }

        /// <summary>
        /// Builds the item list without a model. CurrentItem reads and writes through _model, so it
        /// needs the other constructor before it can be used.
        /// </summary>
        public PointBasedFaceOrHostedFilterComboboxVm()
        {
            Init();
        }

        private void Init()
        {
            AvailableItems = new ObservableCollection<DisplayModel<PointFaceOrHostBasedFilter>>
            {
                new DisplayModel<PointFaceOrHostBasedFilter>(PointFaceOrHostBasedFilter.All.ToString(), GetString("globalCaptionAll"), PointFaceOrHostBasedFilter.All),
                new DisplayModel<PointFaceOrHostBasedFilter>(PointFaceOrHostBasedFilter.OnlyFaceBased.ToString(), GetString("globalCaptionOnlyFaceBased"), PointFaceOrHostBasedFilter.OnlyFaceBased),
                new DisplayModel<PointFaceOrHostBasedFilter>(PointFaceOrHostBasedFilter.OnlyHosted.ToString(), GetString("globalCaptionOnlyHosted"), PointFaceOrHostBasedFilter.OnlyHosted),
            };
        }

        public override PointFaceOrHostBasedFilter CurrentItem
        {
            // There is no backing field; the selection lives in the model. Another object that
            // edits the same model changes what this getter returns, but no change event is raised
            // here.
            get => _model.FaceOrHostBasedFilter;
            set
            {
                _model.FaceOrHostBasedFilter = value;
                OnPropertyChanged(nameof(CurrentItem));
            }
        }

        public void SetVisibility(Visibility visibility)
        {
            IsVisible = visibility;
        }
    }
}
