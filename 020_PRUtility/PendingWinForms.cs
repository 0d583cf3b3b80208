// TEMPORARY until the WinForms framework (issue 8, wt-g) is merged: only what 020 names of it.
namespace Sage.Windows.Forms.CRE.Shared { class PendingWinForms { } }
namespace Sage.Windows.Forms.CompositeControls
{
    public class PersistWindowStateComponent : System.ComponentModel.Component
    {
        public PersistWindowStateComponent(System.ComponentModel.IContainer c) { c.Add(this); }
        public System.Windows.Forms.Form Form { get; set; }
        public bool PersistenceEnabled { get; set; }
        public string SettingsFolderName { get; set; }
    }
}
