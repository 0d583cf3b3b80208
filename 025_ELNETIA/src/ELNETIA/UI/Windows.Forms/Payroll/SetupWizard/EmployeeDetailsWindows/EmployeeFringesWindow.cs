/*
 * Wizard page that shows an employee's fringes in an EmployeeFringesGrid anchored to all four
 * edges. It reads its description from the text service when constructed. In OnOneTimePreActivate
 * it hands the grid the employee id, the PREmployeeFringes table and the settings coordinator, and
 * it focuses the grid whenever the page is activated.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using Sage.Windows.Forms.CRE.Payroll.Employees;
using Syncfusion.Windows.Forms;
using Sage.Business.CRE;

namespace Sage.Windows.Forms.CRE.Payroll.SetupWizard.EmployeeDetailsWizard
{
	/// <summary>
	/// Summary description for EmployeeFringesWindow.
	/// </summary>
	public class EmployeeFringesWindow : EmployeeDetailsWindowBaseElement
	{
		private EmployeeFringesGrid _employeeFringesGrid;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private Container components = null;

		public EmployeeFringesWindow(Object oWorkingSet):base(oWorkingSet)
		{
			// This call is required by the Designer.
			InitializeComponent();

			Description = TextService.GetText("//TextResources/EmployeeDetailsSubWizard/EmployeeFringesPage/Description");
		}

		#region Component Designer generate code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this._employeeFringesGrid = new Sage.Windows.Forms.CRE.Payroll.Employees.EmployeeFringesGrid();
			this.SuspendLayout();
			// 
			// _employeeFringesGrid
			// 
			this._employeeFringesGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this._employeeFringesGrid.Location = new System.Drawing.Point(0, 8);
			this._employeeFringesGrid.Name = "_employeeFringesGrid";
			this._employeeFringesGrid.Size = new System.Drawing.Size(456, 304);
			this._employeeFringesGrid.TabIndex = 0;
			// 
			// EmployeeFringesWindow
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this._employeeFringesGrid});
			this.Name = "EmployeeFringesWindow";
			this.Size = new System.Drawing.Size(456, 320);
			this.ResumeLayout(false);
		}
		#endregion
		public override bool OnOneTimePreActivate()	   
		{
			// Each property read goes back to the working set, so this guard and the next line
			// fetch the data set separately; with no data set or no such table the grid stays
			// unbound.
			if ( EmployeeDetailsData != null && EmployeeDetailsData.Tables.Contains("PREmployeeFringes") )
			{
				System.Data.DataTable oFringes = EmployeeDetailsData.Tables["PREmployeeFringes"];
				_employeeFringesGrid.Initialize(EmployeeId, oFringes, SettingsCoordinator);
			}
			return base.OnOneTimePreActivate ();
		}

		public override bool  OnElementActivate()
		{
			_employeeFringesGrid.Focus();
			return base.OnElementActivate ();
		}
	}
}
