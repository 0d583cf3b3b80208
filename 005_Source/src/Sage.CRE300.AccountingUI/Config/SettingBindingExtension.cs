/*
 * A WPF binding whose source is the application's default settings object in two-way mode, so a
 * bound control both reads and writes that setting.
 */
using System.Windows.Data;
using Sage.CRE300.AccountingUI.Properties;

namespace Sage.CRE300.AccountingUI
{
    public class SettingBindingExtension : Binding
    {
        public SettingBindingExtension()
        {
            Initialize();
        }

        public SettingBindingExtension(string path) : base(path)
        {
            this.Initialize();
        }

        private void Initialize()
        {
            this.Source = Settings.Default;
            this.Mode = BindingMode.TwoWay;
        }
    }
}
