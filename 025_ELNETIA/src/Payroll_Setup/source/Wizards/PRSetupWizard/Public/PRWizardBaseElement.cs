using System.IO;
using System.Threading;
using Sage.AOF;
using Sage.Business.CRE;
using Sage.Windows.Forms.CRE.Payroll.SetupWizard.PRSetupWizardConstants;

namespace Sage.Windows.Forms.CRE.Payroll.SetupWizard
{
	/// <summary>
	/// The base of the payroll setup wizard's pages: what they read from the wizard's working set.
	/// </summary>
	public class PRWizardBaseElement : Sage.Windows.Forms.UIElementsBase
	{
		public PRWizardBaseElement()
		{
		}

		public PRWizardBaseElement(object oWorkingSet) : base(oWorkingSet)
		{
		}

		/// <summary>
		/// The wizard's text resources.
		/// </summary>
		protected TextService TextService
		{
			get { return (TextService)WorkingSetReference().GetValue(WorkingSetKeys.TextService); }
		}

		protected SettingsCoordinator SettingsCoordinator
		{
			get { return (SettingsCoordinator)WorkingSetReference().GetValue(WorkingSetKeys.SettingsCoordinator); }
		}

		/// <summary>
		/// Whether Setup Central shows the wizard for preview only: nothing is saved.
		/// </summary>
		protected bool PreviewMode
		{
			get { return WorkingSetReference().GetValue(WorkingSetKeys.PreviewMode) as bool? ?? false; }
		}

		protected string MessageBoxCaption
		{
			get { return "Payroll Setup"; }
		}

		/// <summary>
		/// The help page of the current culture: "Page.htm" in the US, "Page_CA.htm" in Canada, "Page_AU.htm" in Australia.
		/// </summary>
		protected string GetCultureSpecificFileName(string fileName)
		{
			string culture = Thread.CurrentThread.CurrentCulture.Name;
			return culture == "en-US" || culture.Length < 5 ? fileName : Path.GetFileNameWithoutExtension(fileName) + "_" + culture.Substring(3) + Path.GetExtension(fileName);
		}

		/// <summary>
		/// The URL of a page of the wizard's help file.
		/// </summary>
		protected string GetCHMCustomDescriptionReplacementURL(string page)
		{
			return Sage.Windows.Forms.CRE.SetupCentral.SharedStaticHelpers.GetPageUrlWithoutPath(WorkingSetReference(), page);
		}
	}
}
