using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Sage.AOF;
using Sage.Business.CRE;
using Sage.Business.CRE.SetupCentral;

namespace Sage.Windows.Forms.CRE.SetupCentral
{
    /// <summary>
    /// The signature of a wizard's Finish and Close events.
    /// </summary>
    public delegate void WizardEvent(object sender, WizardEventArgs e);

    /// <summary>
    /// Names the wizard that raised an event.
    /// </summary>
    public class WizardEventArgs : EventArgs
    {
        public WizardEventArgs(string wizardID)
        {
            WizardID = wizardID;
        }

        public string WizardID { get; private set; }
    }

    /// <summary>
    /// A wizard that Setup Central hosts in its content window.
    /// </summary>
    public interface IWizard
    {
        event WizardEvent Finish;

        event WizardEvent Close;

        bool CanClose();

        Control HostControl { get; }

        bool HasPreviewMode { get; }

        bool PreviewMode { get; set; }

        string WizardID { get; set; }

        void OnContentWindowClose();

        /// <summary>
        /// Whether the wizard may start.
        /// </summary>
        bool CheckPreconditions();
    }

    /// <summary>
    /// A wizard that gets Setup Central's shared working set.
    /// </summary>
    public interface IRequireWorkingSet
    {
        WorkingSet WorkingSet { get; set; }
    }

    /// <summary>
    /// Shows a wizard's pages in order with Previous, Next, Finish and Cancel. The pages are the <c>Pages/Page</c> types of the
    /// wizard's configuration file (<see cref="ConfigurationService.GetConfigFilePath"/> of <see cref="WizardID"/>), each built
    /// with <c>ctor(object workingSet)</c> on the host's working set, which also gets the wizard's "TextService" and a
    /// "SettingsCoordinator" when they are not there. Every page gets <c>OnOneTimeInitialization</c> when the host loads,
    /// <c>OnOneTimePreActivate</c> the first time it shows, <c>OnElementActivate</c> each time it shows, and
    /// <c>OnElementDeactivate</c> when left, which keeps the page when it answers false. In preview mode (working set
    /// "PreviewMode") the wizard cannot be finished.
    /// </summary>
    public class WizardHostControl : UserControl
    {
        private readonly WorkingSet _workingSet = new WorkingSet();
        private readonly List<UIElementsBase> _pages = new List<UIElementsBase>();
        /// <summary>
        /// Pages that have already had OnOneTimePreActivate, so going back to a page does not run
        /// it again.
        /// </summary>
        private readonly HashSet<UIElementsBase> _preActivated = new HashSet<UIElementsBase>();
        private readonly Label _title = new Label { Dock = DockStyle.Top, Height = 40, Font = new Font("Arial", 10F, FontStyle.Bold), Padding = new Padding(8, 8, 8, 0) };
        private readonly Panel _pagePanel = new Panel { Dock = DockStyle.Fill, Padding = new Padding(8) };
        private readonly Button _previous = new Button { Name = "PreviousButton", Text = "< &Previous", Size = new Size(88, 24) };
        private readonly Button _next = new Button { Name = "NextButton", Text = "&Next >", Size = new Size(88, 24) };
        private readonly Button _finish = new Button { Name = "FinishButton", Text = "&Finish", Size = new Size(88, 24) };
        private readonly Button _cancel = new Button { Name = "CancelButton", Text = "Cancel", Size = new Size(88, 24) };
        /// <summary>
        /// -1 until OnLoad shows page 0. The button handlers index _pages with it, so they assume a
        /// page is showing.
        /// </summary>
        private int _current = -1;

        public event EventHandler Close;

        public event EventHandler Finish;

