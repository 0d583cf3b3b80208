/*
 * Provides accounts-receivable task info for an app shell. A base class reads the data folder,
 * user ID and password from the shell's session and passes them to tsxCore.Initialize. Two
 * subclasses supply fixed list names, record numbers, field names and task IDs for invoice entry
 * and cash-receipt entry. The base class builds a changed-message ID from the field name at
 * construction, and get_InfoChangedMessageId returns it unchanged.
 */
using System;
using Sage.UI.AppShell;
using Sage.GoldInterop;

namespace Sage.AR
{
    public class ARTaskInfoProviderBase : ITaskInfoProvider
    {
        #region Fields
        private static readonly string DATAFOLDER_KEY = "DataFolder";
        private static readonly string UID_KEY = "UserID";
        private static readonly string PASSWORD_KEY = "Password";

        private string m_listName;
        private short m_recordNum;
        private string m_fieldName;
        private int m_initTaskID;
        private string m_changedMessageID;
        #endregion

        #region Constructors
        public ARTaskInfoProviderBase(string listName, short recordNum, string fieldName, int initTaskID)
        {
            m_listName = listName;
            m_recordNum = recordNum;
            m_fieldName = fieldName;
            m_initTaskID = initTaskID;

            // The ID depends only on fieldName; for example, the invoice subclass passes MVIEW,
            // which gives TaskInfo.Changed.AR.MVIEW.
            m_changedMessageID = string.Format("TaskInfo.Changed.AR.{0}", fieldName);
        }
        #endregion

        #region Members
        public virtual void Initialize(IAppShell appShell)
        {
            string dataFolder = appShell.GetSessionValueOr(DATAFOLDER_KEY);
            string userID = appShell.GetSessionValueOr(UID_KEY);
            string password = appShell.GetSessionValueOr(PASSWORD_KEY);

            // The three session values are passed straight through in this order, with no checks
            // on them first.
            tsxCore.Initialize(dataFolder, userID, password);
        }

        public virtual string get_InfoChangedMessageId()
        {
            return m_changedMessageID;
        }

        public void ReleaseResources()
        {
            // Releases nothing itself; it only stops the runtime from finalizing this object, the
            // same as Close in the subclasses.
            GC.SuppressFinalize(this);
        }
        #endregion
    }

    public class ARInvoiceTasks : ARTaskInfoProviderBase
    {
        private const int ARID_TASK_INVOICES = 3102;
        private static string AR_TASK_INVOICE_MNAME = "Enter Invoices";
        private static string AR_TASK_INVOICE_FIELD = "MVIEW";

        /// <summary>
        /// Invoices use record number 2 and task ID 3102, while payments use 1 and 3002.
        /// </summary>
        public ARInvoiceTasks() :
            base(AR_TASK_INVOICE_MNAME, 2, AR_TASK_INVOICE_FIELD, ARID_TASK_INVOICES)
        {
        }

        public void Close()
        {
            GC.SuppressFinalize(this);
        }

    }

    public class ARPaymentTasks : ARTaskInfoProviderBase
    {
        private const int ARID_TASK_PAYMENTS = 3002;
        private static string AR_TASK_PAYMENTS_MNAME = "Enter Cash Receipts";
        private static string AR_TASK_PAYMENTS_FIELD = "PVIEW";

        public ARPaymentTasks() :
            base(AR_TASK_PAYMENTS_MNAME, 1, AR_TASK_PAYMENTS_FIELD, ARID_TASK_PAYMENTS)
        {
        }

        public void Close()
        {
            GC.SuppressFinalize(this);
        }

    }
    
}
