/*
 * Lays out a fixed Setup Central page body with on-screen text, a main task button and a
 * verification group of two buttons, and turns each button click into a task launch. The page
 * holds no tasks of its own: a click raises an event whose handler fills in, through out
 * parameters, the working set and which task to start. The main button and the second verification
 * button take a provider file and a task ID and go through LaunchTask. The first verification
 * button takes a desktop task element and goes through SharedStaticHelpers.InvokeTaskFromXml. A
 * button with no subscriber does nothing when clicked.
 */
using System;
using System.Windows.Forms;
using Sage.AOF;
using Sage.Windows.Forms.CompositeControls;

namespace Sage.Windows.Forms.CRE.SetupCentral
{
    /// <summary>
    /// Asks a page for the task a button starts: the working set, the task provider file and the task's ID.
    /// </summary>
    public delegate void TaskInvokerEventHandler(out WorkingSet wSet, out string sProviderFile, out string sTaskID);

    /// <summary>
    /// Asks a page for the report task a button starts: the working set and the desktop task element.
    /// </summary>
    public delegate void ReportTaskInvokerEventHandler(out WorkingSet wSet, out string sTaskXml);

    /// <summary>
    /// The common body of a Setup Central page that sends the user to other tasks: the page text, a main task button with its
    /// tip, and a verification group of two labelled buttons (a report and a task). The tasks start through the working set's
    /// "ChecklistTaskLauncher".
    /// </summary>
    public class CommonPagePlugin : UserControl
    {
        /// <summary>
        /// The text and the verification group are anchored left and right, so they widen with the
        /// page while the buttons keep their fixed size.
        /// </summary>
        private readonly OnScreenTextControl _screenText = new OnScreenTextControl { Location = new System.Drawing.Point(0, 0), Size = new System.Drawing.Size(536, 88), Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right };
        private readonly Button _mainTaskButton = new Button { Name = "MainTaskButton", Location = new System.Drawing.Point(8, 96), Size = new System.Drawing.Size(160, 24) };
        /// <summary>
        /// Each tip sits 8 pixels right of its button (8 + 160 = 168, tip at 176) and 4 pixels
        /// higher, so the 32-pixel icon centres on the 24-pixel button: the button spans 96–120 and
        /// the tip 92–124, both centred at 108.
        /// </summary>
        private readonly DataEntryTipControl _mainTip = new DataEntryTipControl { Location = new System.Drawing.Point(176, 92), Size = new System.Drawing.Size(32, 32) };
        /// <summary>
        /// Starts at 136, below the main button's bottom edge at 120; the controls inside it are
        /// placed relative to the group, not the page.
        /// </summary>
        private readonly GroupBox _verificationGroup = new GroupBox { Location = new System.Drawing.Point(0, 136), Size = new System.Drawing.Size(536, 192), Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right };
        private readonly Label _verificationLabel1 = new Label { Location = new System.Drawing.Point(8, 20), Size = new System.Drawing.Size(520, 48) };
        private readonly Button _verifyButton1 = new Button { Name = "VerifyButton1", Location = new System.Drawing.Point(8, 68), Size = new System.Drawing.Size(160, 24) };
        private readonly DataEntryTipControl _entryTip1 = new DataEntryTipControl { Location = new System.Drawing.Point(176, 64), Size = new System.Drawing.Size(32, 32) };
        private readonly Label _verificationLabel2 = new Label { Location = new System.Drawing.Point(8, 104), Size = new System.Drawing.Size(520, 48) };
        private readonly Button _verifyButton2 = new Button { Name = "VerifyButton2", Location = new System.Drawing.Point(8, 152), Size = new System.Drawing.Size(160, 24) };
        private readonly DataEntryTipControl _entryTip2 = new DataEntryTipControl { Location = new System.Drawing.Point(176, 148), Size = new System.Drawing.Size(32, 32) };

        public event TaskInvokerEventHandler MainTaskButtonClicked;

        public event ReportTaskInvokerEventHandler VerificationButton1AsReportTask;

        public event TaskInvokerEventHandler VerificationTaskButton2Clicked;

