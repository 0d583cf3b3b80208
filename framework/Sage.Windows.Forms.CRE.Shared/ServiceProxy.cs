using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Sage.Business.AOF;
using Sage.Business.CRE;
using Sage.Data.AOF;

namespace Sage.Windows.Forms.CRE.Shared
{
    /// <summary>
    /// A screen's way to the services ("Service:Command"): a failure is shown to the user under the screen's caption.
    /// </summary>
    public class ServiceProxy
    {
        private readonly EntityService _service;
        private readonly string _caption;

        public ServiceProxy(IConnectionInfo connection, string caption)
        {
            _service = new EntityService(connection);
            _caption = caption;
        }

        public Hashtable ExecuteAndReturn(string serviceCommand, string resultKey)
        {
            return ExecuteAndReturn(serviceCommand, null, new[] { resultKey });
        }

        public Hashtable ExecuteAndReturn(string serviceCommand, string[] resultKeys)
        {
            return ExecuteAndReturn(serviceCommand, null, resultKeys);
        }

        public Hashtable ExecuteAndReturn(string serviceCommand, Hashtable parameters, string resultKey)
        {
            return ExecuteAndReturn(serviceCommand, parameters, new[] { resultKey });
        }

        /// <summary>
        /// The results, or null when the command failed (the user was told why).
        /// </summary>
        public Hashtable ExecuteAndReturn(string serviceCommand, Hashtable parameters, string[] resultKeys)
        {
            try
            {
                return _service.ExecuteAndReturn(serviceCommand, parameters, resultKeys);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, _caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

        public void Execute(string serviceCommand, Hashtable parameters)
        {
            ExecuteAndReturn(serviceCommand, parameters, new string[0]);
        }
    }

    /// <summary>
    /// Replaces the custom description tokens ("[28I] &amp;Details") in the texts of its parent's controls when the parent shows.
    /// </summary>
    public class CustomDescriptionReplacer : Component
    {
        private Control _parent;

        public CustomDescriptionReplacer(IContainer container)
        {
            container.Add(this);
        }

        public Control Parent
        {
            get { return _parent; }
            set
            {
                _parent = value;
                _parent.HandleCreated += delegate { Replace(_parent); };
            }
        }

        private static void Replace(Control control)
        {
            foreach (Control child in control.Controls)
            {
                child.Text = GlobalUtilities.ReplaceCustomTokens(child.Text);
                Replace(child);
            }
        }
    }
}
