/*
 * Presents one receivable electronic payment entity to data binding by wrapping it and exposing
 * its fields as view model properties. Each getter reads straight from the wrapped entity and each
 * setter writes to it, raising a change notification through RaisePropertyChanged only when the
 * stored value actually differs. Swapping the wrapped entity through Model re-announces every
 * bound property at once via RefreshAllProperties, so the view rereads all values from the new
 * entity. The view model keeps no copies of field values; the entity is the single store.
 */
using System;

using Sage.CRE300.AccountingUI;
using Sage.CRE300.AccountingCore.Entities;
using Sage.CRE300.AccountingCore;

namespace Sage.CRE300.AccountingUI.ReceiveableElectronicPayments
{
    /// <summary>
    /// Defines an instance of the view model used for receivable electronic payments.
    /// </summary>
    public class REPViewModel : ViewModelBase
    {
        #region Fields

        /// <summary>
        /// Every property dereferences this field, so it must be non-null before any property is
        /// read or written. A null entity would make those accessors throw rather than return
        /// defaults.
        /// </summary>
        private ReceivableElectronicPayment _model;

        #endregion

        #region Constructor

        /// <summary>
        /// REPViewModel constructor.
        /// </summary>
        /// <param name="payment">The REP to wrap.</param>
        public REPViewModel( ReceivableElectronicPayment payment )
        {
            // Stores the entity without raising notifications; bindings attached afterwards read
            // current values on their own.
            _model = payment;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the model property.
        /// </summary>
        public ReceivableElectronicPayment Model
        {
            get
            {
                return _model;
            }
            set
            {
                // Casting both sides to object forces a reference comparison, bypassing any
                // equality operator the entity type might define. Only a different instance counts
                // as a change, even if its field values match the current one.
                if( (object)_model != (object)value )
                {
                    _model = value;
                    // Called after the field is replaced so every getter already reads from the
                    // new entity when listeners respond.
                    RefreshAllProperties();
                }
            }
        }

        #endregion

        /// <summary>
        /// Refreshes all properties.
        /// </summary>
        public void RefreshAllProperties()
        {
            // Each name here must match a view model property name exactly, not the entity's
            // member name, or bound controls will not refresh. Payer is included even though it
            // has no setter, because this is its only notification path.
            RaisePropertyChanged( "ElectronicPaymentID" );
            RaisePropertyChanged( "BankAccount" );
            RaisePropertyChanged( "PaymentDate" );
            RaisePropertyChanged( "TransactionID" );
            RaisePropertyChanged( "PaymentTypeID" );
            RaisePropertyChanged( "PaymentType" );
            RaisePropertyChanged( "Customer" );
            RaisePropertyChanged( "Payer" );
            RaisePropertyChanged( "Reference1" );
            RaisePropertyChanged( "Amount" );
            RaisePropertyChanged( "Voided" );
            RaisePropertyChanged( "Linked" );
            RaisePropertyChanged( "MerchantID" );
            RaisePropertyChanged( "MerchantKey" );
            RaisePropertyChanged( "VanReference" );
        }

        /// <summary>
        /// Gets or sets the ElectronicPaymentId.
        /// </summary>
        public string ElectronicPaymentID
        {
            get
            {
                return _model.ElectronicPaymentID;
            }
            set
            {
                // String != compares text, not references, so assigning an equal string held in a
                // different instance raises nothing. Null to "" counts as a change, and null to
                // null does not.
                if( _model.ElectronicPaymentID != value )
                {
                    _model.ElectronicPaymentID = value;
                    RaisePropertyChanged( "ElectronicPaymentID" );
                }
            }
        }

        /// <summary>
        /// Gets or sets the BankAccount.
        /// </summary>
        public string BankAccount
        {
            get
            {
                return _model.BankAccount;
            }
            set
            {
                if( _model.BankAccount != value )
                {
                    _model.BankAccount = value;
                    RaisePropertyChanged( "BankAccount" );
                }
            }
        }

        /// <summary>
        /// Gets or sets the PaymentDate property.
        /// </summary>
        public DateTime? PaymentDate
        {
            get
            {
                return _model.PaymentDate;
            }
            set
            {
                // Lifted nullable comparison: null against null is equal and raises nothing, while
                // null against any date, or two different dates, writes and notifies.
                if (_model.PaymentDate != value)
                {
                    _model.PaymentDate = value;
                    RaisePropertyChanged("PaymentDate");
                }
            }
        }

        /// <summary>
        /// Gets or sets the TransactionID.
        /// </summary>
        public string TransactionID
        {
            get
            {
                return _model.TransactionID;
            }
            set
            {
                if( _model.TransactionID != value )
                {
                    _model.TransactionID = value;
                    RaisePropertyChanged( "TransactionID" );
                }
            }
        }

        /// <summary>
        /// Gets or sets the PaymentTypeID.
        /// </summary>
        public string PaymentTypeID
        {
            get
            {
                return _model.PaymentTypeID;
            }
            set
            {
                if( _model.PaymentTypeID != value )
                {
                    _model.PaymentTypeID = value;
                    RaisePropertyChanged( "PaymentTypeID" );
                }
            }
        }

        /// <summary>
        /// Gets or sets the PaymentType.
        /// </summary>
        public string PaymentType
        {
            get
            {
                return _model.PaymentType;
            }
            set
            {
                if( _model.PaymentType != value )
                {
                    _model.PaymentType = value;
                    RaisePropertyChanged( "PaymentType" );
                }
            }
        }

        /// <summary>
        /// Gets or sets the Customer reference.
        /// </summary>
        public string Customer
        {
            get
            {
                return _model.Customer;
            }
            set
            {
                // Same pattern as the other string setters: write first, then notify, so listeners
                // reading Customer during the event see the new value.
                if( _model.Customer != value )
                {
                    _model.Customer = value;
                    RaisePropertyChanged( "Customer" );
                }
            }
        }

        /// <summary>
        /// Gets the payer name.
        /// </summary>
        public string Payer
        {
            // Read-only view of the entity's PayerName. A change to that entity field made
            // elsewhere reaches the view only when RefreshAllProperties runs, for example after
            // Model is replaced.
            get
            {
                return _model.PayerName;
            }
        }

        /// <summary>
        /// Gets or sets the Reference1.
        /// </summary>
        public string Reference1
        {
            get
            {
                return _model.Reference1;
            }
            set
            {
                if( _model.Reference1 != value )
                {
                    _model.Reference1 = value;
                    RaisePropertyChanged( "Reference1" );
                }
            }
        }

        /// <summary>
        /// Gets or sets the Amount.
        /// </summary>
        public double Amount
        {
            get
            {
                return _model.Amount;
            }
            set
            {
                // Equality for the double amount is decided by AcctgMath.IsNotEqual instead of !=.
                // Whether a difference is large enough to write and notify depends on that helper,
                // not on exact bitwise comparison.
                if( AcctgMath.IsNotEqual( _model.Amount, value ) )
                {
                    _model.Amount = value;
                    RaisePropertyChanged( "Amount" );
                }
            }
        }

        /// <summary>
        /// Gets or sets the Voided indicator.
        /// </summary>
        public bool Voided
        {
            get
            {
                return _model.Voided;
            }
            set
            {
                // Plain boolean comparison: setting Voided to its current value neither touches
                // the entity nor notifies.
                if( _model.Voided != value )
                {
                    _model.Voided = value;
                    RaisePropertyChanged( "Voided" );
                }
            }
        }

        /// <summary>
        /// Gets or sets the Linked indicator.
        /// </summary>
        public bool Linked
        {
            get
            {
                return _model.Linked;
            }
            set
            {
                // Same guard as Voided, so repeated assignments of the same Linked value from the
                // view do not cause redundant notifications.
                if( _model.Linked != value )
                {
                    _model.Linked = value;
                    RaisePropertyChanged( "Linked" );
                }
            }
        }

        /// <summary>
        /// Gets or sets the MerchantID.
        /// </summary>
        public string MerchantID
        {
            get
            {
                return _model.MerchantID;
            }
            set
            {
                if( _model.MerchantID != value )
                {
                    _model.MerchantID = value;
                    RaisePropertyChanged( "MerchantID" );
                }
            }
        }

        /// <summary>
        /// Gets or sets the MerchantKey.
        /// </summary>
        public string MerchantKey
        {
            get
            {
                return _model.MerchantKey;
            }
            set
            {
                // Written straight into the entity like the other fields; the view model applies
                // no formatting or validation of its own.
                if( _model.MerchantKey != value )
                {
                    _model.MerchantKey = value;
                    RaisePropertyChanged( "MerchantKey" );
                }
            }
        }

        /// <summary>
        /// Gets or sets the VanReference.
        /// </summary>
        public string VanReference
        {
            get
            {
                // The entity member is VANReference while this property and its notification use
                // VanReference. Bindings target this property's name, and that is the name raised
                // here and in RefreshAllProperties.
                return _model.VANReference;
            }
            set
            {
                if( _model.VANReference != value )
                {
                    _model.VANReference = value;
                    // Raised after the entity is updated, using the view model spelling so
                    // bindings on VanReference refresh.
                    RaisePropertyChanged( "VanReference" );
                }
            }
        }

    }
}
