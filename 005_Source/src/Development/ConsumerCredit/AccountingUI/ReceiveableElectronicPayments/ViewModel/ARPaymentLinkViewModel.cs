using System;
using System.Collections.ObjectModel;
using System.Linq.Expressions;
using Sage.CRE300.AccountingCore.Entities;
using Sage.CRE300.AccountingUI.MvvmInfrastructure;
using Sage.CRE300.AccountingUI.Properties;
using Sage.CRE300.AccountingCore.Interfaces;
using Sage.CRE300.AccountingUI.ReceiveableElectronicPayments.ViewModel;
using Sage.CRE300.AcctgInfrastructure.Interfaces.Service_Interfaces;

namespace Sage.CRE300.AccountingUI.ReceiveableElectronicPayments.ViewModel
{
    /// <summary>
    /// Provides a view model for an ARPaymentLink
    /// </summary>
    public class ARPaymentLinkViewModel : ViewModelBase
    {
        private readonly IARDepositService depositService;
        private readonly IREPService repService;
        private readonly REPViewModel currentREP;
        private RelayCommand linkDepositItemCommand;



        /// <summary>
        /// Create an instance of an ARPaymentLinkViewModel
        /// </summary>
        /// <param name="arDepositService"></param>
        /// <param name="repService"></param>
        /// <param name="currentREP"></param>
        public ARPaymentLinkViewModel(IARDepositService arDepositService, IREPService repService, REPViewModel currentREP)
        {
            if (arDepositService == null)
                throw new ArgumentNullException("arDepositService");
            if (repService == null)
                throw new ArgumentNullException("repService");
            if (currentREP == null)
                throw new ArgumentNullException("currentREP");
            depositService = arDepositService;
            this.repService = repService;
            this.currentREP = currentREP;
        }


        /// <summary>
        /// Get a reference to the view
        /// </summary>
        public IARPaymentLinkViewModelView View
        {
            get;
            set;
        }

        /// <summary>
        /// Reads in the data.
        /// </summary>
        /// <returns>true the data is not empty</returns>
        public bool ReadData()
        {
            var data = repService.GetUnlinkedARDepositItemsForCustomerAndAmount(currentREP.Customer, currentREP.Amount);
            DepositItemList = new ObservableCollection<ARDepositItem>(data);
            if (data.Count == 0)
            {
                ShowMessage(Resources.IDS_SPS_NO_MATCHING_DEPOSIT_ITEMS,true);
                CloseView(null);
                return false;
            }
            return true;
        }


        /// <summary>
        /// Gets the customer custom description.
        /// </summary>
        /// <value>
        /// The customer custom description.
        /// </value>
        public String CustomerCustomDesc { get { return ManageREPViewModel.CustomerCustomDesc(); } }

        /// <summary>
        /// Gets the cash receipt ID custom description.
        /// </summary>
        /// <value>
        /// The cash receipt ID custom description.
        /// </value>
        public String CashReceiptIDCustomDesc { get { return ManageREPViewModel.CashReceiptIDCustomDesc(); } }

        /// <summary>
        /// Gets the customer cash receipt date custom description.
        /// </summary>
        /// <value>
        /// The customer cash receipt date custom description.
        /// </value>
        public String CustomerCashReceiptDateCustomDesc { get { return ManageREPViewModel.CustomerCashReceiptDateCustomDesc(); } }

        /// <summary>
        /// Gets the bank account code custom description.
        /// </summary>
        /// <value>
        /// The bank account code custom description.
        /// </value>
        public String CustomerBankAccountCodeCustomDesc { get { return ManageREPViewModel.CustomerBankAccountCodeCustomDesc(); } }

        private ObservableCollection<ARDepositItem> _depositItemList;
        /// <summary>
        /// Get/Set the deposit items
        /// </summary>
        public ObservableCollection<ARDepositItem> DepositItemList
        {
            get { return _depositItemList; }
            set
            {
                if (_depositItemList != value)
                {
                    _depositItemList = value;
                    RaisePropertyChanged("DepositItemList");
                }
            }
        }

        private ARDepositItem _currentDepositItem;

        /// <summary>
        /// Gets the current deposit item
        /// </summary>
        public ARDepositItem CurrentDepositItem
        {
            get
            {
                return _currentDepositItem;
            }
            set
            {
                if (_currentDepositItem != value)
                {
                    _currentDepositItem = value;
                    RaisePropertyChanged("CurrentDepositItem");
                    LinkDepositItemCommand.RaiseCanExecuteChanged();
                }
            }
        }

        /// <summary>
        /// Gets the command to link a deposit item
        /// </summary>
        public RelayCommand LinkDepositItemCommand
        {

            get
            {
                return linkDepositItemCommand ?? (linkDepositItemCommand = new RelayCommand(obj =>
                    {
                        try
                        {
                            if (CurrentDepositItem != null && currentREP != null)
                            {
                                repService.LinkDepositItemAndPayment(currentREP.ElectronicPaymentID, CurrentDepositItem.PrimaryKey);
                                CloseView(CurrentDepositItem.PrimaryKey);
                            }
                        }
                        catch (Exception ex)
                        {
                            ShowMessage(ex.Message,true);
                        }
                    }, obj => CurrentDepositItem != null));
            }
        }


        /// <summary>
        /// Show a message if there is a view reference
        /// </summary>
        /// <param name="message">the message to show</param>
        /// <param name="error">true if the message is an error message</param>
        private void ShowMessage(string message, bool error)
        {
            if (View != null)
            {
                View.ShowMessage(message, error);
            }
        }


        /// <summary>
        /// Close the dialog if there is a viewreference
        /// </summary>
        /// <param name="key"></param>
        private void CloseView(ARDepositItemKey key)
        {
            if (View != null)
            {
                View.CloseView(key);
            }
        }



    }
}
