/*
 * Wraps a MerchantAccount for editing and validates it through IDataErrorInfo, keeping one error
 * message per field in a dictionary keyed by property name. The parameterless constructor builds a
 * blank new item whose three required fields start out as errors. The other constructor wraps an
 * existing merchant with no errors recorded. Each required-field setter writes through to the
 * model, adds or removes that field's error, and raises change notices for both the field and
 * Error. IsValidMerchant passes the current merchant id and key to the SPS service for a check
 * made outside this class.
 */
using Sage.CRE300.AccountingCore;
using Sage.CRE300.AccountingCore.Entities;
using Sage.CRE300.AccountingCore.Interfaces;
using Sage.CRE300.AccountingUI.MvvmInfrastructure;
using Sage.CRE300.AcctgInfrastructure.Interfaces;
using Sage.CRE300.AcctgInfrastructure.Interfaces.Service_Interfaces;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;

namespace Sage.CRE300.AccountingUI.ReceiveableElectronicPayments
{
    public class MerchantAccountViewModel : ViewModelBase, IDataErrorInfo
    {
        private MerchantAccount _model;
        private IMessagePresentation _messagePresentation;

        /// <summary>
        /// Keys are the property names MerchantId, MerchantKey and BankAccount, which is what lets
        /// the indexer match the column names a binding asks for.
        /// </summary>
        private Dictionary<string, string> _errors = new Dictionary<string, string>();
        private bool _isNewItem;

        /// <summary>
        /// Starts with an empty error dictionary, so an existing merchant counts as valid until a
        /// setter records a problem, even if its stored fields are blank.
        /// </summary>
        public MerchantAccountViewModel(MerchantAccount merchant, ISPSService spsService, IMessagePresentation messagePresentation)
        {
            _model = merchant;
            SPSService = spsService;
            _messagePresentation = messagePresentation;
            _isNewItem = false;
        }

        /// <summary>
        /// SPSService and the message presentation are not set here, so SPSService must be assigned
        /// before IsValidMerchant is called.
        /// </summary>
        public MerchantAccountViewModel()
        {
            _model = new MerchantAccount();
            _errors.Add("MerchantId", "Merchant Id cannot be empty.");
            _errors.Add("MerchantKey", "Merchant Key cannot be empty.");
            _errors.Add("BankAccount", "Bank account cannot be empty.");
            _isNewItem = true;
        }

        public MerchantAccount Model { get { return _model; } }

        public string Id
        {
            // Written to the model without any validation and with no entry in the error
            // dictionary.
            get { return _model.MerchantAccountID; }
            set
            {
                if (_model.MerchantAccountID != value)
                {
                    _model.MerchantAccountID = value;
                    RaisePropertyChanged("Id");
                }
            }
        }
        
        public string MerchantId
        {
            get { return _model.SPSMerchantID; }
            set
            {
                if (_model.SPSMerchantID != value)
                {
                    _model.SPSMerchantID = value;
                    // Whitespace-only input counts as empty, so a value of spaces records the
                    // error just as an empty string does. The check runs only when the value
                    // actually changes.
                    if (string.IsNullOrWhiteSpace(_model.SPSMerchantID))
                    {
                        _errors["MerchantId"] = "Merchant Id cannot be empty.";
                    }
                    else
                    {
                        if (_errors.ContainsKey("MerchantId"))
                        {
                            _errors.Remove("MerchantId");
                        }
                    }
                    RaisePropertyChanged("MerchantId");
                    // Error is raised again because its text is rebuilt from the dictionary that
                    // just changed.
                    RaisePropertyChanged("Error");
                }
            }
        }

        public string MerchantKey
        {
            get { return _model.SPSMerchantKey; }
            set
            {
                if (_model.SPSMerchantKey != value)
                {
                    _model.SPSMerchantKey = value;
                    if (string.IsNullOrWhiteSpace(_model.SPSMerchantKey))
                    {
                        _errors["MerchantKey"] = "Merchant Key cannot be empty.";
                    }
                    else
                    {
                        if (_errors.ContainsKey("MerchantKey"))
                        {
                            _errors.Remove("MerchantKey");
                        }
                    }
                    RaisePropertyChanged("MerchantKey");
                    RaisePropertyChanged("Error");
                }
            }
        }
      

        public string BankAccount
        {
            get { return _model.BankAccount; }
            set
            {
                if (_model.BankAccount != value )
                {
                    _model.BankAccount = value;
                    if (string.IsNullOrWhiteSpace(_model.BankAccount))
                    {
                        _errors["BankAccount"] = "Bank account cannot be empty.";
                    }
                    else
                    {
                        if (_errors.ContainsKey("BankAccount"))
                        {
                            _errors.Remove("BankAccount");
                        }
                    }
                    RaisePropertyChanged("BankAccount");
                    RaisePropertyChanged("Error");
                }
            }
        }

        /// <summary>
        /// Nothing in this class reads the flag after construction; it only reports it and notifies
        /// on change.
        /// </summary>
        public bool IsNewItem
        {
            get
            {
                return _isNewItem;
            }
            set
            {
                if (_isNewItem != value)
                {
                    _isNewItem = value;
                    RaisePropertyChanged("IsNewItem");
                }
            }
        }

      
        #region service methods
        public ISPSService SPSService { get; set;}
        /// <summary>
        /// Returns the service's answer directly, with msg filled in by the service; the result is
        /// not recorded in _errors.
        /// </summary>
        public bool IsValidMerchant(out string msg)
        {
            return SPSService.IsValidMerchant(MerchantId, MerchantKey, out msg, _messagePresentation);

        }

        #endregion
        #region IDataErrorInfo Members

        public string Error
        {
            get {
                // Adds every message with a trailing newline: a fresh new item gives three lines,
                // and a valid one gives an empty string.
                var builder = new StringBuilder();
                foreach (string key in _errors.Keys)
                {
                    builder.AppendFormat("{0}\n", _errors[key]);
                }

                return builder.ToString();
             }
        }

        public string this[string columnName]
        {
            get { 
                // Unknown column names, including Id and IsNewItem, yield an empty string, which
                // IDataErrorInfo treats as no error.
                if (!_errors.ContainsKey(columnName)){
                    return string.Empty;
                }
                else
                {
                    return _errors[columnName];
                }
            }
        }

        #endregion
    }
}
