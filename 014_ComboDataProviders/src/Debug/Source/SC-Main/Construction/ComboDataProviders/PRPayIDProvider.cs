/*
 * Supplies a combo with payroll pay ids read from the payroll file named in the working set,
 * falling back to "system.prs". GridDataSource loads the pay table on first read, and Requery
 * reloads it and raises DataSourceRequeried. When UsingCategories is true, rows with an empty PCAT
 * are dropped during the load. A separate unfiltered table is static and shared by every instance.
 * It is built from the command and @PRSFile parameter that EndInit sets, and RefreshUnfilteredData
 * clears it for all instances.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using Sage.AOF;
using Sage.Business.AOF;
using Sage.Business.CRE;
using Sage.Data.CRE;
using Sage.Windows.Forms.CRE.Shared;

namespace Sage.ELNETIA.ComboDataProviders
{
	/// <summary>
	/// This class auto-populates and configures a ComboBoxExt with Payroll Ids
	/// </summary>
	public class PRPayIDProvider : ListDataProvider, ISupportInitialize
	{
        private DataTable _prTable;
        private string _employeeID;
        private string _unfilteredDataCommand = "";
        private Hashtable _unfilteredDataInputParams = new Hashtable();
        public override event EventHandler DataSourceRequeried;
        bool _initDone = false;
        private bool _usingCategories = false;
        /// <summary>
        /// Shared across instances. The first instance to read UnfilteredGridDataSource fills it
        /// for the rest.
        /// </summary>
        private static DataTable _unfilteredDataTable;
        public PRPayIDProvider() : base()
        {
            ValueMember = "PPAYID";
            DisplayMember = "PPAYID";
            SourceTableName = "PRS_SYSTEM_PAY";
            HiddenColumns.AddRange(new string[] { "PCAT" });
		}
        private void PRGetData()
        {
            string prsFile = "system.prs";
            WorkingSet workingSet = new WorkingSet();
            if (workingSet.Contains("PRSFILENAME"))
                prsFile = workingSet.GetValue("PRSFILENAME").ToString();
            Hashtable inparms = new Hashtable();
            inparms.Add("@PRSFile", prsFile);
            IEntityService eService = EntityServiceFactory.Create(CRESessionFactory.GetCRESession());
            DataSet ds = eService.GetEntity("PRData", "GetAllPRDesc", inparms);

            _prTable = ds.Tables[0];
            foreach (DataRow dr in _prTable.Rows)
            {
                // Loop rows are only marked for deletion here. The AcceptChanges call below then
                // removes them from the table.
                if (UsingCategories && dr["PCAT"].ToString().Length < 1)
                    dr.Delete();
            }
            _prTable.AcceptChanges();

        }

        /// <summary>
        /// Changing this does not reload data. It only takes effect on the next PRGetData, from the
        /// first GridDataSource read or from Requery.
        /// </summary>
        public bool UsingCategories
        {
            get { return _usingCategories; }
            set { _usingCategories = value; }
        }
        [System.ComponentModel.Browsable(false)]
        public override DataTable GridDataSource
        {
            get
            {
                if (_prTable == null)
                    PRGetData();
                return _prTable;
            }
        }
		
		public override string Format(string text)
		{
            // because the combobox text can be entered text even when the full string consists of concatenated fields
            // we need to check if it matches the row exactly.  else, there is nothing to return so return empty string
            
            if (text.Contains("\t\r\n"))
                return "";
		    else
				return base.Format(text);
		}
		
		
        /// <summary>
        /// Unlike GridDataSource, this always reloads, even if a table is already cached.
        /// </summary>
        public override void Requery()
        {
            // Force re-query of data
            PRGetData();
            if (DataSourceRequeried != null) DataSourceRequeried(this, new EventArgs());
        }

        protected override string UnfilteredDataCommand
        {
            get
            {
                return _unfilteredDataCommand;
            }
            set
            {
                _unfilteredDataCommand = value;
            }
        }

        protected override Hashtable UnfilteredDataInputParams
        {
            get
            {
                return _unfilteredDataInputParams;
            }
        }

        protected override DataTable UnfilteredGridDataSource
        {
            get
            {
                if (_unfilteredDataTable == null)
                {
                    _unfilteredDataTable = this.GetUnfilteredData();
                }
                return _unfilteredDataTable;
            }
        }

        public static void RefreshUnfilteredData()
        {
            _unfilteredDataTable = null;
        }


        #region ISupportInitialize Members

        public void BeginInit()
        {
            _initDone = false;
        }

        public void EndInit()
        {
            string prsFile = "system.prs";
            WorkingSet workingSet = new WorkingSet();
            // The unfiltered command and its @PRSFile parameter must be set here, before anything
            // reads UnfilteredGridDataSource, so that GetUnfilteredData has a command to run.
            UnfilteredDataCommand = "PRData,GetAllPRDesc";
            if (workingSet.Contains("PRSFILENAME"))
                prsFile = workingSet.GetValue("PRSFILENAME").ToString();
            UnfilteredDataInputParams.Add("@PRSFile", prsFile);
		    
            _initDone = true;
        }

        #endregion
    }
}
