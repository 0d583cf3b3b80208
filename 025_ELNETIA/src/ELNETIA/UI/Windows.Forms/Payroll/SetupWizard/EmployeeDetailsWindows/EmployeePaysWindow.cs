/*
 * Wizard page that shows an employee's pay records in an EmployeePaysGrid, built the same way as
 * the other employee detail pages. Construction lays out the grid and sets the description text.
 * OnOneTimePreActivate binds the grid to the PREmployeePays table with the employee id and
 * settings coordinator, and OnElementActivate focuses the grid before deferring to the base class.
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
	/// Summary description for EmployeePaysWindow.
	/// </summary>
	public class EmployeePaysWindow : EmployeeDetailsWindowBaseElement
	{
		private EmployeePaysGrid _employeePaysGrid;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private Container components = null;

		public EmployeePaysWindow(Object oWorkingSet):base(oWorkingSet)
		{
			// This call is required by the Designer.
			InitializeComponent();

			Description = TextService.GetText("//TextResources/EmployeeDetailsSubWizard/EmployeePaysPage/Description");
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
			this._employeePaysGrid = new Sage.Windows.Forms.CRE.Payroll.Employees.EmployeePaysGrid();
			this.SuspendLayout();
			// 
			// _employeePaysGrid
			// 
			this._employeePaysGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this._employeePaysGrid.Location = new System.Drawing.Point(0, 16);
			this._employeePaysGrid.Name = "_employeePaysGrid";
			this._employeePaysGrid.Size = new System.Drawing.Size(400, 272);
			this._employeePaysGrid.TabIndex = 0;
			// 
			// EmployeePaysWindow
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this._employeePaysGrid});
			this.Name = "EmployeePaysWindow";
			this.Size = new System.Drawing.Size(400, 312);
			this.ResumeLayout(false);
		}
		#endregion
		public override bool OnOneTimePreActivate()	   
		{
			if ( EmployeeDetailsData != null && EmployeeDetailsData.Tables.Contains("PREmployeePays") )
			{
				System.Data.DataTable oPays = EmployeeDetailsData.Tables["PREmployeePays"];
				_employeePaysGrid.Initialize(EmployeeId, oPays, SettingsCoordinator);
			}
			return base.OnOneTimePreActivate ();
		}

		public override bool  OnElementActivate()
		{
			// Focus moves to the grid on every activation, ahead of the base class's own handling.
			_employeePaysGrid.Focus();
			return base.OnElementActivate ();
		}
	}
}
