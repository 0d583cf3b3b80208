using System;
using System.Data;
using System.Windows.Forms;
using Sage.AOF;
using Sage.Windows.Forms.CRE.SetupCentral;

namespace Sage.Windows.Forms.CRE.Payroll.SetupWizard.EmployeeDetailsWizard
{
	/// <summary>
	/// The employee details sub-wizard: the employee's pays, deductions, fringes and states and taxes, one window each
	/// (the page list EmployeeDetailsWizard.xml), on the employee's details data. Finish answers OK, Cancel answers Cancel.
	/// </summary>
	public class EmployeeDetailsWizardDialog : Form
	{
		private WizardHostControl _wizardHost;

		public EmployeeDetailsWizardDialog(DataRow employeeRow, WorkingSet workingSet, DataSet employeeDetailsData)
		{
			_wizardHost = new WizardHostControl();
			_wizardHost.WizardID = "EmployeeDetailsWizard";
			_wizardHost.Dock = DockStyle.Fill;
			foreach (string key in new string[] { EmployeeDetailsWorkingSetKeys.SettingsCoordinator, "TextService", "AccountingConnection" })
			{
				_wizardHost.WorkingSet.SetValue(key, workingSet.GetValue(key));
			}
			_wizardHost.WorkingSet.SetValue(EmployeeDetailsWorkingSetKeys.EmployeeId, employeeRow["EMPID"]);
			_wizardHost.WorkingSet.SetValue(EmployeeDetailsWorkingSetKeys.EmployeeRow, employeeRow);
			_wizardHost.WorkingSet.SetValue(EmployeeDetailsWorkingSetKeys.EmployeeDetailsData, employeeDetailsData);
			_wizardHost.Finish += delegate { DialogResult = DialogResult.OK; };
			_wizardHost.Close += delegate { DialogResult = DialogResult.Cancel; };
			Controls.Add(_wizardHost);
			Text = "Employee Details - " + employeeRow["EMPID"];
			StartPosition = FormStartPosition.CenterParent;
			Size = new System.Drawing.Size(600, 480);
		}
	}
}
