/*
 * COM-visible entry point: a caller sets AatrixMode and then calls LaunchAatrixDialog. That method
 * sets the task title, updates Aatrix, resolves three payroll data sources and checks that the
 * company tax id is present. It then obtains an output GUID, registers Aatrix and opens the dialog
 * for the chosen mode. Finally it launches either history mode or the forms run. In HRForms mode a
 * progress window is kept in a field and shared with the selector. Errors are logged or shown, and
 * the progress window and selector are released at the end of every call.
 */
using Sage.STO.AatrixIntegration;
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Sage.Logging;
using PRUtility.Properties;

namespace PRUtility
{
    /// <summary>
    /// Values are explicit so COM callers can pass plain integers. State is 0, so an object whose
    /// AatrixMode was never set runs in State mode.
    /// </summary>
    [Guid("5043775D-C2BA-4A16-9BAD-CEF7F60299C2")]
    [ComVisible(true)]
    public enum AatrixMode
    {
        State = 0,
        Federal = 1,
        Australia = 2,
        Canada = 3,
        HRForms = 4
    }
    [Guid("F0A6E767-4DDE-466A-8807-9CACBE633910")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("AatrixFormSelectionUI")]
    public class AatrixFormSelectionUI : IAatrixFormSelectionUI
    {
        /// <summary>
        /// Created only in HRForms mode, otherwise null. The null checks below rely on that, and
        /// the finally block resets it to null.
        /// </summary>
        private HRFormsProgress hrForms;

        public void LaunchAatrixDialog()
        {
            // Australia has no branch of its own and falls into the else branch, so it gets the
            // same "State eFile and Reporting" title as State.
            if (AatrixMode == AatrixMode.Federal)
            {
                Setup.TaskTitle = "Federal eFile and Reporting";
            }            
            else if (AatrixMode == AatrixMode.Canada)
            {
                Setup.TaskTitle= "eFile and Reporting";
            }
            else if (AatrixMode == AatrixMode.HRForms)
            {
                Setup.TaskTitle = "Generate HR Forms";
            }
            else
            {
                Setup.TaskTitle= "State eFile and Reporting";
            }

            // Declared outside the try so the finally block can dispose it however the method
            // exits.
            AatrixSelector selector = null;
            try
            {
                Setup.UpdateAatrixIfNecessary();
                if (AatrixMode == AatrixMode.HRForms)
                {
                    hrForms = new HRFormsProgress();
                    hrForms.UpdateProgress(30);
                    hrForms.Show();
                }

                selector = new AatrixSelector();
                Setup.WaitCursor cursor = new Setup.WaitCursor();

                // The progress window is taken off top-most while the three Resolve calls run. It
                // is raised again only if all of them succeed, and closed if any one fails.
                if (hrForms != null)
                {
                    hrForms.TopMost = false;
                }

                // && short-circuits, so if ResolvePRM returns false, neither ResolvePRT nor
                // ResolvePRS is called.
                if (PRAatrixUtility.ResolvePRM() && PRAatrixUtility.ResolvePRT() && PRAatrixUtility.ResolvePRS())
                {
                    if (hrForms != null)
                    {
                        hrForms.TopMost = true;
                    }

                    string outputFileGuid = string.Empty;
                    // The box is shown here, and the exception carries an empty message so the
                    // handler below neither logs it nor shows a second box.
                    if (PRAatrixUtility.CompanyTaxId == string.Empty)
                    {
                        MessageBox.Show(string.Format(Properties.Resources.IDS_FEIN_MISSING_1) + "\r" + string.Format(Properties.Resources.IDS_FEIN_MISSING_2), Setup.TaskTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        throw new AatrixErrorException(string.Empty);
                    }
                    // The fourth argument is true only for Canada or Australia.
                    outputFileGuid = Setup.GetOutputFileGUIDFedIDDirectory("PR", "PR", PRAatrixUtility.CompanyTaxId, ((AatrixMode == AatrixMode.Canada || AatrixMode == AatrixMode.Australia)), false);
                    PRAatrixUtility.RegisterAatrix(this.AatrixMode, outputFileGuid);

                    // State has no case, so no setup method runs before ShowDialog in that mode.
                    switch (this.AatrixMode)
                    {
                        case AatrixMode.Federal:
                            selector.FederalFormsDialog();
                            break;
                        case AatrixMode.Canada:
                            selector.CanadianFormsDialog();
                            break;
                        case AatrixMode.Australia:
                            selector.AustralianFormsDialog();
                            break;
                        case AatrixMode.HRForms:
                            selector.HRFormsDialog(hrForms);
                            break;
                    }

                    DialogResult result;
                    // In HRForms mode the selector is never shown modally. HRFormsDialog handles
                    // that flow, the result is forced to OK and the progress window is closed.
                    if (AatrixMode == AatrixMode.HRForms)
                    {
                        result = DialogResult.OK;
                        hrForms.Close();
                    }
                    else
                    {
                        result = selector.ShowDialog();
                    }

                    if (result == DialogResult.OK)
                    {
                        if (selector.RunHistory)
                        {
                            PRAatrixUtility.LaunchHistoryMode(selector, outputFileGuid);
                        }
                        else
                        {
                            // When formName is exactly "ROE", ResolveHistoryPRT is called before
                            // the forms are launched.
                            if (selector.formName == "ROE")
                            {
                                PRAatrixUtility.ResolveHistoryPRT();
                            }
                            PRAatrixUtility.LaunchAatrixPayrollForms(selector, outputFileGuid);
                        }
                    }
                }
                else
                {
                    if (hrForms != null)
                    {
                        hrForms.Close();
                    }
                }
            }
            catch (AatrixErrorException aatrixError)
            {
                // An empty message means the user was already told, so nothing is logged or shown.
                string message = aatrixError.Message;
                if (message != String.Empty)
                {
                    Log.WriteLogMessage(message, LogSeverity.Error, Setup.TaskTitle);
                    MessageBox.Show(aatrixError.Message, Setup.TaskTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (AatrixLogOnlyException aatrixLog)
            {
                Log.WriteLogMessage(aatrixLog.Message, LogSeverity.Error, Setup.TaskTitle);
            }
            catch (Exception exc)
            {
                Log.WriteLogMessageFromException(exc, LogSeverity.Error, Setup.TaskTitle);
                MessageBox.Show("An error occurred please see the Log for details.", Setup.TaskTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Setting the field to null lets the next call on the same object start without a
                // stale progress window.
                if (hrForms != null)
                {
                    hrForms.Close();
                    hrForms = null;
                }
                if (selector!=null)
                    selector.Dispose();

                GC.Collect();
            }
            return;
        }


        /// <summary>
        /// Must be set before LaunchAatrixDialog, which reads it repeatedly. It is an auto-property
        /// with no validation.
        /// </summary>
        public AatrixMode AatrixMode
        {
            get;
            set;
        }
    }
}
