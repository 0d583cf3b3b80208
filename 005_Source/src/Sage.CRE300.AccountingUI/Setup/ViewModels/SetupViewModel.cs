/*
 * Holds the state of a setup screen: a title and three pairs of a collection with a current item,
 * for menu options, view content options and page views. Each setter raises a change notice only
 * when the new value differs by reference, so assigning the same object again is silent. Content
 * view models and the view options model each keep a reference to one instance and read and write
 * its page and content state through it. This makes the instance the single store they share.
 */
using System;
using System.Collections.ObjectModel;

namespace Sage.CRE300.AccountingUI.Setup
{
    /// <summary>
    /// Expander variant of the content view model; like the tabbed and tiled ones, it only passes
    /// the shared SetupViewModel to its base.
    /// </summary>
    public class SetupExpanderContentViewModel : SetupContentViewModel
    {
        public SetupExpanderContentViewModel(SetupViewModel setupViewModel) : base(setupViewModel)
        {
        }
    }

    public class SetupViewModel : ViewModelBase
    {
        private string _title;
        private ViewModelBase _currentMenu;
        /// <summary>
        /// The collections start empty rather than null, so callers and bindings can add items
        /// without first assigning a collection.
        /// </summary>
        private ObservableCollection<ViewModelBase> _menuOptions = new ObservableCollection<ViewModelBase>(); 

        private ObservableCollection<ViewModelBase> _viewContentOptions = new ObservableCollection<ViewModelBase>();
        private ViewModelBase _currentContentView;

        private ObservableCollection<ViewModelBase> _pageViews = new ObservableCollection<ViewModelBase>();
        private ViewModelBase _currentPageView;
        /// <summary>
        /// This is a public delegate field rather than a property, so assigning it raises no change
        /// notice, and it stays null until a caller sets it.
        /// </summary>
        public Action SwitchToContentView;

        public string Title
        {
            get
            {
                return _title;
            }
            set
            {
                if (_title != value)
                {
                    _title = value;
                    RaisePropertyChanged("Title");
                }
            }
        }

        public ObservableCollection<ViewModelBase> MenuOptions
        {
            get
            {
                return _menuOptions;
            }
            set
            {
                // The comparison is by reference, so a new collection holding the same items still
                // notifies. Adding to or removing from the existing collection raises only that
                // collection's own events.
                if (_menuOptions != value)
                {
                    _menuOptions = value;
                    RaisePropertyChanged("MenuOptions");
                }
            }
        }


        public ViewModelBase CurrentMenu
        {
            get
            {
                return _currentMenu;
            }
            set
            {
                if (_currentMenu != value)
                {
                    _currentMenu = value;
                    RaisePropertyChanged("CurrentMenu");
                }
            }
        }

        public ObservableCollection<ViewModelBase> ViewContentOptions
        {
            get
            {
                return _viewContentOptions;
            }
            set
            {
                if (_viewContentOptions != value)
                {
                    _viewContentOptions = value;
                    RaisePropertyChanged("ViewContentOptions");
                }
            }
        }

        public ViewModelBase CurrentContentView
        {
            get
            {
                return _currentContentView;
            }
            set
            {
                if (_currentContentView != value)
                {
                    _currentContentView = value;
                    RaisePropertyChanged("CurrentContentView");
                }
            }
        }

        public ObservableCollection<ViewModelBase> PageViews
        {
            get
            {
                return _pageViews;
            }
            set
            {
                if (_pageViews != value)
                {
                    _pageViews = value;
                    RaisePropertyChanged("PageViews");
                }
            }
        }

        public ViewModelBase CurrentPageView
        {
            get
            {
                return _currentPageView;
            }
            set
            {
                if (_currentPageView != value)
                {
                    _currentPageView = value;
                    RaisePropertyChanged("CurrentPageView");
                }
            }
        }
    }
}
