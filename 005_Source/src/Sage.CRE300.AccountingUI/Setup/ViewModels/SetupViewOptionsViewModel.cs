/*
 * A view model named "View" by default that forwards ViewContentOptions and CurrentContentView to
 * a shared SetupViewModel. Choosing a content view here therefore changes the one stored there.
 */
using System.Collections.ObjectModel;

namespace Sage.CRE300.AccountingUI.Setup
{
    public class SetupViewOptionsViewModel : ViewModelBase
    {
        private SetupViewModel _model;
        private string _name = "View";

        public SetupViewOptionsViewModel(SetupViewModel model)
        {
            _model = model;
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

        public ObservableCollection<ViewModelBase> ViewContentOptions
        {
            get { return _model.ViewContentOptions; }
            set
            {
                if (_model.ViewContentOptions != value)
                {
                    _model.ViewContentOptions = value;
                    RaisePropertyChanged("ViewContentOptions");
                }
            }
        }

        /// <summary>
        /// A set goes through the SetupViewModel, which raises its own CurrentContentView notice,
        /// and then raises one here. A change made directly on the SetupViewModel is not reported
        /// by this object.
        /// </summary>
        public ViewModelBase CurrentContentView
        {
            get { return _model.CurrentContentView; }
            set
            {
                if (_model.CurrentContentView != value)
                {
                    _model.CurrentContentView = value;
                    RaisePropertyChanged("CurrentContentView");
                }
            }
        }
    }
}
