/*
 * Stores deposit line items and finds them either by their deposit (bank account, date and deposit
 * ID) or by customer and amount. OpenSession sets the data folder and file number; while the file
 * number is zero, Get returns null, the list queries return empty lists and writes do nothing.
 * Both list queries position at the first index entry at or after a partial key, then step forward
 * while the leading fields still match, so results come in index order. Update writes only when
 * the stored timestamp equals the entity's, and Initialize marks new items as added.
 */
#region

using System.Collections.Generic;
using System.Data;
using Sage.CRE300.AcctgInfrastructure.DataMappers;
using Sage.CRE300.AccountingCore.Entities;
using Sage.CRE300.AccountingCore.Interfaces;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

#endregion

namespace Sage.CRE300.AcctgInfrastructure.Repositories
{
	/// <summary>
	/// ARDepositItem repository
	/// </summary>
	public class ARDepositItemRepository : RepositoryBase<ARDepositItem, ARDepositItemKey>, IARDepositItemRepository
	{
		/// <summary>
		/// Stamped onto entities returned by Get and returned by QualifiedName.
		/// </summary>
		private const string _qualifiedName = "Sage.CRE300.AcctgInfrastructure.Repositories.ARDepositItemRepository";

		/// <summary>
		/// Backing field for DataMapper, left null until first use.
		/// </summary>
		private ARDepositItemDataMapper _dataMapper;

        public void OpenSession(string dataFolder, int fileNum)
		{
			_dataFolder = new DataFolder(dataFolder, CursorMode.FKCounted);
			_fileNum = fileNum;
		}

		/// <summary>
		/// Adds the specified entity to the repository.
		/// </summary>
		/// <param name="entity">the entity to be added.</param>
		public override void Add(ARDepositItem entity)
		{
			if (_fileNum == 0)
				return;
			// An item without a bank account is skipped: nothing is inserted and no error is
			// raised.
			if (string.IsNullOrEmpty(entity.BankAccount))
				return;

			var record = new GenericRecord<ARDepositItem>(_fileNum, _dataFolder, (int)ARDepositItemRecords.NARDepositItem, DataMapper) { Data = entity };
			record.Insert();
			// The row is read back by its deposit-item key to confirm the insert; if it is absent,
			// a DataException is thrown.
			if (!record.FetchEQ((int)ARDepositItemKeys.DepositItemIDKey))
				throw new DataException(string.Format("Data Conflict: {0} could not be added.", "Deposit Item"));
		}

		/// <summary>
		/// Gets the specified key.
		/// </summary>
		/// <param name="key">The primary key.</param>
		/// <returns>an instance of an ARDepositItem entity</returns>
		public override ARDepositItem Get(ARDepositItemKey key)
		{
			if (_fileNum == 0)
				return null;

			var record = new GenericRecord<ARDepositItem>(_fileNum, _dataFolder, (int)ARDepositItemRecords.NARDepositItem, DataMapper) { Data = new ARDepositItem() };
			// Only the key is set; a miss returns null.
			record.Data.PrimaryKey = key;
			if (!record.FetchEQ((int)ARDepositItemKeys.DepositItemIDKey))
				return null;
			record.Data.RepositoryQualifiedName = _qualifiedName;
			return record.Data;
		}

		/// <summary>
		/// Removes the entity with the specific key.
		/// </summary>
		/// <param name="key">The primary key.</param>
		public override void Remove(ARDepositItemKey key)
		{
			if (_fileNum == 0)
				return;
			var record = new GenericRecord<ARDepositItem>(_fileNum, _dataFolder, (int)ARDepositItemRecords.NARDepositItem, DataMapper) { Data = new ARDepositItem() };
			record.Data.PrimaryKey = key;
			// Delete runs only when the key is found, so a missing key is a silent no-op.
			if (record.FetchEQ((int)ARDepositItemKeys.DepositItemIDKey, true))
				record.Delete();
		}

		/// <summary>
		/// Updates the specified entity.
		/// </summary>
		/// <param name="entity">The entity to be updated.</param>
		public override void Update(ARDepositItem entity)
		{
			if (_fileNum == 0)
				return;
			var record = new GenericRecord<ARDepositItem>(_fileNum, _dataFolder, (int)ARDepositItemRecords.NARDepositItem, DataMapper) { Data = new ARDepositItem { PrimaryKey = entity.PrimaryKey } };
			// A row that no longer exists is reported as a conflict with no object attached.
			if (!record.FetchEQ((int)ARDepositItemKeys.DepositItemIDKey, true))
				throw new DataConflictWithObjectException(string.Format("Data Conflict:  {0} has changed.", "Deposit Item"), null);
			// Refuses the write if the stored timestamp differs from the one the caller loaded.
			if (record.Data.DateTimeStamp.Equals(entity.DateTimeStamp))
			{
				record.Data = entity;
				record.Update();
				record.FetchEQ((int)ARDepositItemKeys.DepositItemIDKey);
			}
			else
			{
				// The fetch above passed true; UnlockAllRecords runs before the conflict is thrown
				// with the stored copy attached.
				record.UnlockAllRecords();
				throw new DataConflictWithObjectException(string.Format("Data Conflict:  {0} has changed.", "Deposit Item"), record.Data);
			}
		}

		public override void Initialize(ARDepositItem entity)
		{
			// initialize an entity's defaults here
			entity.RepositoryQualifiedName = QualifiedName; // required
			entity.EditedState = EditedState.Added;  // required
		}

		public override string QualifiedName
		{
			get { return _qualifiedName; }
		}

