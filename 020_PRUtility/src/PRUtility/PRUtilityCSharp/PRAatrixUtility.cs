/*
 * Static entry points that tie the payroll data to the Aatrix forms tools: registering the
 * company, building the data file for the form picked in an AatrixSelector and opening the viewer,
 * opening the history, link and tax-mapping dialogs, and resolving the PRT, PRM and PRS table
 * sets. The mode given to RegisterAatrix is kept in a static field that IsNonUSCompany and the
 * folder lookups read, so registration should come first. Each Resolve method stores resolved
 * names in the session WorkingSet. ResolvePRM and ResolvePRS also test file access through one
 * shared checker and release it again before they return.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Sage.STO.AatrixIntegration;
using Sage.STO.AatrixQueryManager;
using Sage.Windows.Forms.CRE.Shared;
using Sage.AOF;
using Sage.Presentation.CRE;
using System.Windows.Forms;

namespace PRUtility
{
    static class PRAatrixUtility
    {
        /// <summary>
        /// Created on the first ResolvePRM or ResolvePRS call that gets past resolution, from the
        /// session's company folder, user name and password, and then reused.
        /// </summary>
        private static DataFileAccessibilityChecker _prDataFilesChecker = null;
        /// <summary>
        /// Set to true right after an access check, then cleared again by ClosePRFilesIfOpen in the
        /// same call, so between calls both flags are normally false.
        /// </summary>
        private static bool _bPRMIsOpen = false;
        private static bool _bPRSIsOpen = false;
        /// <summary>
        /// Stays Federal until RegisterAatrix sets it. IsNonUSCompany reads it, and so does every
        /// folder lookup and viewer launch that passes that property.
        /// </summary>
        private static AatrixMode _aatrixMode = AatrixMode.Federal;
        /// <summary>
        /// Resolver codes that ResolvePRT and ResolveHistoryPRT set on their TableSetResolver.
        /// </summary>
        private const int _CurrentPRTFileCode = 2;
        private const int _HistoryPRTFileCode = 4;

        #region Public Properties
        /// <summary>
        /// Each read builds a new PRQueryManager and asks it for the federal EIN. Nothing is
        /// cached, so a method that reads it several times repeats the lookup each time.
        /// </summary>
        public static string CompanyTaxId
        {
            get
            {
                PRQueryManager pqm = new PRQueryManager();
                return pqm.GetFederalEIN();
            }
        }

        private static string _companyName
        {
            get
            {
                var pqm = new PRQueryManager();
                return pqm.GetCompanyName();
            }
        }

        /// <summary>
        /// Returned as a DateTime, so callers take .Year to get a year number.
        /// </summary>
        public static DateTime CurrentFiscalYear
        {
            get
            {
                var pqm = new PRQueryManager();
                return pqm.GetCurrentYear();
            }
        }

        /// <summary>
        /// Like the deduction and fringe tables below, each read runs through a new PRQueryManager
        /// instead of returning a kept table.
        /// </summary>
        public static DataTable SystemTaxTable
        {
            get
            {
                PRQueryManager pqm = new PRQueryManager();
                return pqm.GetSystemTaxTable();
            }
        }

        public static DataTable SystemDeductionTable
        {
            get
            {
                PRQueryManager pqm = new PRQueryManager();
                return pqm.GetSystemDeductionTable();
            }
        }

        public static DataTable SystemFringeTable
        {
            get
            {
                PRQueryManager pqm = new PRQueryManager();
                return pqm.GetSystemFringeTable();
            }
        }

        /// <summary>
        /// Only the Canada and Australia modes count as non-US. Federal, HRForms and any other mode
        /// give false.
        /// </summary>
        public static bool IsNonUSCompany
        {
            get
            {
                return _aatrixMode == AatrixMode.Canada || _aatrixMode == AatrixMode.Australia;
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// The mode is stored before registering, so IsNonUSCompany and the folder paths reflect it
        /// from here on.
        /// </summary>
        public static void RegisterAatrix(AatrixMode mode, string dataFolderAatrixFormsPath)
        {
            _aatrixMode = mode;
            Setup.RegisterAatrix(PRAatrixUtility.CompanyTaxId, _companyName, dataFolderAatrixFormsPath);
        }

        /// <summary>
        /// Builds the Aatrix input file for the form selected in the window, trims the query
        /// manager's rows to the user's selections first, then opens the forms viewer unless the
        /// generation was cancelled.
        /// </summary>
        public static void LaunchAatrixPayrollForms(AatrixSelector window, string dataFolderAatrixFormsPath)
        {
            string aatrixRegisterMode;
            Sage.STO.AatrixIntegration.eHistoryFilter aatrixHistoryMode;
            // The HR dialog mode uses the "HR" register name and the PR_HR history filter. Every
            // other mode uses "PR" and PR_PR. The same name later picks the output file path and
            // the viewer registration.
            if (window._DialogMode == AatrixMode.HRForms)
            {
                aatrixRegisterMode = "HR";
                aatrixHistoryMode = eHistoryFilter.PR_HR;
            }
            else
            {
                aatrixRegisterMode = "PR";
                aatrixHistoryMode = eHistoryFilter.PR_PR;
            }

            #region Aatrix File generation

            // The generator gets the static _aatrixMode set by RegisterAatrix, not
            // window._DialogMode, and writes to the output path for the register name chosen
            // above.
            PRAatrixFileGenerator aatrixFileGenerator = new PRAatrixFileGenerator(Setup.DataFolderPath,
                                                                                   Setup.GetOutputFullFilePath(aatrixRegisterMode, dataFolderAatrixFormsPath),
                                                                                   window.beginDate,
                                                                                   window.endDate,
                                                                                   window.year,
                                                                                   window._quarter,
                                                                                   window._month,
                                                                                   Setup.Key,
                                                                                   _aatrixMode);
            // Starts false so that, if it is still false after generation, the no-payroll warning
            // below is logged for every form type except BLANK.
            aatrixFileGenerator.HasRecords = false;

            if (window.PRQMgr() != null) // otherwise, this is a Blank Form, so nothing to edit
            {
                // Unselected rows are removed from the query manager before any Run method
                // receives it, so generation sees only the rows the user selected.
                window.PRQMgr().RemoveUnselectedRows(window.SelectColumnName);

                // Job rows are trimmed only for DOL forms, and pay rows only for form names that
                // FormsThatNeedOtherPayIdHours accepts.
                if (window.SelectedFormType == Sage.STO.AatrixIntegration.FormType.PR_DOL)
                {
                    window.PRQMgr().RemoveUnselectedJobRows(window.JobSelectColumnName);
                }

                if (PRAatrixFileGenerator.FormsThatNeedOtherPayIdHours(window.SelectedFormName))
                {
                    window.PRQMgr().RemoveUnselectedPayRows(window.PaySelectColumnName);
                }
            }

            // The order of checks matters. HR dialog mode wins over any form type. New hire, blank
            // and W-2 are matched by form type. T4 (formName prefix "T4_") and ROE (exact name)
            // are matched by name and come before the DOL and Affordable Care type checks.
            // Anything left goes to RunPayrollReport.
            if (window._DialogMode == AatrixMode.HRForms)
            {
                aatrixFileGenerator.CreateHRFormsFile(window.PRQMgr());
            }
            else if (window.SelectedFormType == Sage.STO.AatrixIntegration.FormType.PR_NEWHIRE)
            {
                aatrixFileGenerator.RunNewHireReport(window.state, window.PRQMgr());
            }
            else if (window.SelectedFormType == Sage.STO.AatrixIntegration.FormType.BLANK)
            {
                aatrixFileGenerator.RunBlankForm(window.PRQMgr());
            }
            else if (window.SelectedFormType == Sage.STO.AatrixIntegration.FormType.PR_W2)
            {
                // The flag tells RunW2Report whether the chosen year equals the payroll current
                // year. Choosing the current payroll year passes true; any other year passes
                // false.
                if (window.year == window.PRQMgr().GetCurrentYear().Year)
                {
                    aatrixFileGenerator.RunW2Report(true, window.selectedFormsW2T4, window.PRQMgr(), window.SelectedFormName);
                }
                else
                {
                    aatrixFileGenerator.RunW2Report(false, window.selectedFormsW2T4, window.PRQMgr(), window.SelectedFormName);
                }
            }
            else if (window.formName.StartsWith("T4_"))
            {
                // The selected T4 row must be built before RunT4Report, which then gets the same
                // current-year flag as W-2.
                window.PRQMgr().BuildSelectedT4Row(window.selectedFormsW2T4);

                if (window.year == window.PRQMgr().GetCurrentYear().Year)
                {
                    aatrixFileGenerator.RunT4Report(true, window.selectedFormsW2T4, window.PRQMgr());
                }
                else
                {
                    aatrixFileGenerator.RunT4Report(false, window.selectedFormsW2T4, window.PRQMgr());
                }
            }
            else if (window.formName == "ROE")
            {
                aatrixFileGenerator.RunROEReport(window.PRQMgr());
            }
            else if (window.SelectedFormType == Sage.STO.AatrixIntegration.FormType.PR_DOL)
            {
                aatrixFileGenerator.RunDOLReport(window.state, window.PRQMgr(), window.endDate, window.PayFrequency, window.PayWeek, window.SelectedFormName);
            }
            else if (window.SelectedFormType == Sage.STO.AatrixIntegration.FormType.PR_AFFORDABLE_CARE)
            {
                aatrixFileGenerator.RunAffordableCareActReport(window.PRQMgr());
            }
            else //  just the rest of the payroll forms.
            {
                aatrixFileGenerator.RunPayrollReport(window.state, window.PRQMgr(), window.SelectedFormName);
            }
            #endregion

            // A cancelled generation logs nothing and opens no viewer; the method simply returns.
            if( !aatrixFileGenerator.IsCancelled)
            {
                // The missing-records warning is only logged. The viewer is still launched
                // afterwards.
                if (!aatrixFileGenerator.HasRecords && window.SelectedFormType != Sage.STO.AatrixIntegration.FormType.BLANK)
                {
                    Log.WriteLogMessage(Properties.Resources.ErrorNoPayrollInfo, Sage.Logging.LogSeverity.Warning, Setup.TaskTitle);
                }

                // The viewer is opened with formName rather than SelectedFormName. A false return
                // is turned into an AatrixErrorException for the caller.
                if (!Sage.STO.AatrixIntegration.Run.LaunchFormsViewer(
                                PRAatrixUtility.CompanyTaxId,
                                window.formName,
                                aatrixRegisterMode,
                                dataFolderAatrixFormsPath,
                                eOperationMode.REGULAR, aatrixHistoryMode, IsNonUSCompany))
                {

                    //
                    // Throw an exception if it fails to launch Aatrix
                    //
                    AatrixErrorException ex = new AatrixErrorException(global::Sage.STO.AatrixIntegration.Properties.Resources.ErrorFailedToLaunchAatrix);
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Opens the viewer in history mode for window.HistoryEIN with the PR_ALL filter. A null
        /// history form name is replaced by an empty string.
        /// </summary>
        public static void LaunchHistoryMode(AatrixSelector window, string dataFolderAatrixFormsPath)
        {
            string selectedFormName = string.Empty;

            if (window.SelectedHistoryFormName != null)
            {
                selectedFormName = window.SelectedHistoryFormName;
            }

            if( !string.IsNullOrEmpty(window.HistoryEIN))
            {
                // When a history EIN is given, it replaces the caller's folder with that EIN's
                // directory. This is the only lookup here that passes true as the last argument.
                dataFolderAatrixFormsPath = Sage.STO.AatrixIntegration.Setup.GetOutputFileGUIDFedIDDirectory("PR", "PR", window.HistoryEIN, PRAatrixUtility.IsNonUSCompany, true);
            }

            if (!Run.LaunchFormsViewer(window.HistoryEIN, selectedFormName, "PR", dataFolderAatrixFormsPath, eOperationMode.USE_HISTORY, eHistoryFilter.PR_ALL, IsNonUSCompany))
            {
                AatrixErrorException exception = new AatrixErrorException(global::Sage.STO.AatrixIntegration.Properties.Resources.ErrorFailedToLaunchAatrix);
                throw exception;
            }
        }

        /// <summary>
        /// Recomputed on each read from the current EIN and IsNonUSCompany, so it changes if
        /// RegisterAatrix sets a different mode.
        /// </summary>
        public static string DataFolderAatrixFormsPath
        {
            get
            {
                return Sage.STO.AatrixIntegration.Setup.GetOutputFileGUIDFedIDDirectory("PR", "PR", CompanyTaxId, IsNonUSCompany, false);
            }
        }

        /// <summary>
        /// Shows the link dialog modally for the company's forms folder and returns once it is
        /// closed.
        /// </summary>
        public static void LaunchLinkToMode()
        {
            string companyDataFolder = Setup.GetOutputFileGUIDFedIDDirectory("PR", "PR", CompanyTaxId, IsNonUSCompany, false);
            LinkManager manager = new LinkManager(DataFolderAatrixFormsPath);
            manager.ShowDialog();
        }

        /// <summary>
        /// Shows the tax mapping dialog modally, scoped to the company's forms folder.
        /// </summary>
        public static void LaunchMapTaxRatesMode()
        {
            string companyDataFolder = Setup.GetOutputFileGUIDFedIDDirectory("PR", "PR", CompanyTaxId, IsNonUSCompany, false);
            TaxMapper mapper = new TaxMapper(companyDataFolder);
            mapper.ShowDialog();
        }

        public static List<Sage.STO.AatrixIntegration.AatrixForm> GetFederalPayrollForms()
        {
            return Setup.FormReader.GetFederalPayrollForms();
        }

        public static List<Sage.STO.AatrixIntegration.AatrixForm> GetStatePayrollForms(string State)
        {
            return Setup.FormReader.GetStatePayrollForms(State);
        }

        public static List<Sage.STO.AatrixIntegration.AatrixForm> GetCanadianPayrollForms()
        {
            return Setup.FormReader.GetCanadianPayrollForms();
        }

        /// <summary>
        /// Resolves the current PRT table set. On success the resolved prefix goes into the session
        /// WorkingSet under PRTFILENAMEPREFIX and true is returned; every handled failure returns
        /// false.
        /// </summary>
        public static bool ResolvePRT()
        {
            ResolverAgent agent = new ResolverAgent();
            TableSetResolver tableSetResolver = new TableSetResolver();
            TaskSession session = new TaskSession();
            tableSetResolver.Code = _CurrentPRTFileCode;
            tableSetResolver.Dictionary = "PRT";
            tableSetResolver.Creatable = false;
            tableSetResolver.NoHelp = true;
            agent.Resolvers.Add(tableSetResolver);

            try
            {
                agent.Activate(session);
            }
            catch (Exception ex)
            {
                // A cancel, whether thrown directly or wrapped as the inner exception, returns
                // false without any message.
                if (!(ex is ResolveCancelException) && (ex.InnerException == null || !(ex.InnerException is ResolveCancelException)))
                {
                    // && binds tighter than ||, so this reads: the exception itself, or a non-null
                    // inner exception, is TableSetNotAvailableException.
                    if (ex is TableSetNotAvailableException || ex.InnerException != null && ex.InnerException is TableSetNotAvailableException)
                    {
                        MessageBox.Show(string.Format("Unable to access the Payroll current file.") + "\rThe file does not exist and it is required.", Setup.TaskTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else
                    {
                        // Other errors go to the standard handler. If it does not handle them,
                        // they are rethrown wrapped in AatrixErrorException, and the method does
                        // not return.
                        StandardExceptionHandler exceptionHandler = new StandardExceptionHandler("Data Accessibility Error");
                        if (!exceptionHandler.HandleException(ex))
                            throw new AatrixErrorException(ex.Message, ex);
                    }

                }
                agent.Dispose();
                tableSetResolver.Dispose();
                return false;
            }
            
            // The prefix is kept at session scope so that later code in the same session can read
            // it by key.
            WorkingSet ws = new WorkingSet();
            ws.SetValue("PRTFILENAMEPREFIX", tableSetResolver.ResolvedName.Prefix, WorkingSetScope.Session);
            agent.Dispose();
            tableSetResolver.Dispose();
            return true;
        }

        /// <summary>
        /// Same as ResolvePRT, except that the history set is marked Optional and its prefix is
        /// stored under PRTHISTORYFILENAMEPREFIX.
        /// </summary>
        public static bool ResolveHistoryPRT()
        {
            ResolverAgent agent = new ResolverAgent();
            TableSetResolver tableSetResolver = new TableSetResolver();
            TaskSession session = new TaskSession();
            tableSetResolver.Code = _HistoryPRTFileCode;
            tableSetResolver.Dictionary = "PRT";
            tableSetResolver.Creatable = false;
            tableSetResolver.NoHelp = true;
            tableSetResolver.Optional = true;
            agent.Resolvers.Add(tableSetResolver);

            try
            {
                agent.Activate(session);
            }
            catch (Exception ex)
            {
                if (!(ex is ResolveCancelException) && (ex.InnerException == null || !(ex.InnerException is ResolveCancelException)))
                {
                    if (ex is TableSetNotAvailableException || ex.InnerException != null && ex.InnerException is TableSetNotAvailableException)
                    {
                        MessageBox.Show(string.Format("Unable to access the Payroll current file.") + "\rThe file does not exist and it is required.", Setup.TaskTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else
                    {
                        StandardExceptionHandler exceptionHandler = new StandardExceptionHandler("Data Accessibility Error");
                        if (!exceptionHandler.HandleException(ex))
                            throw new AatrixErrorException(ex.Message, ex);
                    }

                }
                agent.Dispose();
                tableSetResolver.Dispose();
                return false;
            }

            // Because the set is optional, activation can finish without resolving it. That case
            // returns false quietly, with no message.
            if (!tableSetResolver.IsResolved)
            {
                agent.Dispose();
                tableSetResolver.Dispose();
                return false;
            }

            WorkingSet ws = new WorkingSet();
            ws.SetValue("PRTHISTORYFILENAMEPREFIX", tableSetResolver.ResolvedName.Prefix, WorkingSetScope.Session);
            agent.Dispose();
            tableSetResolver.Dispose();
            return true;
        }

        /// <summary>
        /// Resolves the PRM set with code 0 and stores its name and prefix. It then tests whether
        /// the PRM file can be accessed and returns that result.
        /// </summary>
        public static bool ResolvePRM()
        {
            ResolverAgent agent = new ResolverAgent();
            TableSetResolver tableSetResolver = new TableSetResolver();
            TaskSession session = new TaskSession();
            tableSetResolver.Code = 0; //universal code
            tableSetResolver.Dictionary = "PRM";
            tableSetResolver.Creatable = false;
            tableSetResolver.NoHelp = true;
            agent.Resolvers.Add(tableSetResolver);

            try
            {
                agent.Activate(session);
            }
            catch (Exception ex)
            {
                if (!(ex is ResolveCancelException) && (ex.InnerException == null || !(ex.InnerException is ResolveCancelException)))
                {
                    if (ex is TableSetNotAvailableException || ex.InnerException != null && ex.InnerException is TableSetNotAvailableException)
                    {
                        MessageBox.Show(string.Format("Unable to access the Payroll master file.") + "\rThe file does not exist and it is required.", Setup.TaskTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else
                    {
                        StandardExceptionHandler exceptionHandler = new StandardExceptionHandler("Data Accessibility Error");
                        if (!exceptionHandler.HandleException(ex))
                            throw new AatrixErrorException(ex.Message, ex);
                    }

                }
                agent.Dispose();
                tableSetResolver.Dispose();
                return false;
            }

            WorkingSet ws = new WorkingSet();
            ws.SetValue("PRMFILENAME", tableSetResolver.ResolvedName.Name, WorkingSetScope.Session);
            ws.SetValue("PRMFILENAMEPREFIX", tableSetResolver.ResolvedName.Prefix, WorkingSetScope.Session);

            bool bResult = false;

            // The checker is shared with ResolvePRS, so whichever of the two runs first creates
            // it.
            if (_prDataFilesChecker == null)
            {
                _prDataFilesChecker = new DataFileAccessibilityChecker(session.MainSession.CompanyDataFolder, session.MainSession.UserName, session.MainSession.Password, true);
            }
            if (!_bPRMIsOpen)
            {
                // The path is plain concatenation, so Setup.DataFolderPath must end with a
                // separator: a resolved name "ABC" checks DataFolderPath + "ABC.PRM". If the flag
                // were already set, bResult would stay false and the method would return false.
                bResult = _prDataFilesChecker.EnsureSingleFileAccessibility(Setup.DataFolderPath + ws.GetValue("PRMFILENAME").ToString() + ".PRM");
                _bPRMIsOpen = true;
            }

            // Files are released right after the check, so the check only tests access at that
            // moment and holds nothing open for later work.
            ClosePRFilesIfOpen();

            if (!bResult)
            {
                return false; // failed to obtain exclusive, non-modal access that is required.
            }

            agent.Dispose();
            tableSetResolver.Dispose();
            return true;
        }

        /// <summary>
        /// Follows the same steps as ResolvePRM for the PRS set, storing PRSFILENAME and
        /// PRSFILENAMEPREFIX and checking the ".PRS" file.
        /// </summary>
        public static bool ResolvePRS()
        {
            ResolverAgent agent = new ResolverAgent();
            TableSetResolver tableSetResolver = new TableSetResolver();
            TaskSession session = new TaskSession();
            tableSetResolver.Code = 0; //universal code
            tableSetResolver.Dictionary = "PRS";
            tableSetResolver.Creatable = false;
            tableSetResolver.NoHelp = true;
            agent.Resolvers.Add(tableSetResolver);

            try
            {
                agent.Activate(session);
            }
            catch (Exception ex)
            {
                if (!(ex is ResolveCancelException) && (ex.InnerException == null || !(ex.InnerException is ResolveCancelException)))
                {
                    if (ex is TableSetNotAvailableException || ex.InnerException != null && ex.InnerException is TableSetNotAvailableException)
                    {
                        MessageBox.Show(string.Format("Unable to access the Payroll system file.") + "\rThe file does not exist and it is required.", Setup.TaskTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else
                    {
                        StandardExceptionHandler exceptionHandler = new StandardExceptionHandler("Data Accessibility Error");
                        if (!exceptionHandler.HandleException(ex))
                            throw new AatrixErrorException(ex.Message, ex);
                    }

                }
                agent.Dispose();
                tableSetResolver.Dispose();
                return false;
            }

            WorkingSet ws = new WorkingSet();
            ws.SetValue("PRSFILENAME", tableSetResolver.ResolvedName.Name, WorkingSetScope.Session);
            ws.SetValue("PRSFILENAMEPREFIX", tableSetResolver.ResolvedName.Prefix, WorkingSetScope.Session);

            if (_prDataFilesChecker == null)
            {
                _prDataFilesChecker = new DataFileAccessibilityChecker(session.MainSession.CompanyDataFolder, session.MainSession.UserName, session.MainSession.Password, true);
            }

            bool bResult = false;

            if (!_bPRSIsOpen)
            {
                bResult = _prDataFilesChecker.EnsureSingleFileAccessibility(Setup.DataFolderPath + ws.GetValue("PRSFILENAME").ToString() + ".PRS");
                _bPRSIsOpen = true;
            }

            ClosePRFilesIfOpen();

            if (!bResult)
            {
                return false; // failed to obtain exclusive, non-modal access that is required.
            }

            agent.Dispose();
            tableSetResolver.Dispose();
            return true;
        }

        #endregion
        #region Private Static Methods
        /// <summary>
        /// Releases whatever the shared checker holds, if one exists, and always clears both flags
        /// so the next Resolve call checks again. The checker itself is kept for reuse.
        /// </summary>
        private static void ClosePRFilesIfOpen()
        {
            if (_prDataFilesChecker != null)
            {
                _prDataFilesChecker.ReleaseFiles();
            }
            _bPRMIsOpen = false;
            _bPRSIsOpen = false;
        }
        #endregion
    }
}
