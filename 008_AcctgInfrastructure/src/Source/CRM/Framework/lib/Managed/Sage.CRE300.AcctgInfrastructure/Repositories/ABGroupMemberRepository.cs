namespace Sage.CRE300.AcctgInfrastructure.Repositories
{
    #region Using Directives
    using System;
    using System.Collections.Generic;
    using System.Data;

    using Sage.CRE300.AccountingCore.Entities;
    using Sage.CRE300.AccountingCore.Interfaces;
    using Sage.CRE300.AcctgInfrastructure.DataMappers;
    using Sage.Data.CRE;
    using Sage.Data.CRE.Transactional;
    #endregion

    /// <summary>
    /// Repository for EntityABGroupMember objects.
    /// </summary>
    public class ABGroupMemberRepository : RepositoryBase<ABGroupMember, ABGroupMemberKey>, IABGroupMemberRepository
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
        /// Gets am ABGroupMember object by its primary key.
        /// </summary>
        /// <param name="key">The primary key of the ABGroupMember object to get.</param>
        public override ABGroupMember Get(ABGroupMemberKey key)
        {
			if (_fileNum != 0)
            {
                var gr = new GenericRecord<ABGroupMember>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new ABGroupMember() { PrimaryKey = key } };
                if (gr.FetchEQ(0, false))
                {
                    gr.Data.RepositoryQualifiedName = QName;
                    return gr.Data;
                }
            }

            return null;
        }


        /// <summary>
        /// Gets a list of ABGroupMembers by their ContactID.
        /// </summary>
        /// <param name="contactID">The ABGroupMember's Contact Id used to retireve the ab group members.</param>
        /// <returns>The list of retrieved entities.</returns>
        public IEnumerable<ABGroupMember> GetByContactID(Guid contactID)
        {
            List<ABGroupMember> list = new List<ABGroupMember>();
            if (_fileNum != 0)
            {
                GenericRecord<ABGroupMember> gr = new GenericRecord<ABGroupMember>(_fileNum, _dataFolder, RecordNum, DataMapper)
                                                  {
                                                      Data =
                                                      new ABGroupMember()
                                                      {
                                                          ContactID = contactID.ToString().ToUpper()
                                                      }
                                                  };

                if (gr.FetchEQ(16, false))
                {
                    do
                    {
						if (string.Compare(gr.Data.ContactID, contactID.ToString(), true) != 0)
                        {
                           break;
                        }
                            gr.Data.RepositoryQualifiedName = QName;
							list.Add(gr.Data);
							gr.Data = new ABGroupMember();

                    }
					while (gr.FetchNext(16, false));
                }
            }
            return list;
        }

        /// <summary>
        /// Adds a ABGroupMember object in the repository.
        /// </summary>
        /// <param name="entity">The ABGroupMember object to add.</param>
        public override void Add(ABGroupMember entity)
        {
            if (_fileNum != 0)
            {
                var gr = new GenericRecord<ABGroupMember>(_fileNum, _dataFolder, RecordNum, DataMapper)
                                                {
                                                    Data = entity
                                                };
                gr.Insert();

                if (!gr.FetchEQ(0, false))
                {
                    throw new DataException(string.Format("Data Conflict: ABGroupMember could not be added."));
                }
            }
        }

        /// <summary>
        /// Removes a ABGroupMember object from the repository.
        /// </summary>
        /// <param name="key">The primary key of the ABGroupMember object to remove.</param>
        public override void Remove(ABGroupMemberKey key)
        {
            if (_fileNum != 0)
            {
				var gr = new GenericRecord<ABGroupMember>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new ABGroupMember() { PrimaryKey = key } };
				if (gr.FetchEQ(0, true))
                {
	                gr.Delete();
                }
            }
        }

        /// <summary>
        /// Updates a ABGroupMember object in the repository.
        /// </summary>
        /// <param name="entity">The ABGroupMember object to update.</param>
        public override void Update(ABGroupMember entity)
        {  
			if (_fileNum != 0)
            {
                GenericRecord<ABGroupMember> gr = new GenericRecord<ABGroupMember>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new ABGroupMember() { PrimaryKey = entity.PrimaryKey } };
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

						string msg = string.Format("Data Conflict:  ABGroupMember has changed.");
                        throw new DataConflictWithObjectException(msg, gr.Data);
                    }
                }
                else
                {
                    string msg = string.Format("Data Conflict:  ABGroupMember has changed.");
                    throw new DataConflictWithObjectException(msg, null);
                }
            }
        }

        #endregion

        #region Fields


        public override string QualifiedName { get { return QName; } }
        private const string QName = "Sage.CRE300.AcctgInfrastructure.Repositories.ABGroupMemberRepository";
        private const int RecordNum = 9;
        private ABGroupMemberDataMapper _dataMapper;

        #endregion

        #region Properties

        private ABGroupMemberDataMapper DataMapper
        {
            get { return (_dataMapper ?? (_dataMapper = new ABGroupMemberDataMapper())); }
        }

        #endregion
    }
}//namespace
