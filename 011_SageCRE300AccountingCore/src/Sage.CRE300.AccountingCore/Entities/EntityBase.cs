using System.ComponentModel;
using Sage.CRE300.AccountingCore.Interfaces;

namespace Sage.CRE300.AccountingCore.Entities
{
    /// <summary>
    /// The base of the accounting entities: the primary key, the edited state and the property change notice.
    /// </summary>
    public abstract class EntityBase<TKey> : IEntityBase<TKey>, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public abstract TKey PrimaryKey { get; set; }

        public EditedState EditedState { get; set; }

        public string RepositoryQualifiedName { get; set; }

        /// <summary>
        /// Marks the entity as saved.
        /// </summary>
        public void AcceptChanges()
        {
            EditedState = EditedState.NotEdited;
        }

        /// <summary>
        /// Tells listeners that a property changed.
        /// </summary>
        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>
    /// The primary key of a <see cref="CMPendingDeposit"/>.
    /// </summary>
    public class CMPendingDepositKey
    {
        public string BankAccount { get; set; }

        public System.DateTime DepositDate { get; set; }

        public string DepositID { get; set; }
    }
}
