/*
 * Presents one fee setting for a payment type by pairing an SPSFee with its SPSPaymentType. The
 * payment name and merchant id are read-only values taken from the two models. Fee percent, flat
 * fee and GL account write straight through to the stored SPSFee and raise a change notice only
 * when the value differs.
 */
using Sage.CRE300.AccountingCore;
using Sage.CRE300.AccountingCore.Entities;
using Sage.CRE300.AccountingUI.MvvmInfrastructure;

namespace Sage.CRE300.AccountingUI.ReceiveableElectronicPayments
{
    public class PaymentFeeViewModel : ViewModelBase
    {
        private SPSFee _feeModel;
        private SPSPaymentType _paymentTypeModel;

        /// <summary>
        /// Both models are stored as given; if either is null, the getters that read it throw.
        /// </summary>
        public PaymentFeeViewModel(SPSFee feeModel, SPSPaymentType paymentTypeModel)
        {
            _feeModel = feeModel;
            _paymentTypeModel = paymentTypeModel;
        }

        public string PaymentName
        {
            get { return _paymentTypeModel.PaymentName; }
        }

        public string MerchantId
        {
            get { return _feeModel.MerchantId; }
        }


        public double FeePercent
        {
            get { return _feeModel.FeePercent; }
            set
            {
                // The doubles are compared through AcctgMath, so a notice is raised only when that
                // helper judges the old and new values to be different.
                if (AcctgMath.IsNotEqual(_feeModel.FeePercent, value))
                {
                    _feeModel.FeePercent = value;
                    RaisePropertyChanged("FeePercent");
                }
            }
        }

        public double FlatFee
        {
            get { return _feeModel.FlatFee; }
            set
            {
                if (AcctgMath.IsNotEqual(_feeModel.FlatFee, value))
                {
                    _feeModel.FlatFee = value;
                    RaisePropertyChanged("FlatFee");
                }
            }
        }

        public string GLAccount
        {
            get { return _feeModel.GLAccount; }
            set
            {
                // Uses a plain string comparison, so a change in letter case alone counts as a
                // change.
                if (_feeModel.GLAccount != value)
                {
                    _feeModel.GLAccount = value;
                    RaisePropertyChanged("GLAccount");
                }
            }
        }
    }
}
