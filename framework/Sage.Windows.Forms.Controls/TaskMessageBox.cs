using System.Windows.Forms;

namespace Sage.Windows.Forms.Controls
{
    /// <summary>
    /// The message boxes of the task windows.
    /// </summary>
    public static class TaskMessageBox
    {
        /// <summary>
        /// Shows an error (a <see cref="Sage.Diagnostics.ReportError"/>).
        /// </summary>
        public static void ReportError(string caption, string message)
        {
            MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
