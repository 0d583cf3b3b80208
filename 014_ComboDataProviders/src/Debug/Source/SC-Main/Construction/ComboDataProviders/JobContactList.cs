/*
 * Caches one job's contact list and loads it lazily through the entity service. The job number is
 * first resolved to a list id, the id then fetches the whole list, and the people and company
 * tables are filtered copies of that list. Requery drops all three tables so the next read reloads
 * them, and AddContact appends a row locally instead. Both raise CacheRequeried so subscribers can
 * rebind.
 */
using System;
using System.Collections;
using System.Data;
using Sage.AOF;
using Sage.Business.AOF;
using Sage.Data.CRE;


namespace Sage.ELNETIA.ComboDataProviders
{
    class JobContactList
    {
        private string _jobNumber;
        private string _jclId = Guid.Empty.ToString();
        /// <summary>
        /// Full list and its two subsets are built on first read and set back to null by Requery.
        /// </summary>
        private DataTable _entireJCL;
        private DataTable _jclOnlyPeople;
        private DataTable _jclOnlyCompanies;
        private IEntityService _entityService;
        internal JobContactList(string jobNumber)
        {
            _jobNumber = jobNumber;
        }
        internal string JobNumber { get { return _jobNumber; } }
        internal DataTable EntireJCL 
        { 
            get 
            {
                if (_entireJCL == null)
                {   
                    _entireJCL = GetEntireJCL();
                }
                return _entireJCL;
            }
        }
        internal DataTable JCLOnlyPeople
        {
            get
            {
                if (_jclOnlyPeople == null)
                {
                    _jclOnlyPeople = GetJCLSubset(JCLContactType.Person);
                }
                return _jclOnlyPeople;
            }
        }
        internal DataTable JCLOnlyCompanies
        {
            get
            {
                if (_jclOnlyCompanies == null)
                {
                    _jclOnlyCompanies = GetJCLSubset(JCLContactType.Company);
                }
                return _jclOnlyCompanies;
            }
        }
        /// <summary>
        /// Reading JclId here may trigger the job-to-list lookup first.
        /// </summary>
        private DataTable GetEntireJCL()
        {
            Hashtable ip = new Hashtable();
            ip.Add("@GMGCTID", JclId);
            DataSet ds = EntityService.GetEntity("ABContact", "GetJCL", ip);
            return ds.Tables[0];
        }
        private DataTable GetJCLSubset(JCLContactType jclContactType)
        {
            // Clone copies only the schema, so the subset starts empty with the same columns.
            // Matching rows are imported using an invariant-culture filter on the enum's integer
            // value.
            DataTable dt = EntireJCL.Clone();
            foreach (DataRow dr in EntireJCL.Select(string.Format(System.Globalization.CultureInfo.InvariantCulture, "GMTYPE={0}", Convert.ToInt32(jclContactType))))
            {
                dt.ImportRow(dr);
            }
            // Marks imported rows unchanged so the subset holds no pending edits.
            dt.AcceptChanges();
            return dt;
        }
        private IEntityService EntityService
        {
            get
            {
                if (_entityService == null)
                {
                    _entityService = EntityServiceFactory.Create(CRESessionFactory.GetCRESession());
                }
                return _entityService;
            }
        }
        private string JclId
        {
            get
            {
                // The lookup runs again on every read until it returns a value that parses as a
                // Guid. A null or malformed result leaves the field as the empty-Guid string.
                if (_jclId == Guid.Empty.ToString())
                {
                    Hashtable ip = new Hashtable();
                    ip.Add("@JOBNUM", _jobNumber);
                    object jclId = EntityService.GetScalarInfo("Jobs", "GetJCLIdForJob", ip);
                    if (jclId != null)
                    {
                        try
                        {
                            _jclId = new System.Guid(jclId.ToString()).ToString();
                        }
                        catch (Exception) { } //ignore invalid guid
                    }
                }
                return _jclId;
            }
        }
        /// <summary>
        /// The resolved list id is kept, so a requery reloads the same list without asking for the
        /// job's id again.
        /// </summary>
        internal void Requery()
        { 
            _jclOnlyCompanies = null;
            _jclOnlyPeople = null;
            _entireJCL = null;
            if( CacheRequeried != null) CacheRequeried(this, new EventArgs());
        }
        internal event EventHandler<EventArgs> CacheRequeried;
        internal void AddContact(DataRow contactRow)
        {
            // Maps the contact's CTNAME, CTID and CTTYPE columns onto the list's GMCTNAM, GMCTID
            // and GMTYPE columns.
            DataRow dr = EntireJCL.NewRow();
            dr["GMCTNAM"] = contactRow["CTNAME"];
            dr["GMCTID"] = contactRow["CTID"];
            dr["GMTYPE"] = contactRow["CTTYPE"];
            EntireJCL.Rows.Add(dr);
            // CTTYPE is converted to the enum's underlying type first, because casting a boxed
            // value of another numeric type straight to the enum would fail.
            JCLContactType rowType = (JCLContactType)Convert.ChangeType(contactRow["CTTYPE"], Enum.GetUnderlyingType(typeof(JCLContactType)));
            switch (rowType)
            {
                case JCLContactType.Company:
                    // Subsets are updated only if they are already built. An unbuilt subset is
                    // later filtered from EntireJCL, which already holds the new row, so importing
                    // now would duplicate it. Types other than Company and Person go into neither
                    // subset.
                    if (_jclOnlyCompanies != null)
                    { 
                        _jclOnlyCompanies.ImportRow(dr);
                    }
                    break;
                case JCLContactType.Person:
                    if (_jclOnlyPeople != null)
                    { 
                        _jclOnlyPeople.ImportRow(dr);
                    }
                    break;
            }
            if (CacheRequeried != null) CacheRequeried(this, new EventArgs());
        }
    }
}
