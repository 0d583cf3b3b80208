using System;
using System.Collections.Generic;
using Sage.CRE300.AccountingCore.Entities;
using Sage.CRE300.AccountingCore.Models;

namespace Sage.CRE300.AcctgInfrastructure.Interfaces.Service_Interfaces
{
    /// <summary>
    /// This interface will serve for the major operations on the cash receipt module using the business logic in
    /// the AcctgBusLogic, while calling the UIServices exposed by the Sage (non-CRE services)
    /// </summary>
    public interface IARCashReceiptService
    {
        #region Properties
        /// <summary>
        /// Reporting task ID supplied by the SPS parent application
        /// </summary>
        short TaskID { set; }
        #endregion

        /// <summary>
        /// Creates a Cash Receipt for the given ElectronicPayment, which is the core entity of the
        /// Sage Payment Solutions product.
        /// </summary>
        /// <param name="deposit">Base of the cash receipt that is being created</param>
        /// <param name="depositItem">AR Deposit Item, which shows the invoices being paid, and their amounts</param>
        /// <param name="cashReceipt">Model consisting of information not availalbe in Entities. Mostly additional customer information.</param>
        /// <param name="customerGLPrefix">Customer GL prefix</param>
        void CreateSPSCashReceipt(ARDeposit deposit, ARDepositItem depositItem, ARCashReceipt cashReceipt, string customerGLPrefix);
        void CreateManualCashReceipt(ARDeposit deposit, ARDepositItem depositItem, ARCashReceipt cashReceipt, string customerGLPrefix);
        void CreateCashReceiptAndElectronicPaymentRecord(ARDeposit deposit, ARDepositItem depositItem, ARCashReceipt cashReceipt, string customerGLPrefix, ReceivableElectronicPayment receivableElectronicPayment);
        /// <summary>
        /// Generate the Cash Receipt's next Run Number
        /// </summary>
        /// <returns>The next valid runNbr for a Cash Receipt</returns>
        uint IncrementAndReturnLastRun();

        bool ValidateDepositDateAndGLPeriod(string bankAcct, DateTime depositDate, string customerGLPrefix, out string errorOrWarnMsg);

        ARCashReceipt GetCashReceiptForCustomer(string customer); 

        IDictionary<int, string> AmountTypeLookups();
    }
}