		private ARDepositItemDataMapper DataMapper
		{
			// Created on first access and reused afterwards.
			get
			{
				if (_dataMapper == null)
				{
					_dataMapper = new ARDepositItemDataMapper();
				}
				return _dataMapper;
			}
		}

		/// <summary>
		/// Allows all deposit items for the specified deposit to be retrieved.
		/// </summary>
		/// <param name="deposit">The deposit to be used to find the deposit items.</param>
		/// <returns>An IEnumerable collection of deposit items for the specified deposit.</returns>
		public IEnumerable<ARDepositItem> GetItemsForDeposit(ARDepositKey deposit)
		{
            // Callers always get a list, never null, even when no file is open.
            var returnItems = new List<ARDepositItem>();

            if (_fileNum == 0)
                return returnItems;


            var record = new GenericRecord<ARDepositItem>(_fileNum, _dataFolder, (int)ARDepositItemRecords.NARDepositItem, DataMapper);
            record.Data = new ARDepositItem();
            // These three fields form the partial key that FetchGE positions on.
            record.Data.BankAccount = deposit.BankAccount;
            record.Data.DepositDate = deposit.DepositDate;
            record.Data.DepositId = deposit.DepositId;

            // See if an item for the deposit exists.
            if (record.FetchGE((int)ARDepositItemKeys.DepositItemIDKey))
            {
                // Text fields match in a case-insensitive way under the current culture, and the
                // date must be exactly equal. For example, searching bank "CHK", deposit "d7"
                // takes stored rows "chk"/"D7" with that date and stops at the first row whose
                // bank, date or ID differs.
                while (
                    (record.Data.BankAccount.Equals(deposit.BankAccount, System.StringComparison.CurrentCultureIgnoreCase)) &&
                    (record.Data.DepositDate.Equals(deposit.DepositDate)) &&
                    (record.Data.DepositId.Equals(deposit.DepositId, System.StringComparison.CurrentCultureIgnoreCase))
                )
                {
                    // Add a deposit for the deposit Id.
                    returnItems.Add(record.Data);
                    // Gives the next fetch its own object instead of the one already stored in the
                    // list.
                    record.Data = new ARDepositItem();

                    // Get the next item.
                    if (!record.FetchNext((int)ARDepositItemKeys.DepositItemIDKey))
                        break;
                }
            }
            return returnItems;
		}

        /// <summary>
        /// Every matching item, whether or not it has an electronic payment ID.
        /// </summary>
        public IEnumerable<ARDepositItem> GetItemsForCustomerAndAmount(string customer, double amount)
        {
            return _GetItemsForCustomerAndAmount(customer, amount, ItemLinkedType.All);
        }

        /// <summary>
        /// Only items whose electronic payment ID is not the empty string.
        /// </summary>
        public IEnumerable<ARDepositItem> GetLinkedItemsForCustomerAndAmount(string customer, double amount)
        {
            return _GetItemsForCustomerAndAmount(customer, amount, ItemLinkedType.Linked);
        }

        /// <summary>
        /// Only items whose electronic payment ID is the empty string.
        /// </summary>
        public IEnumerable<ARDepositItem> GetUnlinkedItemsForCustomerAndAmount(string customer, double amount)
        {
            return _GetItemsForCustomerAndAmount(customer, amount, ItemLinkedType.Unlinked);
        }
        /// <summary>
        /// Shared scan for the three public wrappers: positions on the customer index at the first
        /// entry at or after (customer, amount), then walks forward.
        /// </summary>
        private IEnumerable<ARDepositItem> _GetItemsForCustomerAndAmount(string customer, double amount, ItemLinkedType linkedType)
        {
            var returnItems = new List<ARDepositItem>();

            if (_fileNum == 0)
                return returnItems;

            var record = new GenericRecord<ARDepositItem>(_fileNum, _dataFolder, (int)ARDepositItemRecords.NARDepositItem, DataMapper);
            record.Data = new ARDepositItem();
            record.Data.Customer = customer;
            record.Data.Amount = amount;

            // See if an item for the customer and payment amount exists.
            if (record.FetchGE((int)ARDepositItemKeys.CustomerKey))
            {
                // Amount must equal exactly as a double, so 150.0 matches only 150.0, and the scan
                // stops at the first row for another customer or amount.
                while (
                    (record.Data.Customer.Equals(customer, System.StringComparison.CurrentCultureIgnoreCase)) &&
                    (record.Data.Amount == amount)
                )
                {
                    // A null payment ID is not equal to string.Empty, so it counts as linked. For
                    // example, with Unlinked, an item with ID "" is kept and one with any other
                    // value is passed over.
                    if((linkedType == ItemLinkedType.All) ||
                        (linkedType == ItemLinkedType.Linked && record.Data.ElectronicPaymentID != string.Empty)||
                        (linkedType == ItemLinkedType.Unlinked && record.Data.ElectronicPaymentID == string.Empty)) 
                    {
                        // Add the deposit to our collection
                        returnItems.Add(record.Data);
                        // Replaced only after an add; a skipped item's object is reused by the
                        // next fetch, since it is not held in the list.
                        record.Data = new ARDepositItem();
                    }

                    // Get the next item.
                    if (!record.FetchNext((int)ARDepositItemKeys.CustomerKey))
                        break;
                }
            }
            return returnItems;
        }

        /// <summary>
        /// Filter for the customer-and-amount scan, with explicit values 1 to 3.
        /// </summary>
        enum ItemLinkedType
        {
            All = 1,
            Linked = 2,
            Unlinked = 3
        }
	}
}
