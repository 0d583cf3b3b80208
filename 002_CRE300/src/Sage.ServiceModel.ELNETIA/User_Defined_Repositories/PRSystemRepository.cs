using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using Sage.CRE300.Accounting.Domain;
using Sage.CRE300.Accounting.DAL;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace Sage.CRE300.Accounting
{
    public class PRSystemRepository : IPRSystemRepository, IDisposable
    {

        private const int PRIMARY_KEY = 0;

        private Sage.Data.CRE.Transactional.DataFolder _dataFolder = null;
        private int _fileNum = 0;

        // mappers
        private PRAatrixGroupDataMapper _aatrixGroupDataMapper = null;
        private PRAatrixGroupItemDataMapper _aatrixGroupItemDataMapper = null;
 
        #region Public Methods

        public void OpenSession(String dataFolder, int fileNum)
        {
            _dataFolder = new Sage.Data.CRE.Transactional.DataFolder(dataFolder, Sage.Data.CRE.Transactional.CursorMode.NONE, "", "");
            _fileNum = fileNum;
        }

        public void OpenSession(String dataFolder, int fileNum, int aatrixGroupRecordNumber, int aatrixGroupItemRecordNumber)
        {
            _dataFolder = new Sage.Data.CRE.Transactional.DataFolder(dataFolder, Sage.Data.CRE.Transactional.CursorMode.NONE, "", "");
            _fileNum = fileNum;
            PRSystemDefs.AatrixGroupRecordNum = aatrixGroupRecordNumber;
            PRSystemDefs.AatrixGroupItemRecordNum = aatrixGroupItemRecordNumber;
        }

        public DataFolder GetDataFolder()
        {
            return _dataFolder;
        }

        public void EnableRLS(ArrayList listOfFileAndAuthNumbers)
        {
            Sage.Data.CRE.Transactional.XioRecord xrec = new Sage.Data.CRE.Transactional.XioRecord(_dataFolder, _fileNum, PRSystemDefs.AatrixGroupRecordNum, new XioDictionary(_dataFolder, _fileNum));
            xrec.EnableRLS(listOfFileAndAuthNumbers);
        }

        public void DisableRLS(ArrayList listOfFileAndAuthNumbers)
        {
            Sage.Data.CRE.Transactional.XioRecord xrec = new Sage.Data.CRE.Transactional.XioRecord(_dataFolder, _fileNum, PRSystemDefs.AatrixGroupRecordNum, new XioDictionary(_dataFolder, _fileNum));
            xrec.DisableRLS(listOfFileAndAuthNumbers);
        }

        /// <summary>
        /// AatrixGroupDataMapper object used to translate AatrixGroup objects to Conxion physical format
        /// </summary>
        private PRAatrixGroupDataMapper PRAatrixGroupDataMapper
        {
            get
            {
                if (_aatrixGroupDataMapper == null)
                {
                    _aatrixGroupDataMapper = new PRAatrixGroupDataMapper();
                }
                return _aatrixGroupDataMapper;
            }
        }

        /// <summary>
        /// Gets a specific Aatrix Group
        /// </summary>
        /// <param name="groupId">the group id</param>
        /// <returns>the corresponding Aatrix Group</returns>
        [CLSCompliant(false)]
        public IPRAatrixGroup GetAatrixGroup(String groupId)
        {
             if (_fileNum != 0)
            {
                 GenericRecord<PRAatrixGroup> aatrixGRec = new GenericRecord<PRAatrixGroup>(_fileNum,
                    _dataFolder, PRSystemDefs.AatrixGroupRecordNum, this.PRAatrixGroupDataMapper);
                aatrixGRec.Data = new PRAatrixGroup();
                aatrixGRec.Data.AatrixGroupId = groupId;

                if (aatrixGRec.FetchEQ(PRIMARY_KEY, false))
                {
                    return aatrixGRec.Data;
                }
            }
            return null;
        }

        /// <summary>
        /// Gets all Aatrix groups
        /// </summary>
        /// <returns>All of the Aatric groups in the AGB</returns>
        [CLSCompliant(false)]
        public IEnumerable<IPRAatrixGroup> GetAatrixGroups()
        {
            List<IPRAatrixGroup> groups = new List<IPRAatrixGroup>();

            if (_fileNum != 0)
            {
                GenericRecord<PRAatrixGroup> aatrixGRec = new GenericRecord<PRAatrixGroup>(_fileNum,
                    _dataFolder, PRSystemDefs.AatrixGroupRecordNum, this.PRAatrixGroupDataMapper);
                aatrixGRec.Data = new PRAatrixGroup();
                bool ok = aatrixGRec.FetchFirst(PRIMARY_KEY, false);
                while (ok)
                {
                    groups.Add(aatrixGRec.Data);
                    aatrixGRec.Data = new PRAatrixGroup();
                    ok = aatrixGRec.FetchNext(PRIMARY_KEY, false);
                }
            }
            return groups;
        }

        /// <summary>
        /// Initialize the passed in Aatrix Group
        /// </summary>
        /// <param name="group">the Aatrix Group to be initialized</param>
        public void Initialize(PRAatrixGroup group)
        {
            if (_fileNum != 0)
            {
                group.GroupIsActive = true;
            }
        }

        /// <summary>
        /// Removes the specified Aatrix Group
        /// </summary>
        /// <param name="group">the Aatrix Group to be removed</param>
        public void Remove(PRAatrixGroup group)
        {
            if (_fileNum != 0)
            {
                GenericRecord<PRAatrixGroup> aatrixGRec = new GenericRecord<PRAatrixGroup>(_fileNum,
                    _dataFolder, PRSystemDefs.AatrixGroupRecordNum, this.PRAatrixGroupDataMapper);
                aatrixGRec.Data = new PRAatrixGroup();
                aatrixGRec.Data.AatrixGroupId = group.AatrixGroupId;

                //Find and delete the Aatrix Group
                if (aatrixGRec.FetchEQ(PRIMARY_KEY, true))
                {
                    aatrixGRec.Delete();
                }
            }
        }

        /// <summary>
        /// Updates the specified Aatrix Group
        /// </summary>
        /// <param name="group">the Aatrix Group to be updated</param>
        /// <returns>The return code</returns>
        public int Update(PRAatrixGroup group)
        {
            int returnCode = -1;
            if (_fileNum != 0)
            {
                GenericRecord<PRAatrixGroup> aatrixGRec = new GenericRecord<PRAatrixGroup>(_fileNum,
                    _dataFolder, PRSystemDefs.AatrixGroupRecordNum, this.PRAatrixGroupDataMapper);
                aatrixGRec.Data = new PRAatrixGroup();
                aatrixGRec.Data.AatrixGroupId = group.AatrixGroupId;

                //Find and update the Aatrix Group
                if (aatrixGRec.FetchEQ(PRIMARY_KEY, true))
                {
                    aatrixGRec.Data = group;

                    aatrixGRec.Update();

                    //refetch the same record to free it.
                    if (aatrixGRec.FetchEQ(PRIMARY_KEY, false))
                    {
                        returnCode = 0; // return success
                    }
                }
                else
                {
                   throw new DataConflictWithObjectException(string.Format("Data Conflict:  Aatrix Group {0} has been deleted.", group.AatrixGroupId), null);
                }
            }
            return returnCode;
        }

        /// <summary>
        /// Adds the specified Aatrix Group
        /// </summary>
        /// <param name="group">the Aatrix Group to be added</param>
        public void Add(PRAatrixGroup group)
        {
            if (_fileNum != 0 && !String.IsNullOrEmpty(group.AatrixGroupId))
            {
                GenericRecord<PRAatrixGroup> aatrixGRec = new GenericRecord<PRAatrixGroup>(_fileNum,
                    _dataFolder, PRSystemDefs.AatrixGroupRecordNum, this.PRAatrixGroupDataMapper);

                aatrixGRec.Data = group;

                //write the actual record.
                aatrixGRec.Insert();

                //refetch the same record to free it.
                if (false == aatrixGRec.FetchEQ(PRIMARY_KEY, false))
                {
                    throw new DataException(string.Format("Data Conflict:  Aatrix Group {0} could not be added.", group.AatrixGroupId));
                }
            }
        }

        /// <summary>
        /// AatrixGroupItemDataMapper object used to translate AatrixGroupItem objects to Conxion physical format
        /// </summary>
        private PRAatrixGroupItemDataMapper PRAatrixGroupItemDataMapper
        {
            get
            {
                if (_aatrixGroupItemDataMapper == null)
                {
                    _aatrixGroupItemDataMapper = new PRAatrixGroupItemDataMapper();
                }
                return _aatrixGroupItemDataMapper;
            }
        }

        /// <summary>
        /// Gets a specific Aatrix Group item
        /// </summary>
        /// <param name="groupId">the group id</param>
        /// <param name="itemId">the item id</param>
        /// <returns>the corresponding Aatrix Group item</returns>
        [CLSCompliant(false)]
        public IPRAatrixGroupItem GetAatrixGroupItem(String groupId, String itemId)
        {
            if (_fileNum != 0)
            {
                GenericRecord<PRAatrixGroupItem> groupItemRec = new GenericRecord<PRAatrixGroupItem>(_fileNum,
                    _dataFolder, PRSystemDefs.AatrixGroupItemRecordNum, this.PRAatrixGroupItemDataMapper);
                groupItemRec.Data = new PRAatrixGroupItem();
                groupItemRec.Data.AatrixGroupId = groupId;
                groupItemRec.Data.PRItemId = itemId;

                if (groupItemRec.FetchEQ(PRIMARY_KEY, false))
                {
                    return groupItemRec.Data;
                }
            }

            return null;
        }

        /// <summary>
        /// Gets all of the items associated with a specified Aatrix group
        /// </summary>
        /// <returns>All of the Aatric group Items in an AGB Aatrix group</returns>
        [CLSCompliant(false)]
        public IEnumerable<IPRAatrixGroupItem> GetAatrixGroupItems(String groupId)
        {
            List<IPRAatrixGroupItem> groupItems = new List<IPRAatrixGroupItem>();

            if (_fileNum != 0)
            {
                GenericRecord<PRAatrixGroupItem> groupItemRec = new GenericRecord<PRAatrixGroupItem>(_fileNum,
                    _dataFolder, PRSystemDefs.AatrixGroupItemRecordNum, this.PRAatrixGroupItemDataMapper);
                groupItemRec.Data = new PRAatrixGroupItem();
                groupItemRec.Data.AatrixGroupId = groupId;
                groupItemRec.Data.PRItemId = string.Empty;

                bool ok = groupItemRec.FetchGE(PRIMARY_KEY, false);
                while (ok && groupItemRec.Data.AatrixGroupId == groupId)
                {
                    groupItems.Add(groupItemRec.Data);
                    groupItemRec.Data = new PRAatrixGroupItem();
                    ok = groupItemRec.FetchNext(PRIMARY_KEY, false);
                    if (ok && (!groupItemRec.Data.AatrixGroupId.Equals(groupId)))
                    {
                        ok = false;
                    }
                }
            }
            return groupItems;
        }

        /// <summary>
        /// Initialize the passed in group item
        /// </summary>
        /// <param name="group">the Aatrix Group item to be initialized</param>
        public void Initialize(PRAatrixGroupItem group)
        {
        }

        /// <summary>
        /// Removes the specified Aatrix Group item
        /// </summary>
        /// <param name="groupItem">the Aatrix Group item to be removed</param>
        public void Remove(PRAatrixGroupItem groupItem)
        {
            if (_fileNum != 0)
            {
                GenericRecord<PRAatrixGroupItem> groupItemRec = new GenericRecord<PRAatrixGroupItem>(_fileNum,
                    _dataFolder, PRSystemDefs.AatrixGroupItemRecordNum, this.PRAatrixGroupItemDataMapper);
                groupItemRec.Data = new PRAatrixGroupItem();
                groupItemRec.Data.AatrixGroupId = groupItem.AatrixGroupId;
                groupItemRec.Data.PRItemId = groupItem.PRItemId;
                      
                //Find and delete the Aatrix Group item
                if (groupItemRec.FetchEQ(PRIMARY_KEY, true))
                {
                    groupItemRec.Delete();
                }
            }
        }

        /// <summary>
        /// Updates the specified Aatrix Group item
        /// </summary>
        /// <param name="groupItem">the Aatrix Group item to be updated</param>
        public int Update(PRAatrixGroupItem groupItem)
        {
            int returnCode = -1;
            if (_fileNum != 0)
            {
                GenericRecord<PRAatrixGroupItem> groupItemRec = new GenericRecord<PRAatrixGroupItem>(_fileNum,
                    _dataFolder, PRSystemDefs.AatrixGroupItemRecordNum, this.PRAatrixGroupItemDataMapper);
                groupItemRec.Data = new PRAatrixGroupItem();
                groupItemRec.Data.AatrixGroupId = groupItem.AatrixGroupId;
                groupItemRec.Data.PRItemId = groupItem.PRItemId;

                //Find and update the Aatrix Group item
                if (groupItemRec.FetchEQ(PRIMARY_KEY, true))
                {
                    groupItemRec.Data = groupItem;

                    groupItemRec.Update();
                    //refetch the same record to free it.
                    if (groupItemRec.FetchEQ(PRIMARY_KEY, false))
                    {
                        returnCode = 0; // return success
                    }
                }
                else
                {
                    throw new DataConflictWithObjectException(string.Format("Data Conflict:  Aatrix Group Item {0} {1} has been deleted.", groupItem.AatrixGroupId, groupItem.PRItemId), null);
                }
            }
            return returnCode;
        }

        /// <summary>
        /// Adds the specified Aatrix Group item
        /// </summary>
        /// <param name="groupItem">the Aatrix Group item to be added</param>
        public void Add(PRAatrixGroupItem groupItem)
        {
            if (_fileNum != 0 && (!String.IsNullOrEmpty(groupItem.AatrixGroupId) && !String.IsNullOrEmpty(groupItem.PRItemId)))
            {
                GenericRecord<PRAatrixGroupItem> groupItemRec = new GenericRecord<PRAatrixGroupItem>(_fileNum,
                    _dataFolder, PRSystemDefs.AatrixGroupItemRecordNum, this.PRAatrixGroupItemDataMapper);
                groupItemRec.Data = groupItem;

                //write the actual record.
                groupItemRec.Insert();

                //refetch the same record to free it.
                if (false == groupItemRec.FetchEQ(PRIMARY_KEY, false))
                {
                    throw new DataException(string.Format("Data Conflict:  Aatrix Group Item {0} {1} could not be added.", groupItem.AatrixGroupId, groupItem.PRItemId));
                }
            }
        }

        #endregion
        #region IDisposable Members

        public void Dispose()
        {
            // Dispose of our managed resources
            Dispose(true);
            // The GC no longer needs to track this object 
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        #endregion
    }
}
