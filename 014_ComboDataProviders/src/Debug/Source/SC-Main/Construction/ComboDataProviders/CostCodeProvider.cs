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
    /// This class auto-populates and configures a ComboBoxExt with Cost Code data
    /// </summary>
    public class CostCodeProvider : StatusProviderBase, ISupportInitialize
    {
        #region Local Declarations
        private bool initDone = false;
        private bool _showGroupCostCodes;
        private bool _showNonGroupCostCodes;
        private string _unfilteredDataCommand = "";
        private Hashtable _unfilteredDataInputParams = new Hashtable();
        private static DataTable _unfilteredDataTable;
        private string _jobNum;
        private string _extra;


        #endregion
        /// <summary>
        /// Constructor
        /// </summary>
        public CostCodeProvider()
            : base()
        {
            ValueMember = "PHASE";
            SourceTableName = "JCM_MASTER_COST_CODE";
            Command = "Cost Codes,GetCostCodesByJobExtraGroup";
            ShowGroupCostCodes = false;
            ShowNonGroupCostCodes = true;
        }

        /// <summary>
        /// Overriden to check cost code
        /// </summary>
        public override void Validate(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!e.Cancel && (((Syncfusion.Windows.Forms.Tools.ComboDropDown)(Sage.Windows.Forms.SyncfusionExtensions.ComboBoxExt1)sender).TextBox.Text.Length > 0))
            {
                if (!FindExactDisplayMember(((Syncfusion.Windows.Forms.Tools.ComboDropDown)(Sage.Windows.Forms.SyncfusionExtensions.ComboBoxExt1)sender).TextBox.Text))
                {
                    string ccf = string.Empty;
                    try
                    {
                        ccf = Format(((Syncfusion.Windows.Forms.Tools.ComboDropDown)(Sage.Windows.Forms.SyncfusionExtensions.ComboBoxExt1)sender).TextBox.Text);
                    }
                    catch (System.Data.DataException ex)
                    {
                        MessageBox.Show(ex.Message, ErrorStrings.IncorrectFormatTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        e.Cancel = true;
                        return;
                    }
                    if (!FindExactValueMember(ccf))
                    {
                        DetermineCostCodeEnteredError(ccf, ((Syncfusion.Windows.Forms.Tools.ComboDropDown)(Sage.Windows.Forms.SyncfusionExtensions.ComboBoxExt1)sender).TextBox.Text);
                        e.Cancel = true;
                    }
                    else
                    { 
                        ((Sage.Windows.Forms.SyncfusionExtensions.ComboBoxExt1)sender).SelectedValue = ccf;
                    }
                }
            }
        }
        /// <summary>
        /// Method to determine what error message to display when the item that the user entered 
        /// was NOT found in the grid.
        /// </summary>
        /// <param name="userEnteredText">the value that the user entered.</param>
        /// <param name="formattedCostCode">formattedCostCode to this value to enter into entityservice query</param>
        protected void DetermineCostCodeEnteredError(string formattedCostCode, string userEnteredText)
        { 
            //errorflags, if client gets these "messages", then something bad happened
            //if cancel is true then incorrect format was not detected, something else must be wrong
            string errorDes = string.Empty;
            string errorTitleDes = string.Empty;
            FormattingService formattingService = new FormattingService();
            IEntityService entSvc = EntityServiceFactory.Create(CRESessionFactory.GetCRESession());
            Hashtable entInParams = new Hashtable();
            entInParams.Add("@JOBNUM", JobNumber);
            entInParams.Add("@EXTRA", Extra);
            entInParams.Add("@COSTCODE", formattedCostCode);
            DataSet ds = entSvc.GetEntity("Cost Codes", "GetCostCode", entInParams);
            DataTable dt = ds.Tables[0];
            if (dt.Rows.Count > 0)
            {
                DataRow dr = dt.Rows[0];
                bool npd = true; //negative pass done, ie false means dbnull, true means pass so far
                bool isParsed = true; //is parsed to be converted to datatype stuff, used when failed for npd
                try
                { npd = (bool)dr["PGPHASE"];
                } catch (System.InvalidCastException) { isParsed = false; }
                if (isParsed)
                {
                    if (npd && !ShowGroupCostCodes) //this gives us GROUP cost codes, so (!ShowGCC) must mean invalid
                    {
                        errorTitleDes = formattingService.ReplaceDescriptions(ErrorStrings.GroupCCNotAllowedTitle);
                        errorDes = formattingService.ReplaceDescriptions(ErrorStrings.GroupCCNotAllowedMessage);
                    }
                    else if (!npd && !ShowNonGroupCostCodes) //this gives us NON Group cost codes
                    {
                        errorTitleDes = formattingService.ReplaceDescriptions(ErrorStrings.NonGroupCCNotAllowedTitle);
                        errorDes = formattingService.ReplaceDescriptions(ErrorStrings.NonGroupCCNotAllowedMessage);
                    }
                    else
                    {
                        //--- the place for cost code status
                        Status sts = Status.INPROGRESS;
                        try
                        {
                            sts = (Status)(short)dr["PSTATUS"];
                        }
                        catch (System.InvalidCastException) { isParsed = false; }
                        if (isParsed && !StatusAllowed(sts) && statusCollection.Contains((int)sts))
                        {
                            errorTitleDes = ErrorStrings.StatusNotAllowedTitle;
                            errorDes = statusCollection[(int)sts] + " " + formattingService.ReplaceDescriptions(ErrorStrings.CCStatusNotAllowedMessage);
                        }
                    }
                }
            }
            //so if still default vals, then this is "normal" error, it does not exist basically
            if (errorDes == string.Empty)
            {
                 errorTitleDes = formattingService.ReplaceDescriptions(ErrorStrings.CCNotSetUpTitle);
                 errorDes = formattingService.ReplaceDescriptions(string.Format(ErrorStrings.CCNotSetUPMessage, userEnteredText));
            }
            //show the error
            MessageBox.Show(errorDes, errorTitleDes, MessageBoxButtons.OK, MessageBoxIcon.Error);
        
        }
        protected void RefreshGroupCCAllowed()
        {
            if (initDone)
            {
                SetGroupCCForEntityService();
                Requery();
            }
        }

        protected void SetGroupCCForEntityService()
        { 
            //set inputparams, need special beahvior because, must prevent both parameters from being false.
            bool group1; bool group2;
            if (ShowGroupCostCodes && ShowNonGroupCostCodes)
            { group1 = true; group2 = false; }
            else if (ShowNonGroupCostCodes) { group1 = false; group2 = false; }
            else if (ShowGroupCostCodes) { group1 = true; group2 = true; }
            else throw new ArgumentException("Neither Group or Non-Group Cost Codes set to true.",
                "ShowGroupCostCodes and ShowNonGroupCostCodes");
            SetInputParam("@GROUP1", group1);
            SetInputParam("@GROUP2", group2);            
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
                        if(initDone)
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
                        if (initDone)
                        {
                            Requery();
                        }
                    }
                }
            
            }
        }
        /// <summary>
        /// Gets or sets if Group Cost Codes should be shown
        /// </summary>
        [System.ComponentModel.Description("Show Group Cost Codes")]
        [Category("Grid Data")]
        public bool ShowGroupCostCodes
        {
            get { return _showGroupCostCodes; }
            set
            {
                _showGroupCostCodes = value;
                RefreshGroupCCAllowed();
            }
        }
        
        /// <summary>
        /// Gets or sets if non Group Cost Codes should be shown
        /// </summary>
        [Category("Grid Data")]
        [System.ComponentModel.Description("Show non Group Cost Codes")]
        public bool ShowNonGroupCostCodes
        {
            get { return _showNonGroupCostCodes; }
            set
            {
                _showNonGroupCostCodes = value;
                RefreshGroupCCAllowed();
            }
        }

        #region ISupportInitialize Members
        /// <summary>
        /// Starts the initialization of the data provider
        /// </summary>
        public void BeginInit()
        {
            initDone = false;
        }
        /// <summary>
        /// Ends the initialization of the data provider
        /// </summary>
        public void EndInit()
        {
            initDone = true;
            UnfilteredDataCommand = "Cost Codes,GetAllCostCodes";
            SetGroupCCForEntityService();
            ChildInitDone = true;
        }

        #endregion
    }
}
