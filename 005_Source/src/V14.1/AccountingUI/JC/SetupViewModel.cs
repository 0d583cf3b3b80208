/*
 * Holds state shared by setup screens: a title plus three pairs, each made of a collection of view
 * models and one current item, for the menu, the content area and the page body. Each setter
 * compares by reference and calls RaisePropertyChanged only on a change, so assigning the same
 * object again is silent. Nothing here ties a current item to its collection. A current value need
 * not be a member of the matching list, and setting one pair does not touch the others.
 */
namespace Sage.CRE300.AccountingUI.JC
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Collections.ObjectModel;

    /// <summary>
    /// Base View Model for setup screens
    /// </summary>
    public class SetupViewModel : ViewModelBase
    {
        #region Data Members

        // Title 
        string _title;

        // Menu
        ObservableCollection<ViewModelBase> _menuOptions = new ObservableCollection<ViewModelBase>();
        ViewModelBase _currentMenu;

        // Content
        ObservableCollection<ViewModelBase> _viewContentOptions = new ObservableCollection<ViewModelBase>();
        ViewModelBase _currentContentView;

        // Body
        ObservableCollection<ViewModelBase> _pageViews = new ObservableCollection<ViewModelBase>();
        /// <summary>
        /// The three current-item fields start as null until a caller assigns them.
        /// </summary>
        ViewModelBase _currentPageView;

        // Actions
        public Action SwitchToContentView;

        #endregion

        #region Public Properties

        // Page Title 
        public string Title
        {
            get { return _title; }
            set
            {
                if (_title != value)
                {
                    _title = value;
                    RaisePropertyChanged("Title");
                }
            }
        }

        // Menu Options
        public ObservableCollection<ViewModelBase> MenuOptions
        {
            // The collections are created with the object, so these getters return null only if a
            // caller assigns null.
            get { return _menuOptions; }
            set
            {
                // Only replacing the collection object is announced here. Items added to or
                // removed from an existing collection are reported by ObservableCollection through
                // its own collection-change event, not by this setter.
                if (_menuOptions != value)
                {
                    _menuOptions = value;
                    RaisePropertyChanged("MenuOptions");
                }
            }
        }

        // Current Menu
        public ViewModelBase CurrentMenu
        {
            get { return _currentMenu; }
            set
            {
                // Accepts null or any ViewModelBase without checking that it appears in
                // MenuOptions.
                if (_currentMenu != value)
                {
                    _currentMenu = value;
                    RaisePropertyChanged("CurrentMenu");
                }
            }
        }

        // Content Options
        public ObservableCollection<ViewModelBase> ViewContentOptions
        {
            get { return _viewContentOptions; }
            set
            {
                if (_viewContentOptions != value)
                {
                    _viewContentOptions = value;
                    RaisePropertyChanged("ViewContentOptions");
                }
            }
        }

        // Current Content
        public ViewModelBase CurrentContentView
        {
            get { return _currentContentView; }
            set
            {
                // Changing the content view leaves CurrentMenu and CurrentPageView as they were,
                // so callers must set each one they need.
                if (_currentContentView != value)
                {
                    _currentContentView = value;
                    RaisePropertyChanged("CurrentContentView");
                }
            }
        }

        // Page Views
        public ObservableCollection<ViewModelBase> PageViews
        {
            get { return _pageViews; }
            set
            {
                if (_pageViews != value)
                {
                    _pageViews = value;
                    RaisePropertyChanged("PageViews");
                }
            }
        }

        // Current Page View
        public ViewModelBase CurrentPageView
        {
            get { return _currentPageView; }
            set
            {
                if (_currentPageView != value)
                {
                    _currentPageView = value;
                    RaisePropertyChanged("CurrentPageView");
                }
            }
        }
        #endregion
    }
}