        public CommonPagePlugin()
        {
            // The labels, buttons and tips go into the group, so hiding the group hides both
            // verification rows at once.
            _verificationGroup.Controls.AddRange(new Control[] { _verificationLabel1, _verifyButton1, _entryTip1, _verificationLabel2, _verifyButton2, _entryTip2 });
            Controls.AddRange(new Control[] { _screenText, _mainTaskButton, _mainTip, _verificationGroup });
            // The event field is read when the button is clicked, so handlers subscribed after
            // construction are still called.
            _mainTaskButton.Click += delegate { LaunchTask(MainTaskButtonClicked); };
            _verifyButton2.Click += delegate { LaunchTask(VerificationTaskButton2Clicked); };
            _verifyButton1.Click += delegate
            {
                if (VerificationButton1AsReportTask != null)
                {
                    WorkingSet workingSet;
                    string taskXml;
                    // With several subscribers, the out values come from the last one invoked.
                    VerificationButton1AsReportTask(out workingSet, out taskXml);
                    // A null element stops the launch with a message whose caption is button 1's
                    // current text.
                    if (taskXml == null)
                    {
                        MessageBox.Show("This report is not set up for this wizard.", VerficationButton1Text);
                        return;
                    }
                    // The true hosted flag has no effect in InvokeTaskFromXml, which reads the
                    // TaskInfo ID and Application attributes and hands them to the launcher.
                    SharedStaticHelpers.InvokeTaskFromXml(workingSet, taskXml, true);
                }
            };
        }

        public Button MainTaskButton
        {
            get { return _mainTaskButton; }
        }

        public string MainTaskButtonText
        {
            get { return _mainTaskButton.Text; }
            set { _mainTaskButton.Text = value; }
        }

        public DataEntryTipControl MainTipControl
        {
            get { return _mainTip; }
        }

        public OnScreenTextControl ScreenTextControl
        {
            get { return _screenText; }
        }

        /// <summary>
        /// The getter reads the control's Visible, which in WinForms is false whenever a parent is
        /// hidden, so it can read false after being set true.
        /// </summary>
        public bool ShowMainEntryTip
        {
            get { return _mainTip.Visible; }
            set { _mainTip.Visible = value; }
        }

        public bool ShowEntryTip1
        {
            get { return _entryTip1.Visible; }
            set { _entryTip1.Visible = value; }
        }

        public bool ShowEntryTip2
        {
            get { return _entryTip2.Visible; }
            set { _entryTip2.Visible = value; }
        }

        public bool ShowVerificationGroup
        {
            get { return _verificationGroup.Visible; }
            set { _verificationGroup.Visible = value; }
        }

        /// <summary>
        /// Hides only the button; its label and tip keep their own visibility.
        /// </summary>
        public bool ShowVerifyButton1
        {
            get { return _verifyButton1.Visible; }
            set { _verifyButton1.Visible = value; }
        }

        public bool ShowVerifyButton2
        {
            get { return _verifyButton2.Visible; }
            set { _verifyButton2.Visible = value; }
        }

        /// <summary>
        /// Also serves as the caption of the message shown when button 1 has no report task.
        /// </summary>
        public string VerficationButton1Text
        {
            get { return _verifyButton1.Text; }
            set { _verifyButton1.Text = value; }
        }

        public string VerficationButton2Text
        {
            get { return _verifyButton2.Text; }
            set { _verifyButton2.Text = value; }
        }

        public string VerificationGroupTitle
        {
            get { return _verificationGroup.Text; }
            set { _verificationGroup.Text = value; }
        }

        public string VerificationLabel1
        {
            get { return _verificationLabel1.Text; }
            set { _verificationLabel1.Text = value; }
        }

        public string VerificationLabel2
        {
            get { return _verificationLabel2.Text; }
            set { _verificationLabel2.Text = value; }
        }

        /// <summary>
        /// The label as the designer saved it (RTF); the plain <see cref="VerificationLabel1"/> is what shows.
        /// </summary>
        public string VerificationLabel1AsRtf { get; set; }

        /// <summary>
        /// The label as the designer saved it (RTF); the plain <see cref="VerificationLabel2"/> is what shows.
        /// </summary>
        public string VerificationLabel2AsRtf { get; set; }

        /// <summary>
        /// Shared by the main button and verification button 2. A null handler means no subscriber,
        /// and nothing happens; otherwise the handler supplies the task, the launcher stored under
        /// "ChecklistTaskLauncher" is taken from the returned working set, and it starts the task
        /// ID from the provider file.
        /// </summary>
        private static void LaunchTask(TaskInvokerEventHandler handler)
        {
            if (handler != null)
            {
                WorkingSet workingSet;
                string providerFile, taskId;
                handler(out workingSet, out providerFile, out taskId);
                ((IChecklistTaskLauncher)workingSet.GetValue("ChecklistTaskLauncher")).LaunchTask(taskId, providerFile);
            }
        }
    }
}
