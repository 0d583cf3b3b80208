using System;
using System.Text;


namespace Sage.CRE300.Accounting.ARPostingWrapper
{
    /// <summary>
    /// Wrapper for Sage AR Posting Service Library
    /// </summary>
    public class ARPostingWrapper
    {
        /// <summary>
        /// Wrapper for ar_fg_post_for_sps
        /// </summary>
        /// <param name="batchID">the batch ID</param>
        /// <param name="batchSource">the batch source</param>
        /// <param name="taskID">the task ID</param>
        /// <param name="init">the false indicates this is not the first post of a group of invoices </param>
        /// <param name="masterARM">the file number of the AR master file</param>
        /// <param name="masterTXM">the file number of TX Master file</param>
        /// <param name="newART">the file number of new AR transaction file</param>
        /// <param name="currentART">the file number of current AR transaction file</param>
        /// <param name="currentARA">the file number of current AR Audit Trail file</param>
        /// <param name="masterJCM">the file number of the Job Cost master file</param>
        /// <param name="newJCT">the file number of new JC transaction file</param>
        /// <param name="currentJCT">the file number of current JC transaction file</param>
        /// <param name="masterGLM">the file number of the GL master file</param>
        /// <param name="newGLT">the file number of new GL transaction file</param>
        /// <param name="currentGLT">the file number of current GL transaction file</param>
        /// <param name="activeCNT">the file number of active contract file</param>
        /// <param name="masterCMM">the file number of CM Master file</param>
        /// <param name="registerCMT">the file number of CM Transaction file</param>
        /// <param name="message">the message returned</param>
        /// <returns>the error code</returns>
        public static int ARPost(String batchID, int batchSource, int taskID, bool init, int masterARM, int masterTXM, int newART, int currentART, int currentARA, int masterJCM, int newJCT, int currentJCT, int masterGLM, int newGLT, int currentGLT, int activeCNT, int masterCMM, int registerCMT, out String message)
        {
            message = String.Empty;

            StringBuilder batchIDBuilder = new StringBuilder(batchID);

            StringBuilder errorMessageBuilder = new StringBuilder(81);

            int result = 0;

            result = SafeNativeMethods.ar_fg_post_for_sps(batchIDBuilder, (Int16)batchSource, (Int16)taskID, init, (Int16)currentARA, (Int16)masterARM, (Int16)newART, (Int16)currentART, (Int16)masterCMM, (Int16)registerCMT, (Int16)activeCNT, (Int16)masterGLM, (Int16)newGLT, (Int16)currentGLT, (Int16)masterJCM, (Int16)newJCT, (Int16)currentJCT, (Int16)masterTXM, errorMessageBuilder, 81);
            message = errorMessageBuilder.ToString();
            return result;
        }
    }
}
