/*
 * Holds the string constants for the payroll setup wizard: the name of a compiled help file and
 * the names of the HTML pages for each setup topic. The constants are grouped by topic.
 */
namespace Sage.Windows.Forms.CRE.Payroll.SetupWizard.PRSetupWizardConstants
{
	/// <summary>
	/// Holds constants only; the public constructor adds no state, so an instance carries nothing
	/// beyond what the constants already give.
	/// </summary>
	public class General
	{
		/// <summary>
		/// A compiled HTML help file, in contrast to the separate .htm page names below.
		/// </summary>
		public const string OnScreenTextFileName = "PRSetup.chm";
		/// <summary>
		/// Most topics come as a pair: a "TextContents" page and an "Instructions" page whose name
		/// adds "_steps" to the same stem.
		/// </summary>
		public const string DownloadTaxesTextContents = "DownloadTaxesTextContents.htm";
		public const string DownloadTaxesInstructions = "DownloadTaxesTextContents_steps.htm";
		public const string UpdateTaxesTextContents = "UpdateTaxesTextContents.htm";
		public const string UpdateTaxesInstructions = "UpdateTaxesTextContents_steps.htm";
		/// <summary>
		/// The introduction, pays, deductions, fringes, pay groups and employee customization
		/// topics have a contents page only, with no matching "_steps" page.
		/// </summary>
		public const string IntroPDFTTextContents = "IntroductionToPaysDeductionsFringesAndTaxesTextContents.htm";
		public const string PaysTextContents = "EmployeesPaysTextContents.htm";
		public const string DeductionsTextContents = "PayrollDeductionsTextContents.htm";
		public const string FringeTextContents = "EmployerFringesTextContents.htm";
		public const string TaxIDsTextContents = "PayrollTaxIDsTextContents.htm";
		public const string TaxIDsInstructions = "PayrollTaxIDsTextContents_steps.htm";
		public const string StateTaxRatesTextContents = "StateTaxRatesTextContents.htm";
		public const string StateTaxRatesInstructions = "StateTaxRatesTextContents_steps.htm";
		public const string LocalTaxRatesTextContents = "LocalTaxRatesTextContents.htm";
		public const string LocalTaxRatesInstructions = "LocalTaxRatesTextContents_steps.htm";
		public const string LocalTaxGroupsTextContents = "LocalTaxGroupsTextContents.htm";
		public const string LocalTaxGroupsInstructions = "LocalTaxGroupsTextContents_steps.htm";
		public const string TaxReciprocityTextContents = "TaxReciprocityTextContents.htm";
		public const string TaxReciprocityInstructions = "TaxReciprocityTextContents_steps.htm";
		public const string UnionsTextContents = "UnionsTextContents.htm";
		public const string UnionsInstructions = "UnionsTextContents_steps.htm";
		public const string PayRateTablesTextContents = "PayRateTablesTextContents.htm";
		public const string PayRateTablesInstructions = "PayRateTablesTextContents_steps.htm";
		public const string PayGroupsTextContents = "PayGroupsTextContents.htm";
		public const string EmployeeCustomizationTextContents = "EmployeeCustomizationTextContents.htm";


		/// <summary>
		/// Has an empty body; every member is const, so the constants can be read without creating
		/// an instance.
		/// </summary>
		public General()
		{
		}
	}
}
