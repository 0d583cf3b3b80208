using System;
using System.Drawing;
using System.Windows.Forms;

namespace AatrixUtility
{
    /// <summary>
    /// The progress window of an Aatrix file generation: employees done of the total, the current one, and Cancel.
    /// </summary>
    public class ProgressIndicator : Form
    {
        private readonly ProgressBar _bar = new ProgressBar { Dock = DockStyle.Top };
        private readonly Label _label = new Label { Dock = DockStyle.Top, Height = 24 };
        private readonly Button _cancel = new Button { Text = "Cancel", Dock = DockStyle.Bottom };

        public ProgressIndicator()
        {
            Text = "Creating the Aatrix file";
            ClientSize = new Size(320, 90);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            Controls.AddRange(new Control[] { _cancel, _label, _bar });
            _cancel.Click += (s, e) => CancelReport = true;
        }

        /// <summary>The count of employees to do.</summary>
        public int TotalRecordCount { get; set; }

        /// <summary>True once the user pressed Cancel.</summary>
        public bool CancelReport { get; private set; }

        /// <summary>Shows the count done and the employee being done.</summary>
        public void RefreshProgress(int recordCount, string employeeId)
        {
            _bar.Maximum = Math.Max(TotalRecordCount, 1);
            _bar.Value = Math.Min(recordCount, _bar.Maximum);
            _label.Text = employeeId;
            Application.DoEvents();
        }
    }
}
