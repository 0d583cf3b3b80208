namespace Sage.CRE300.AccountingUI.ReceiveableElectronicPayments.ViewModel
{
    using System;

    /// <summary>
    /// A page of the electronic payments menu that tells when it is selected.
    /// </summary>
    public class GenericMenuViewModel : ViewModelBase, IMenuOptionViewModel
    {
        string _name;
        string _title;

        public event EventHandler MenuSelected;

        public string Name
        {
            get { return _name; }
            set
            {
                if (_name != value)
                {
                    _name = value;
                    RaisePropertyChanged("Name");
                }
            }
        }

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

        public string HelpTopic { get; set; }

        /// <summary>
        /// Raises MenuSelected: the menu calls it when this page becomes the current one.
        /// </summary>
        public void RaiseMenuSelectedEvent()
        {
            var handler = MenuSelected;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }
    }
}
