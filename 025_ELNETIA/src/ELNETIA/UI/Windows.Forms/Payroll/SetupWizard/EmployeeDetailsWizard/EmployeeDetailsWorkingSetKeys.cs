/*
 * Holds the key strings under which the wizard stores shared employee objects in the working set,
 * read back by the base page's properties.
 */
using System;

namespace Sage.Windows.Forms.CRE.Payroll.SetupWizard.EmployeeDetailsWizard
{
	/// <summary>
	/// Summary description for EmployeeDetailsWorkingSetKeys.
	/// </summary>
	public class EmployeeDetailsWorkingSetKeys
	{
		public const String EmployeeId = "EmployeeId";
		public const String EmployeeRow = "EmployeeRow";
		public const String EmployeeDetailsData = "EmployeeDetailsData";
		public const String SettingsCoordinator = "SettingsCoordinator";
	}
}