        public WizardHostControl()
        {
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(4) };
            // RightToLeft puts the first control on the right, so the buttons read Previous, Next,
            // Finish, Cancel from left to right.
            buttons.Controls.AddRange(new Control[] { _cancel, _finish, _next, _previous });
            // Docking starts from the last control in the collection. The title and the buttons
            // take their edges first, and _pagePanel, at index 0, fills what is left.
            Controls.AddRange(new Control[] { _pagePanel, buttons, _title });
            Size = new Size(560, 540);
            // Show enables Previous and Next only when the target index exists, so these indexes
            // stay in range.
            _previous.Click += delegate { GoTo(ElementDeactivationDirection.Previous, _current - 1); };
            _next.Click += delegate { GoTo(ElementDeactivationDirection.Next, _current + 1); };
            _finish.Click += delegate
            {
                // Finish is raised only when the current page accepts leaving in the Finish
                // direction.
                if (_pages[_current].OnElementDeactivate(ElementDeactivationDirection.Finish) && Finish != null)
                {
                    Finish(this, EventArgs.Empty);
                }
            };
            // Cancel raises Close without asking the current page.
            _cancel.Click += delegate
            {
                if (Close != null)
                {
                    Close(this, EventArgs.Empty);
                }
            };
        }

        public WorkingSet WorkingSet
        {
            get { return _workingSet; }
        }

        public string WizardID { get; set; }

        /// <summary>
        /// The wizard keeps nothing open between pages, so it can always close.
        /// </summary>
        public bool CanClose()
        {
            return true;
        }

        /// <summary>
        /// Setup Central closes the content window: the pages go.
        /// </summary>
        public void OnContentWindowClose()
        {
            // The shown page is detached from the panel before the pages are disposed.
            _pagePanel.Controls.Clear();
            foreach (UIElementsBase page in _pages)
            {
                page.Dispose();
            }
            _pages.Clear();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            string configPath = new ConfigurationService().GetConfigFilePath(WizardID);
            // A TextService or SettingsCoordinator that the caller put in the working set before
            // load is kept. Only missing ones are created.
            if (!_workingSet.Contains("TextService"))
            {
                _workingSet.SetValue("TextService", new TextService(configPath));
            }
            if (!_workingSet.Contains("SettingsCoordinator"))
            {
                _workingSet.SetValue("SettingsCoordinator", new SettingsCoordinator());
            }
            XmlDocument configuration = new XmlDocument();
            // Throws when the configuration file is missing or is not well-formed XML.
            configuration.Load(configPath);
            // Pages come in document order under whatever root element the file has, so the file
            // sets the page order.
            foreach (XmlElement page in configuration.SelectNodes("/*/Pages/Page"))
            {
                // GetType with true throws when the type cannot be found. The cast throws for a
                // type that is not a UIElementsBase.
                _pages.Add((UIElementsBase)Activator.CreateInstance(Type.GetType(page.GetAttribute("Type"), true), _workingSet));
            }
            // Every page is initialized before any page is shown.
            foreach (UIElementsBase page in _pages)
            {
                page.OnOneTimeInitialization();
            }
            // Throws when the configuration lists no pages.
            Show(0);
        }

        private void GoTo(ElementDeactivationDirection direction, int index)
        {
            // A false answer keeps the current page showing, and neither _current nor the buttons
            // change.
            if (_pages[_current].OnElementDeactivate(direction))
            {
                Show(index);
            }
        }

        private void Show(int index)
        {
            UIElementsBase page = _pages[index];
            _current = index;
            _pagePanel.Controls.Clear();
            page.Dock = DockStyle.Fill;
            page.Visible = true;
            _pagePanel.Controls.Add(page);
            // HashSet.Add returns false for a page already seen.
            if (_preActivated.Add(page))
            {
                page.OnOneTimePreActivate();
            }
            page.OnElementActivate();
            // Read on every Show. A missing value, or one that is not a bool, counts as false.
            bool preview = _workingSet.GetValue("PreviewMode") as bool? ?? false;
            // For example, a third page of five in preview mode reads "<Description> - preview
            // (page 3 of 5)".
            _title.Text = string.Format("{0}{1}   (page {2} of {3})", page.Description, preview ? " - preview" : "", index + 1, _pages.Count);
            _previous.Enabled = index > 0;
            _next.Enabled = index < _pages.Count - 1;
            // In preview mode Finish stays disabled on every page.
            _finish.Enabled = !preview;
        }
    }
}
