namespace Sage.CRE300.AccountingUI.JC
{
    /// <summary>
    /// The Status page of the job cost setup.
    /// </summary>
    public class JobCostSetupStatusPageViewModel : ViewModelBase
    {
        private string _name;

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
    }
}
