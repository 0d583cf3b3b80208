/*
 * Key names under which values are stored in, and read from, a wizard's working set.
 */
namespace Sage.Windows.Forms.CRE.Payroll.SetupWizard.PRSetupWizardConstants
{
    public class WorkingSetKeys
    {
        public const string PreviewMode = "PreviewMode";
        public const string TextService = "TextService";
        public const string SettingsCoordinator = "SettingsCoordinator";
    }
}
