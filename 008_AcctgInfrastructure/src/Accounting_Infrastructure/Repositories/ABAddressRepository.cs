namespace Sage.CRE300.AcctgInfrastructure.Repositories
{
   using System;
   using System.Data;
   using Sage.CRE300.AccountingCore.Entities;
   using Sage.CRE300.AccountingCore.Interfaces;
   using Sage.CRE300.AcctgInfrastructure.DataMappers;
   using Sage.Data.CRE;
   using Sage.Data.CRE.Transactional;

   /// <summary>
   /// ABAddress Repository
   /// </summary>
   public class ABAddressRepository : RepositoryBase<ABAddress, ABAddressKey>, IABAddressRepository
   {
      /// <summary>
      /// Repository qualified name
      /// </summary>
      private const string QName = "Sage.CRE300.AcctgInfrastructure.Repositories.ABAddressRepository";

      /// <summary>
      /// Data mapper reference
      /// </summary>
      private ABAddressDataMapper _dataMapper;

      /// <summary>
      /// Record number for address (CRE.ABACCT) where ADIR is 2
      /// </summary>
      private const int RecordNum = 5;

      /// <summary>
      /// Creates a data source session
      /// </summary>
      /// <param name="dataFolder">Name of data folder</param>
      /// <param name="fileNum">Number of the file for ship-to locations in Accounting II</param>
      public void OpenSession(string dataFolder, int fileNum)
      {
         this._dataFolder = new DataFolder(dataFolder, CursorMode.ReadWrite, "", "");
         this._fileNum = fileNum;
      }

      /// <summary>
      /// Get's a ship-to address record based on key
      /// </summary>
      /// <param name="key">Key based on ACCTNBR:ACCTNBR2:ACCT:SHIPTO</param>
      /// <returns>The requested ABAddress Entity</returns>
      public override ABAddress Get(ABAddressKey key)
      {
         if (this._fileNum != 0)
         {
            var address = new GenericRecord<ABAddress>(this._fileNum, this._dataFolder, ABAddressRepository.RecordNum, DataMapper) { Data = new ABAddress() { PrimaryKey = key } };

            if (address.FetchEQ(ABAddressRepository.PRIMARY_KEY, false))
            {
               address.Data.RepositoryQualifiedName = ABAddressRepository.QName;
               return address.Data;
            }
         }

         return null;
      }

      /// <summary>
      /// Add ship-to address to Accounting file
      /// </summary>
      /// <param name="entity">The ABAddress to be added.</param>
      public override void Add(ABAddress entity)
      {
         if (this._fileNum != 0)
         {
            var address = new GenericRecord<ABAddress>(this._fileNum, this._dataFolder, ABAddressRepository.RecordNum, DataMapper) { Data = entity };

            address.Insert();
            if (!address.FetchEQ(ABAddressRepository.PRIMARY_KEY, false))
            {
               throw new DataException(string.Format("Data Conflict: ABAddress could not be added."));
            }
         }
      }

      /// <summary>
      /// Removes the ship-to address with the given key.
      /// </summary>
      /// <param name="key">Key for deleting ship-to.</param>
      public override void Remove(ABAddressKey key)
      {
         if (this._fileNum != 0)
         {
            var address = new GenericRecord<ABAddress>(this._fileNum, this._dataFolder, ABAddressRepository.RecordNum, DataMapper) { Data = new ABAddress() { PrimaryKey = key } };

            // Lock the record for write
            if (address.FetchEQ(ABAddressRepository.PRIMARY_KEY, true))
            {
               address.Delete();
            }
         }
      }

      /// <summary>
      /// Updates the the specified ship-to
      /// </summary>
      /// <param name="entity">ABAddress entity to be updated</param>      
      public override void Update(ABAddress entity)
      {
         if (this._fileNum != 0)
         {
            GenericRecord<ABAddress> address = new GenericRecord<ABAddress>(this._fileNum, this._dataFolder, ABAddressRepository.RecordNum, DataMapper) { Data = new ABAddress() { PrimaryKey = entity.PrimaryKey } };

            // Lock the record for write
            if (address.FetchEQ(ABAddressRepository.PRIMARY_KEY, true))
            {
               if (address.Data.DateTimeStamp.Equals(entity.DateTimeStamp))
               {
                  address.Data = entity;
                  address.Update();
                  address.FetchEQ(ABAddressRepository.PRIMARY_KEY, false);
               }
               else
               {
                  address.UnlockAllRecords();
                  throw new DataConflictWithObjectException(string.Format("Data Conflict:  ABAddress has changed."), address.Data);
               }
            }
            else
            {
               throw new DataConflictWithObjectException(string.Format("Data Conflict:  ABAddress has changed."), null);
            }
         }
      }

      /// <summary>
      /// Inserts or updates the given entity
      /// </summary>
      /// <param name="entity">Entity to be inserted or updated</param>
      public void Upsert(ABAddress entity)
      {
         if (this._fileNum != 0)
         {
            var address = new GenericRecord<ABAddress>(this._fileNum, this._dataFolder, ABAddressRepository.RecordNum, DataMapper) { Data = new ABAddress() { PrimaryKey = entity.PrimaryKey } };

            // Lock the record for write
            if (address.FetchEQ(ABAddressRepository.PRIMARY_KEY, true))
            {
               if (address.Data.DateTimeStamp.Equals(entity.DateTimeStamp))
               {
                  address.Data = entity;
                  address.Update();
                  address.FetchEQ(ABAddressRepository.PRIMARY_KEY, false);
               }
               else
               {
                  address.UnlockAllRecords();
                  throw new DataConflictWithObjectException(string.Format("Data Conflict:  ABAddress has changed."), address.Data);
               }
            }
            else
            {
               this.Add(entity);
            }
         }
      }

      /// <summary>
      /// Initializing a ship-to address is not supported.
      /// </summary>
      /// <param name="entity">Entity to be initialized.</param>
      public override void Initialize(ABAddress entity)
      {
         throw new NotImplementedException();
      }

      /// <summary>
      /// Gets the Qualified Name for the Repository. 
      /// </summary>
      public override string QualifiedName
      {
         get
         {
            return ABAddressRepository.QName;
         }
      }

      /// <summary>
      /// Gets current data mapper instance, or new instance if null.
      /// </summary>
      private ABAddressDataMapper DataMapper
      {
         get
         {
            return this._dataMapper ?? (this._dataMapper = new ABAddressDataMapper());
         }
      }
   }
}
