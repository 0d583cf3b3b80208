/*
 * Wizard page that shows an employee's state tax settings in an EmployeeStateTaxesGrid. Unlike the
 * pays, fringes and deductions pages, it also passes the employee's DataRow from the working set
 * to the grid, and that row is null when its key is missing. The description comes from the text
 * service at construction, binding to the PREmployeeStates table happens in OnOneTimePreActivate,
 * and activation focuses the grid.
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
	/// Summary description for EmployeeStateTaxesWindow.
	/// </summary>
	public class EmployeeStateTaxesWindow : EmployeeDetailsWindowBaseElement
	{
		private EmployeeStateTaxesGrid _employeeStateTaxesGrid;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private Container components = null;

		public EmployeeStateTaxesWindow(Object oWorkingSet):base(oWorkingSet)
		{
			// This call is required by the Designer.
			InitializeComponent();

			Description = TextService.GetText("//TextResources/EmployeeDetailsSubWizard/EmployeeStateTaxesPage/Description");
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
			this._employeeStateTaxesGrid = new Sage.Windows.Forms.CRE.Payroll.Employees.EmployeeStateTaxesGrid();
			this.SuspendLayout();
			// 
			// _employeeStateTaxesGrid
			// 
			this._employeeStateTaxesGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this._employeeStateTaxesGrid.Location = new System.Drawing.Point(0, 16);
			this._employeeStateTaxesGrid.Name = "_employeeStateTaxesGrid";
			this._employeeStateTaxesGrid.Size = new System.Drawing.Size(480, 304);
			this._employeeStateTaxesGrid.TabIndex = 0;
			// 
			// EmployeeStateTaxesWindow
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this._employeeStateTaxesGrid});
			this.Name = "EmployeeStateTaxesWindow";
			this.Size = new System.Drawing.Size(480, 336);
			this.ResumeLayout(false);
		}
		#endregion
		public override bool OnOneTimePreActivate()	   
		{
			// The table name here is PREmployeeStates; without it or without the data set, grid
			// initialization is skipped.
			if ( EmployeeDetailsData != null && EmployeeDetailsData.Tables.Contains("PREmployeeStates") )
			{
				System.Data.DataTable oFringes = EmployeeDetailsData.Tables["PREmployeeStates"];
				_employeeStateTaxesGrid.Initialize(EmployeeId, EmployeeRow, oFringes, SettingsCoordinator);
			}
			return base.OnOneTimePreActivate ();
		}

		public override bool  OnElementActivate()
		{
			_employeeStateTaxesGrid.Focus();
			return base.OnElementActivate ();
		}
	}
}
