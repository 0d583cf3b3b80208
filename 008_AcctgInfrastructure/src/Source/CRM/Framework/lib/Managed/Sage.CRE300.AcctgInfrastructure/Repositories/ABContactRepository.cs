namespace Sage.CRE300.AcctgInfrastructure.Repositories
{
    #region Using Directives
    using System;
    using System.Data;

    using Sage.CRE300.AccountingCore.Entities;
    using Sage.CRE300.AccountingCore.Interfaces;
    using Sage.CRE300.AcctgInfrastructure.DataMappers;
    using Sage.Data.CRE;
    using Sage.Data.CRE.Transactional;
    #endregion

    /// <summary>
    /// Repository for EntityABContact objects.
    /// </summary>
    public class ABContactRepository : RepositoryBase<ABContact, string>, IABContactRepository
    {
        #region Constructors

        #endregion

        #region Methods
        /// <summary>
        /// Opens the Session.
        /// </summary>
        /// <param name="dataFolder">The Data Folder for the Session.</param>
        /// <param name="fileNum">The Company file number.</param>
        public void OpenSession(string dataFolder, int fileNum)
        {
            _dataFolder = new DataFolder(dataFolder);
            _fileNum = fileNum;
        }


        /// <summary>
        /// Gets am ABContact object by its primary key.
        /// </summary>
        /// <param name="key">The primary key of the ABContact object to get.</param>
        public override ABContact Get(string key)
        {
			if (_fileNum != 0)
            {
                var gr = new GenericRecord<ABContact>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new ABContact() { PrimaryKey = key } };
                if (gr.FetchEQ(0, false))
                {
                    gr.Data.RepositoryQualifiedName = QName;
                    return gr.Data;
                }
            }

            return null;
        }


        /// <summary>
        /// Adds a ABContact object in the repository.
        /// </summary>
        /// <param name="entity">The ABContact object to add.</param>
        public override void Add(ABContact entity)
        {
            if (_fileNum != 0)
            {
                var gr = new GenericRecord<ABContact>(_fileNum, _dataFolder, RecordNum, DataMapper)
                                                {
                                                    Data = entity
                                                };
                gr.Insert();

                if (!gr.FetchEQ(0, false))
                {
                    throw new DataException(string.Format("Data Conflict: ABContact could not be added."));
                }
            }
        }

        /// <summary>
        /// Removes a ABContact object from the repository.
        /// </summary>
        /// <param name="key">The primary key of the ABContact object to remove.</param>
        public override void Remove(string key)
        {
            if (_fileNum != 0)
            {
				var gr = new GenericRecord<ABContact>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new ABContact() { PrimaryKey = key } };
				if (gr.FetchEQ(0, true))
                {
	                gr.Delete();
                }
            }
        }

        /// <summary>
        /// Updates a ABContact object in the repository.
        /// </summary>
        /// <param name="entity">The ABContact object to update.</param>
        public override void Update(ABContact entity)
        {  
			if (_fileNum != 0)
            {
                GenericRecord<ABContact> gr = new GenericRecord<ABContact>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new ABContact() { PrimaryKey = entity.PrimaryKey } };
                if (gr.FetchEQ(0, true))
                {
					if (gr.Data.DateTimeStamp.Equals(entity.DateTimeStamp))
                    {
                        gr.Data = entity;
                        gr.Update();
                        gr.FetchEQ(0, false);
                    }
                    else
                    {
                        gr.UnlockAllRecords();

						string msg = string.Format("Data Conflict:  ABContact has changed.");
                        throw new DataConflictWithObjectException(msg, gr.Data);
                    }
                }
                else
                {
                    string msg = string.Format("Data Conflict:  ABContact has changed.");
                    throw new DataConflictWithObjectException(msg, null);
                }
            }
        }

        /// <summary>
        /// Updates or inserts (upserts) a ABContact object in the repository.
        /// </summary>
        /// <param name="entity">The ABContact object to update or insert.</param>
        public void Upsert(ABContact entity)
        {
			if (_fileNum != 0)
            {
                GenericRecord<ABContact> gr = new GenericRecord<ABContact>(
                                                     _fileNum, _dataFolder, RecordNum, DataMapper)
                                                     {
														 Data = new ABContact() { PrimaryKey = entity.PrimaryKey }
                                                     };
                if (gr.FetchEQ(0, true))
                {
					if (gr.Data.DateTimeStamp.Equals(entity.DateTimeStamp))
                    {
                        gr.Data = entity;
                        gr.Update();
                        gr.FetchEQ(0, false);
                    }
                    else
                    {
                        gr.UnlockAllRecords();

						string msg = string.Format("Data Conflict:  ABContact has changed.");
                        throw new DataConflictWithObjectException(msg, gr.Data);
                    }
                }
                else
                {
                    Add(entity);
				}
			}
		}

        /// <summary>
        /// Initializes a new object.
        /// </summary>
        /// <param name="entity">A reference to the entity to initialize.</param>
        public override void Initialize(ABContact entity)
        {
            entity.RepositoryQualifiedName = QualifiedName;
            entity.EditedState = EditedState.Added;
        }

        #endregion

        #region Fields


        public override string QualifiedName { get { return QName; } }
        private const string QName = "Sage.CRE300.AcctgInfrastructure.Repositories.ABContactRepository";
        private const int RecordNum = 1;
        private ABContactDataMapper _dataMapper;

        #endregion

        #region Properties

        private ABContactDataMapper DataMapper
        {
            get { return (_dataMapper ?? (_dataMapper = new ABContactDataMapper())); }
        }

        #endregion
    }
}//namespace
