/*
 * A content view model that keeps only its own Name and forwards PageViews and CurrentPageView to
 * a shared SetupViewModel. Several content view models built on the same SetupViewModel therefore
 * see one page list and one current page.
 */
using System.Collections.ObjectModel;

namespace Sage.CRE300.AccountingUI.Setup
{
    public class SetupContentViewModel : ViewModelBase
    {
        private SetupViewModel _setupViewModel;
        private string _name;

        /// <summary>
        /// There is no null check here, so a null setupViewModel fails only later, when PageViews
        /// or CurrentPageView is read or set.
        /// </summary>
        public SetupContentViewModel(SetupViewModel setupViewModel)
        {
            this._setupViewModel = setupViewModel;
        }

        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                if (_name != value)
                {
                    _name = value;
                    RaisePropertyChanged("Name");
                }
            }
        }

        /// <summary>
        /// A set stores the value on the SetupViewModel, which raises its own notice, and then
        /// raises one here. A change made directly on the SetupViewModel is not reported by this
        /// object.
        /// </summary>
        public ObservableCollection<ViewModelBase> PageViews
        {
            get { return _setupViewModel.PageViews; }
            set
            {
                if (_setupViewModel.PageViews != value)
                {
                    _setupViewModel.PageViews = value;
                    RaisePropertyChanged("PageViews");
                }
            }
        }

        public ViewModelBase CurrentPageView
        {
            get { return _setupViewModel.CurrentPageView; }
            set
            {
                if (_setupViewModel.CurrentPageView != value)
                {
                    _setupViewModel.CurrentPageView = value;
                    RaisePropertyChanged("CurrentPageView");
                }
            }
        }
    }
}
