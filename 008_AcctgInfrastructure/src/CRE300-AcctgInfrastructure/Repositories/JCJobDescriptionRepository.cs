/*
 * Looks up job descriptions by job string from record number 1 of a data folder file, reading on
 * key 0. OpenSession must be called first to set the folder and file number. Get returns null when
 * the file number is 0 or the job is not found. Initialize leaves entities untouched, and only
 * reads are implemented here.
 */
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using Sage.CRE300.AccountingCore.Entities;
using Sage.CRE300.AccountingCore.Interfaces;
using Sage.CRE300.AcctgInfrastructure.DataMappers;

namespace Sage.CRE300.AcctgInfrastructure.Repositories
{
    /// <summary>
    /// The string key type means callers pass the job value itself rather than a key object.
    /// </summary>
    public class JCJobDescriptionRepository : RepositoryBase<JCJobDescription, string>, IJCJobDescriptionRepository
    {
        private const string _qualifiedName = "Sage.CRE300.AcctgInfrastructure.Repositories.JCJobDescriptionRepository";
        private const int _recordNum = 1;
        private const int _keyNum = 0;
        JCJobDescriptionDataMapper _dataMapper;

        /// <summary>
        /// A fileNum of 0 turns Get into a call that always returns null.
        /// </summary>
        public void OpenSession(string dataFolder, int fileNum)
        {
            // Instantiate single instance of data folder based on the CRE VirtJobPath.
            this._dataFolder = new Sage.Data.CRE.Transactional.DataFolder(dataFolder,
                Sage.Data.CRE.Transactional.CursorMode.Buffered, "", "");
            this._fileNum = fileNum;
        }
        
        public override JCJobDescription Get(string key)
        {
            if (_fileNum != 0)
            {
                GenericRecord<JCJobDescription> contRecord = new GenericRecord<JCJobDescription>(this._fileNum,
                    this._dataFolder, _recordNum, this.DataMapper);
                contRecord.Data = new JCJobDescription();
                //Set key values used by record fetch method to find the existing record
                contRecord.Data.Job = key;

                if (contRecord.FetchEQ(_keyNum, false))
                {
                    // Tags the returned entity with this repository's name.
                    contRecord.Data.RepositoryQualifiedName = _qualifiedName;

                    return contRecord.Data;
                }
            }
            return null;
        }

        /// <summary>
        /// Does nothing, so neither RepositoryQualifiedName nor any edit state is set on the
        /// entity.
        /// </summary>
        public override void Initialize(JCJobDescription entity)
        {
            
        }
        
        public override string QualifiedName
        {
            get { return _qualifiedName; }
        }

        /// <summary>
        /// Creates the mapper on first access and reuses it afterwards.
        /// </summary>
        private JCJobDescriptionDataMapper DataMapper
        {
            get
            {
                if (_dataMapper == null)
                {
                    _dataMapper = new JCJobDescriptionDataMapper();
                }
                return _dataMapper;
            }
        }
    }
}
