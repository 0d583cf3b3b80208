using System;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using Sage.Business.AOF;
using Sage.Business.CRE;
using Sage.Data.CRE;
using Sage.Windows.Forms.CRE.Shared;

namespace Sage.ELNETIA.ComboDataProviders
{
    /// <summary>
    /// Base class for data providers of job related items that are allowed to have <see cref="Status">Status</see> of:unstarted, inprogress, complete 
    /// </summary>
    public class StatusProviderBase : ListDataProvider
    {
        #region Enums
        /// <summary>
        /// The three possible statuses of a job, job cost code and job cost category
        /// </summary>
        protected enum Status
        {
            UNSTARTED = 1,
            INPROGRESS = 2,
            CLOSEDORCOMPLETE = 3
        }
        #endregion
        #region Local Declarations
        private bool _showUnstarted;
        private bool _showInProgress;
        private bool _showClosedOrCompleted;
        private bool _childInitDone; //this is for telling when the child class is init
        /// <summary>
        /// Localized status texts keyed by status number
        /// </summary>
        protected ListDictionary statusCollection = new ListDictionary();
        #endregion
        #region Protected Constructor

        protected StatusProviderBase()
        {
            _childInitDone = false;
            statusCollection.Add((int)Status.UNSTARTED, Resource.Unstarted);
            statusCollection.Add((int)Status.INPROGRESS, Resource.In_Progress);
            statusCollection.Add((int)Status.CLOSEDORCOMPLETE, GetClosedOrCompletedStatus());
        }

        #endregion
        #region Protected Methods
        /// <summary>
        /// Virtual method to return the correct localized text for the closed or completed status
        /// </summary>
        /// <returns>Localized text for the status closed or completed</returns>
        protected virtual string GetClosedOrCompletedStatus()
        {
            return Resource.Complete;
        }

        /// <summary>
        /// determines if the given status is allowed (e.g. status isUnstarted AND ShowUnstarted)
        /// </summary>
        /// <param name="stat">the Status to check if allowed</param>
        /// <returns>true if it is allowed, else false</returns>
        protected bool StatusAllowed(StatusProviderBase.Status stat)
        {
            if (((stat == StatusProviderBase.Status.UNSTARTED) && (ShowUnstarted)) ||
                ((stat == StatusProviderBase.Status.INPROGRESS) && (ShowInProgress)) ||
                ((stat == StatusProviderBase.Status.CLOSEDORCOMPLETE) && (ShowClosedOrCompleted)))
                return true;
            return false;
        }
        protected void RefreshRecordsShown()
        {
            if (_childInitDone)
            {
                SetStatusForEntityService();
                Requery();
            }
        }

        /// <summary>
        /// put the properties that are true into the entityservice input parms
        /// </summary>
        protected void SetStatusForEntityService()
        {
            //only 3 statuses allowed. numbered 1, 2 and 3
            //statuses will be in place in order of statusitemnumber. each status will be assigned to a parameter
            int status1 = 0;
            int statusEm = 1; //counter, 1 2 or 3, representing inputparams
            string[] statusParams = new string[] { "@STATUS1", "@STATUS2", "@STATUS3" };
            if (ShowUnstarted)
            {
                SetInputParam(statusParams[statusEm - 1], (int)Status.UNSTARTED);
                statusEm++;
                status1 = (int)Status.UNSTARTED;
            }
            if (ShowInProgress)
            {
                SetInputParam(statusParams[statusEm - 1], (int)Status.INPROGRESS);
                statusEm++;
                status1 = (int)Status.INPROGRESS;
            }
            if (ShowClosedOrCompleted)
            {
                SetInputParam(statusParams[statusEm - 1], (int)Status.CLOSEDORCOMPLETE);
                statusEm++;
                status1 = (int)Status.CLOSEDORCOMPLETE;
            }
            for (; statusEm < 4; statusEm++)
            {
                SetInputParam(statusParams[statusEm - 1], status1);
            }
        }

        /// <summary>
        /// Gets or sets if the child class has finished its initialization
        /// </summary>
        protected bool ChildInitDone
        {
            get { return _childInitDone; }
            set
            {
                _childInitDone = value;
                if (_childInitDone)
                {
                    SetStatusForEntityService();
                }
            }
        }

             #endregion
        #region Public Properties

        /// <summary>
        /// Gets or sets if Unstarted records should be shown
        /// </summary>
        [System.ComponentModel.Description("Show records with status of Unstarted")]
        [Category("Grid Data")]
        public bool ShowUnstarted
        {
            get { return _showUnstarted; }
            set
            {
                _showUnstarted = value;
                RefreshRecordsShown();
            }
        }

        /// <summary>
        /// Gets or sets if In Progress records should be shown
        /// </summary>
        [Category("Grid Data")]
        [System.ComponentModel.Description("Show records with status of In Progress")]
        public bool ShowInProgress
        {
            get { return _showInProgress; }
            set
            {
                _showInProgress = value;
                RefreshRecordsShown();
            }
        }

        /// <summary>
        /// Gets or sets if Completed or Closed records should be shown
        /// </summary>
        [Category("Grid Data")]
        [System.ComponentModel.Description("Show records with status of Closed or Completed")]
        public bool ShowClosedOrCompleted
        {
            get { return _showClosedOrCompleted; }
            set
            {
                _showClosedOrCompleted = value;
                RefreshRecordsShown();
            }
        }

        /// <summary>
        /// This is the name of the column whose values are passed to the TEXT attribute of COMBOBOX's child element INPUT.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public new string ValueMember
        {
            get { return base.ValueMember; }
            set { base.ValueMember = value; }
        }

        /// <summary>
        /// This is the name of the database table you are getting your data from.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public new string SourceTableName
        {
            get { return base.SourceTableName; }
            set { base.SourceTableName = value; }
        }

        /// <summary>
        /// This is the string value representing the EntityService method being called.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public new string Command
        {
            get { return base.Command; }
            set { base.Command = value; }
        }

        /// <summary>
        /// This is the collection of input parameters sent to the EntityService named method.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public new Hashtable InputParams
        {
            get { return base.InputParams; }
        }

        /// <summary>
        /// Not used at the moment
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public new string ReturnTableName
        {
            get { return ""; }
            set { ; }
        }
        #endregion
    
    }
}
