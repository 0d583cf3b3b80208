using System;
using System.Collections;
using System.Linq;
using Sage.CRE300.AccountingCore.Interfaces;

// The members of the AR entities that only the accounting UI (005) reads and writes. The record mappers do not
// store the payer, notes, links and voided flag of an electronic payment nor the deposit and invoice fields below.
namespace Sage.CRE300.AccountingCore.Entities
{
    public partial class ReceivableElectronicPayment
    {
        public string AccountLastFour { get { return Last4; } set { Last4 = value; } }
        public DateTime? PaymentDate { get { return TransactionDate; } set { TransactionDate = value; } }
        public DateTime? PaymentTime { get; set; }
        public string PaymentType { get; set; }
        public string MerchantKey { get; set; }
        public bool Voided { get; set; }
        public string PayerName { get; set; }
        public string FirstName { get; set; }
        public string MiddleInitial { get; set; }
        public string LastName { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Zip { get; set; }
        public string Country { get; set; }
        public string EmailAddress { get; set; }
        public string Telephone { get; set; }
        public string Fax { get; set; }
        public string AVSResult { get; set; }
        public string CVVResult { get; set; }
        public double TaxAmount { get; set; }
        public double ShippingAmount { get; set; }
        public string Notes { get; set; }
        public ArrayList Links { get; set; }
    }

    public partial class ARDeposit
    {
        public ushort DepositTypeNumber { get; set; }
        public string DepositType { get; set; }
    }

    public partial class ARDepositItem
    {
        public string Payer { get; set; }
        public DateTime? CustomerCashReceiptDate { get; set; }
        public string CustomerBankAccountCode { get; set; }
    }

    public partial class ARStatus
    {
        /// <summary>
        /// The status of an invoice: 1 once cash receipts apply to it; other values show as their number.
        /// </summary>
        public enum StatusValues : short { Open = 1 }

        public string Contract { get; set; }
        public string Job { get; set; }
        public double RetainageHeld { get; set; }
        public double FinanceCharge { get; set; }
    }

    public partial class EntityContainer
    {
        /// <summary>
        /// Adds an entity that already names its repository, keeping its edited state.
        /// </summary>
        public void AddEntity(IEntityBase entity)
        {
            if (!_entities.Contains(entity))
                _entities.Add(entity);
        }

        /// <summary>
        /// Whether an entity was added, changed or removed.
        /// </summary>
        public bool HasChanges()
        {
            return _entities.Any(e => e.EditedState != EditedState.None && e.EditedState != EditedState.NotEdited && e.EditedState != EditedState.Detached);
        }

        public void Clear()
        {
            _entities.Clear();
        }
    }
}
