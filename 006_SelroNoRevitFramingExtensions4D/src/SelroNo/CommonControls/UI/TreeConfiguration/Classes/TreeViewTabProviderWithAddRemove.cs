using SelroNo.Wpf.Extensions.Base;
using SelroNo.Wpf.Extensions.EventsHandlers.WeakAction;
using System.Windows.Input;
using System.Xml.Serialization;

namespace SelroNo.CommonControls.UI.TreeConfiguration.Classes
{
    /// <summary>
    /// A tab the user can add more of or remove, with its 2D (inner) and 3D (outer) pictures. Its
    /// add and remove commands hand the tab to the weakly held actions, each only while its guard
    /// allows; a missing guard allows, a missing action does nothing.
    /// </summary>
    public class TreeViewTabProviderWithAddRemove : TreeViewTabProviderBase
    {
        private readonly WeakAction<TreeViewTabProviderWithAddRemove> _addTabAction;
        private readonly WeakAction<TreeViewTabProviderWithAddRemove> _removeTabAction;
        private readonly WeakFunc<bool> _canAddTab;
        private readonly WeakFunc<bool> _canRemoveTab;
        private string _tabInnerImage;
        private string _tabOutterImage;
        private bool _tabOutterImageVisible = true;
        private string _groupBoxDisplayName;
        private object _data;

        public TreeViewTabProviderWithAddRemove(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction, WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction)
            : this(addTabAction, removeTabAction, null, null)
        {
        }

        public TreeViewTabProviderWithAddRemove(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction, WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction, WeakFunc<bool> canAddTab, WeakFunc<bool> canRemoveTab)
        {
            _addTabAction = addTabAction;
            _removeTabAction = removeTabAction;
            _canAddTab = canAddTab;
            _canRemoveTab = canRemoveTab;
            AddTabCommand = new RelayCommandWithRS(_ => Run(_addTabAction, _canAddTab));
            RemoveTabCommand = new RelayCommandWithRS(_ => Run(_removeTabAction, _canRemoveTab));
        }

        public string TabInnerImage
        {
            get => _tabInnerImage;
            set => SetProperty(ref _tabInnerImage, value);
        }

        public string TabOutterImage
        {
            get => _tabOutterImage;
            set => SetProperty(ref _tabOutterImage, value);
        }

        /// <summary>
        /// Shown unless the tab turns it off, as the builder's tabs do (they have a 2D picture only).
        /// </summary>
        public bool TabOutterImageVisible
        {
            get => _tabOutterImageVisible;
            set => SetProperty(ref _tabOutterImageVisible, value);
        }

        public string GroupBoxDisplayName
        {
            get => _groupBoxDisplayName;
            set => SetProperty(ref _groupBoxDisplayName, value);
        }

        /// <summary>The settings the tab shows.</summary>
        public object Data
        {
            get => _data;
            set => SetProperty(ref _data, value);
        }

        [XmlIgnore]
        public ICommand AddTabCommand { get; }

        [XmlIgnore]
        public ICommand RemoveTabCommand { get; }

        private void Run(WeakAction<TreeViewTabProviderWithAddRemove> action, WeakFunc<bool> guard)
        {
            if (guard == null || guard.Invoke())
                action?.Execute(this);
        }
    }
}
