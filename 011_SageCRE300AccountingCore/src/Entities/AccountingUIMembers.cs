using System;
using System.ComponentModel;
using System.Linq;
using Sage.CRE300.AccountingCore.Interfaces;

// The members of the AR entities that only the accounting UI (005) reads and writes; the record mappers do not store them.
namespace Sage.CRE300.AccountingCore.Entities
{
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
        /// Adds an entity that already names its repository: a new one (initialized by its repository) is to be added,
        /// and a stored one is modified once a property of it changes.
        /// </summary>
        public void AddEntity(IEntityBase entity)
        {
            if (_entities.Contains(entity))
                return;
            _entities.Add(entity);
            if (entity.EditedState == EditedState.New)
                entity.EditedState = EditedState.Added;
            var notifying = entity as INotifyPropertyChanged;
            if (notifying != null)
                notifying.PropertyChanged += (sender, e) =>
                {
                    if (entity.EditedState == EditedState.None || entity.EditedState == EditedState.NotEdited)
                        entity.EditedState = EditedState.Modified;
                };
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
