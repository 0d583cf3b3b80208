using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Sage.Business.AOF;
using Sage.Business.CRE;
using Sage.Data.CRE;
using Sage.Windows.Forms.CRE.Shared;

namespace Sage.ELNETIA.ComboDataProviders
{
    /// <summary>
    /// This class auto-populates and configures a ComboBoxExt with Category data
    /// </summary>
    public class CategoryProvider : StatusProviderBase, ISupportInitialize
    {
        private string _unfilteredDataCommand = "";
        private Hashtable _unfilteredDataInputParams = new Hashtable();
        private static DataTable _unfilteredDataTable;
        private string _jobNum;
        private string _extra;
        private string _costCode;

        /// <summary>
        /// Constructor
        /// </summary>
        public CategoryProvider()
            : base()
        {
            ValueMember = "CAT";
            SourceTableName = "JCM_MASTER_CATEGORY";
            Command = "Categories,GetCategoriesByJobExtraCC";
        }

        /// <summary>
        /// Validates control. Overriden to check category.
        /// </summary>
        public override void Validate(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!e.Cancel && (((Syncfusion.Windows.Forms.Tools.ComboDropDown)(Sage.Windows.Forms.SyncfusionExtensions.ComboBoxExt1)sender).TextBox.Text.Length > 0))
            {
               if(!FindExactDisplayMember(((Syncfusion.Windows.Forms.Tools.ComboDropDown)(Sage.Windows.Forms.SyncfusionExtensions.ComboBoxExt1)sender).TextBox.Text))
                {
                    DetermineCategoryEnteredError(((Syncfusion.Windows.Forms.Tools.ComboDropDown)(Sage.Windows.Forms.SyncfusionExtensions.ComboBoxExt1)sender).TextBox.Text);
                    e.Cancel = true;
                }
            }
        }
        /// <summary>
        /// Method to determine what error message to display when the item that the user entered 
        /// was NOT found in the grid.
        /// </summary>
        /// <param name="userEnteredText">the value that the user entered.</param>
        protected void DetermineCategoryEnteredError(string userEnteredText)
        {
            //error flags, if client gets these "messages", then something bad happened
            //if cancel is true then incorrect format was not detected, something else must be wrong
            string errorDes = string.Empty;
            string errorTitleDes = string.Empty;
            FormattingService formattingService = new FormattingService();

            //check if cat status thing matches.
            if (!(ShowClosedOrCompleted && ShowInProgress && ShowUnstarted))
            {
                IEntityService entSvc = EntityServiceFactory.Create(CRESessionFactory.GetCRESession());
                Hashtable entInParams = new Hashtable();
                entInParams.Add("@JOBNUM", JobNumber);
                entInParams.Add("@EXTRA", Extra);
                entInParams.Add("@COSTCODE", CostCode);
                entInParams.Add("@CATEGORY", userEnteredText);
                DataSet ds = entSvc.GetEntity("Categories", "GetCategory", entInParams);
                DataTable dt = ds.Tables[0];
                if (dt.Rows.Count > 0)
                {
                    DataRow dr = dt.Rows[0];

                    bool npd = true; //negative pass done, ie false means dbnull, true means pass so far
                    Status sts = Status.INPROGRESS;
                    try
                    {
                        sts = (Status)(short)dr["CSTATUS"];
                    }
                    catch (System.InvalidCastException) { npd = false; }
                    if (npd && !StatusAllowed(sts) && statusCollection.Contains((int)sts))
                    {
                        errorTitleDes = formattingService.ReplaceDescriptions(ErrorStrings.CatNotAllowedTitle);
                        errorDes = statusCollection[(int)sts] + " " + formattingService.ReplaceDescriptions(ErrorStrings.CatNotAllowedMessage);
                    }
                }
            }
            //so if still default vals, then this is "normal" error, it does not exist basically
            if (errorDes == string.Empty)
            {
                errorTitleDes = formattingService.ReplaceDescriptions(ErrorStrings.CatNotExistTitle);
                errorDes = formattingService.ReplaceDescriptions(String.Format(ErrorStrings.CatNotExistMessage, userEnteredText));
            }
            //show the error
            MessageBox.Show(errorDes, errorTitleDes, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// The official ADO.NET command text.
        /// </summary>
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

        /// <summary>
        /// The official ADO.NET input parameters.
        /// </summary>
        protected override Hashtable UnfilteredDataInputParams
        {
            get
            {
                return _unfilteredDataInputParams;
            }
        }

        /// <summary>
        /// The grid data source 
        /// </summary>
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

        /// <summary>
        /// Refreshes the unfiltered data.
        /// </summary>
        public static void RefreshUnfilteredData()
        {
            _unfilteredDataTable = null;
        }

        /// <exclude/>
        [System.ComponentModel.Browsable(false)]
        public string JobNumber
        {
            get { return _jobNum; }
            set
            {
                if (_jobNum != value)
                {
                    _jobNum = value;
                    if (_jobNum != null)
                    {
                        SetInputParam("@JOBNUM", value);
                        if (ChildInitDone)
                        {
                            Requery();
                        }
                    }
                }
            }
        }
        /// <exclude/>
        [System.ComponentModel.Browsable(false)]
        public string Extra
        {
            get { return _extra; }
            set
            {
                if (_extra != value)
                {
                    _extra = value;
                    if (_extra != null)
                    {
                        SetInputParam("@EXTRA", value);
                        if (ChildInitDone)
                        {
                            Requery();
                        }
                    }
                }
            }
        }
        /// <exclude/>
        [System.ComponentModel.Browsable(false)]
        public string CostCode
        {
            get { return _costCode; }
            set
            {
                if (_costCode != value)
                {
                    _costCode = value;
                    if (_costCode != null)
                    {
                        SetInputParam("@COSTCODE", value);
                        if (ChildInitDone)
                        {
                            Requery();
                        }
                    }
                }
            }
        }

        #region ISupportInitialize Members

        /// <exclude/>
        public void BeginInit()
        {
        }

        /// <exclude/>
        public void EndInit()
        {
            UnfilteredDataCommand = "Categories,GetAllCategories";
            ChildInitDone = true;
        }

        #endregion
    }
}
