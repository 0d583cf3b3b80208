#region

using System;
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
	/// ARDeposit repository
	/// </summary>
	public class ARDepositRepository : RepositoryBase<ARDeposit, ARDepositKey>, IARDepositRepository
	{
		private const string _qualifiedName = "Sage.CRE300.AcctgInfrastructure.Repositories.ARDepositRepository";

		private ARDepositDataMapper _dataMapper;

        public void OpenSession(string dataFolder, int fileNum)
		{
			_dataFolder = new DataFolder(dataFolder, CursorMode.FKCounted);
			_fileNum = fileNum;
		}

		/// <summary>
		/// Adds the specified entity to the repository.
		/// </summary>
		/// <param name="entity">the entity to be added.</param>
		public override void Add(ARDeposit entity)
		{
            if (_fileNum == 0 )
                return;

            if (string.IsNullOrEmpty(entity.BankAccount))
                return;
            
            var record = new GenericRecord<ARDeposit>(_fileNum, _dataFolder, (int)ARDepositRecords.NARDeposit, DataMapper) { Data = entity };
            record.Insert();
            if (!record.FetchEQ((int)ARDepositKeys.DepositIdKey))
                throw new DataException(string.Format("Data Conflict: {0} could not be added.", "Deposit"));
            
		}

		/// <summary>
		/// Gets the specified key.
		/// </summary>
		/// <param name="key">The primary key.</param>
		/// <returns>an instance of an ARDeposit entity</returns>
		public override ARDeposit Get(ARDepositKey key)
		{
			if (_fileNum == 0)
				return null;

			var record = new GenericRecord<ARDeposit>(_fileNum, _dataFolder, (int)ARDepositRecords.NARDeposit, DataMapper) { Data = new ARDeposit { PrimaryKey = key } };
			if (!record.FetchEQ((int)ARDepositKeys.DepositIdKey))
				return null;
			record.Data.RepositoryQualifiedName = _qualifiedName;
			return record.Data;
		}

		/// <summary>
		/// Removes the entity with the specific key.
		/// </summary>
		/// <param name="key">The primary key.</param>
		public override void Remove(ARDepositKey key)
		{
			if (_fileNum == 0)
				return;
			var record = new GenericRecord<ARDeposit>(_fileNum, _dataFolder, (int)ARDepositRecords.NARDeposit, DataMapper) { Data = new ARDeposit { PrimaryKey = key } };
			if (record.FetchEQ((int)ARDepositKeys.DepositIdKey, true))
				record.Delete();
		}

		/// <summary>
		/// Updates the specified entity.
		/// </summary>
		/// <param name="entity">The entity to be updated.</param>
		public override void Update(ARDeposit entity)
		{
			if (_fileNum == 0)
				return;
			var record = new GenericRecord<ARDeposit>(_fileNum, _dataFolder, (int)ARDepositRecords.NARDeposit, DataMapper) { Data = new ARDeposit { PrimaryKey = entity.PrimaryKey } };
			if (!record.FetchEQ((int)ARDepositKeys.DepositIdKey, true))
				throw new DataConflictWithObjectException(string.Format("Data Conflict:  {0} has changed.", "Deposit"), null);
			if (record.Data.DateTimeStamp.Equals(entity.DateTimeStamp))
			{
				record.Data = entity;
				record.Update();
				record.FetchEQ((int) ARDepositKeys.DepositIdKey);
			}
			else
			{
				record.UnlockAllRecords();
				throw new DataConflictWithObjectException(string.Format("Data Conflict:  {0} has changed.", "Deposit"), record.Data);
			}
		}

		public override void Initialize(ARDeposit entity)
		{
			// initialize an entity's defaults here
			entity.RepositoryQualifiedName = QualifiedName; // required
			entity.EditedState = EditedState.Added;  // required
		}

		public override string QualifiedName
		{
			get { return _qualifiedName; }
		}

		private ARDepositDataMapper DataMapper
		{
			get
			{
				if (_dataMapper == null)
				{
					_dataMapper = new ARDepositDataMapper();
				}
				return _dataMapper;
			}
		}

		/// <summary>
		/// Allows IEnumerable list of depostits to be retrieved.
		/// </summary>
		/// <param name="bankAccount">The bank account for the deposits.</param>
		/// <param name="depositFromDate">The from date for the desposit.</param>
        /// <param name="depositToDate">The to date for the desposit.</param>
		public IEnumerable<ARDeposit> GetDepositsForBankAccountAndDepositDateRange(string bankAccount, DateTime depositFromDate, DateTime depositToDate)
        {
            List<ARDeposit> returnDeposits = new List<ARDeposit>();

            if (_fileNum == 0)
                return returnDeposits;

            var record = new GenericRecord<ARDeposit>(_fileNum, _dataFolder, (int)ARDepositRecords.NARDeposit, DataMapper) { Data = new ARDeposit { BankAccount = bankAccount, DepositDate = depositFromDate } };

            // See if an item for the bank account and deposit date exists.
            if (record.FetchGE((int)ARDepositKeys.DepositIdKey))
            {
                while (
                    (record.Data.BankAccount.Equals(bankAccount, System.StringComparison.CurrentCultureIgnoreCase)) &&
                    (record.Data.DepositDate <= depositToDate)
                )
                {
                    // Add a deposit record to our collection.
                    returnDeposits.Add(record.Data);
                    record.Data = new ARDeposit();

                    // Get the next item.
                    if (!record.FetchNext((int)ARDepositKeys.DepositIdKey))
                        break;
                }
            }
            return returnDeposits;
		}
	}
}
