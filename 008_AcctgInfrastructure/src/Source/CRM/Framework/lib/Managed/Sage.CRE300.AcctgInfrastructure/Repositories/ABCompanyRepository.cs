namespace Sage.CRE300.AcctgInfrastructure.Repositories
{
    #region Using Directives
    using System;
    using System.Data;

    using Sage.CRE300.AccountingCore.Entities;
    using Sage.CRE300.AccountingCore.Interfaces;
    using Sage.CRE300.AcctgInfrastructure.DataMappers;
    using Sage.Business.CRE;
    using Sage.Data.CRE;
    using Sage.Data.CRE.Transactional;
    #endregion

    /// <summary>
    /// Repository for EntityABCompany objects.
    /// </summary>
    public class ABCompanyRepository : RepositoryBase<ABCompany, string>, IABCompanyRepository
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
            _dataFolderPath = dataFolder;
            _fileNum = fileNum;
        }


        /// <summary>
        /// Gets am ABCompany object by its primary key.
        /// </summary>
        /// <param name="key">The primary key of the ABCompany object to get.</param>
        public override ABCompany Get(string key)
        {
			if (_fileNum != 0)
            {
                var gr = new GenericRecord<ABCompany>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new ABCompany() { PrimaryKey = key } };
                if (gr.FetchEQ(0, false))
                {
                    gr.Data.RepositoryQualifiedName = QName;
                    return gr.Data;
                }
            }

            return null;
        }


        /// <summary>
        /// Adds a ABCompany object in the repository.
        /// </summary>
        /// <param name="entity">The ABCompany object to add.</param>
        public override void Add(ABCompany entity)
        {
            if (_fileNum != 0)
            {
                if (entity.Region == null)
                {
                    var service = new FormattingService(_dataFolderPath, "", "");
                    var regionTable = service.GetSanitizedCustomListForFieldCode(688);
                    var rows = regionTable.Rows[0];
                    var value = rows[2];
                    entity.Region = value.ToString();
                }

                var gr = new GenericRecord<ABCompany>(_fileNum, _dataFolder, RecordNum, DataMapper)
                                                {
                                                    Data = entity
                                                };
                gr.Insert();

                if (!gr.FetchEQ(0, false))
                {
                    throw new DataException(string.Format("Data Conflict: ABCompany could not be added."));
                }
            }
        }

        /// <summary>
        /// Removes a ABCompany object from the repository.
        /// </summary>
        /// <param name="key">The primary key of the ABCompany object to remove.</param>
        public override void Remove(string key)
        {
            if (_fileNum != 0)
            {
				var gr = new GenericRecord<ABCompany>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new ABCompany() { PrimaryKey = key } };
				if (gr.FetchEQ(0, true))
                {
	                gr.Delete();
                }
            }
        }

        /// <summary>
        /// Updates a ABCompany object in the repository.
        /// </summary>
        /// <param name="entity">The ABCompany object to update.</param>
        public override void Update(ABCompany entity)
        {  
			if (_fileNum != 0)
            {
                GenericRecord<ABCompany> gr = new GenericRecord<ABCompany>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new ABCompany() { PrimaryKey = entity.PrimaryKey } };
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

						string msg = string.Format("Data Conflict:  ABCompany has changed.");
                        throw new DataConflictWithObjectException(msg, gr.Data);
                    }
                }
                else
                {
                    string msg = string.Format("Data Conflict:  ABCompany has changed.");
                    throw new DataConflictWithObjectException(msg, null);
                }
            }
        }

        /// <summary>
        /// Updates or inserts (upserts) a ABCompany object in the repository.
        /// </summary>
        /// <param name="entity">The ABCompany object to update or insert.</param>
        public void Upsert(ABCompany entity)
        {
			if (_fileNum != 0)
            {
                GenericRecord<ABCompany> gr = new GenericRecord<ABCompany>(
                                                     _fileNum, _dataFolder, RecordNum, DataMapper)
                                                     {
														 Data = new ABCompany() { PrimaryKey = entity.PrimaryKey }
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

						string msg = string.Format("Data Conflict:  ABCompany has changed.");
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
        public override void Initialize(ABCompany entity)
        {
            entity.RepositoryQualifiedName = QualifiedName;
            entity.EditedState = EditedState.Added;
        }

        #endregion

        #region Fields


        public override string QualifiedName { get { return QName; } }
        private const string QName = "Sage.CRE300.AcctgInfrastructure.Repositories.ABCompanyRepository";
        private const int RecordNum = 2;
        private string _dataFolderPath;
        private ABCompanyDataMapper _dataMapper;

        #endregion

        #region Properties

        private ABCompanyDataMapper DataMapper
        {
            get { return (_dataMapper ?? (_dataMapper = new ABCompanyDataMapper())); }
        }

        #endregion
    }
}//namespace
