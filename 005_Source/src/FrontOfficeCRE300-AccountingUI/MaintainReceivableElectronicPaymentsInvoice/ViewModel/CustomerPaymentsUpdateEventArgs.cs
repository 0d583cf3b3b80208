/*
 * Carries an optional error message back from an Updated subscriber to the raising view model.
 */
namespace Sage.CRE300.AccountingUI.ReceiveableElectronicPayments.ViewModel
{
    using System;

    public class CustomerPaymentsUpdateEventArgs : EventArgs
    {
        public String ErrorMessage { get; set; }
    }
}
