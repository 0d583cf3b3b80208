/*
 * Declares the operations on receivable electronic payment records. These create records, either
 * bare or from a payment response with an optional AR deposit item, and update, remove by key or
 * entity, and fetch them. They also link or unlink AR deposit items.
 */
using System.Collections.Generic;
using Sage.CRE300.AccountingCore.Entities;

namespace Sage.CRE300.AcctgInfrastructure.Interfaces.Service_Interfaces
{
    public interface IREPService
    {
        bool CreatePayment(IPaymentResponseReturned spsResponse, ReceivableElectronicPayment repEntity);
        bool CreatePayment(IPaymentResponseReturned spsResponse, ReceivableElectronicPayment repEntity, ARDepositItem arDepositItem); 
        bool UpdatePayment(ReceivableElectronicPayment repEntity);
        bool CreatePayment(ReceivableElectronicPayment repEntity);
        void InitializeNewPayment(ReceivableElectronicPayment rep);
        IEnumerable<ReceivableElectronicPayment> GetAllUnlinkedGTKey(string key, int take);
        void LinkDepositItemAndPayment(string electronicPaymentID, ARDepositItemKey arDepositItem);
        void UnlinkDepositItem(ARDepositItemKey arDepositItem);
        bool RemovePayment(string key);
        bool RemovePayment(ReceivableElectronicPayment rep);
        ReceivableElectronicPayment GetPayment(string key);
        List<ARDepositItem> GetARDepositItemsForDeposit(ARDepositKey primaryKey); 
        /// <summary>
        /// The amount is a double here, while IPaymentResponseReturned.Amount is a decimal.
        /// </summary>
        List<ARDepositItem> GetUnlinkedARDepositItemsForCustomerAndAmount(string customer, double amount); 

    }
}
