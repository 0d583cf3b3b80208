using Sage.CRE300.AccountingCore.Entities;

namespace Sage.CRE300.AccountingUI.ReceiveableElectronicPayments.ViewModel
{
    /// <summary>
    /// Provides a window for linking A REP to a cash receipt or deposit item
    /// </summary>
    public interface IARPaymentLinkViewModelView
    {
        /// <summary>
        /// Show a message
        /// </summary>
        /// <param name="message"></param>
        /// <param name="isError"></param>
        void ShowMessage(string message,bool isError);
        /// <summary>
        /// Close the dialog
        /// </summary>
        /// <param name="key"></param>
        void CloseView(ARDepositItemKey key);
    }
}
