/*
 * Wizard page that hosts an EmployeeDeductionsGrid filling the page and binds it to the
 * PREmployeeDeductions table from the shared employee details data set. The constructor builds the
 * layout and sets the page description from the text service. Binding happens in
 * OnOneTimePreActivate, and each activation moves focus to the grid.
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
	/// Summary description for EmployeeDeductionsWindow.
	/// </summary>
	public class EmployeeDeductionsWindow : EmployeeDetailsWindowBaseElement
	{
		private EmployeeDeductionsGrid _employeeDeductionsGrid;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private Container components = null;

		public EmployeeDeductionsWindow(Object oWorkingSet):base(oWorkingSet)
		{
			// This call is required by the Designer.
			InitializeComponent();

			Description = TextService.GetText("//TextResources/EmployeeDetailsSubWizard/EmployeeDeductionsPage/Description");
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
			this._employeeDeductionsGrid = new Sage.Windows.Forms.CRE.Payroll.Employees.EmployeeDeductionsGrid();
			this.SuspendLayout();
			// 
			// _employeeDeductionsGrid
			// 
			this._employeeDeductionsGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this._employeeDeductionsGrid.Location = new System.Drawing.Point(0, 16);
			this._employeeDeductionsGrid.Name = "_employeeDeductionsGrid";
			this._employeeDeductionsGrid.Size = new System.Drawing.Size(512, 304);
			this._employeeDeductionsGrid.TabIndex = 0;
			// 
			// EmployeeDeductionsWindow
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this._employeeDeductionsGrid});
			this.Name = "EmployeeDeductionsWindow";
			this.Size = new System.Drawing.Size(512, 336);
			this.ResumeLayout(false);
		}
		#endregion
		public override bool OnOneTimePreActivate()	   
		{
			// If the data set is absent or lacks this table, the grid is left unbound, but the
			// base hook still runs and its result is returned.
			if ( EmployeeDetailsData != null && EmployeeDetailsData.Tables.Contains("PREmployeeDeductions") )
			{
				System.Data.DataTable oDeductions = EmployeeDetailsData.Tables["PREmployeeDeductions"];
				_employeeDeductionsGrid.Initialize(EmployeeId,oDeductions, SettingsCoordinator);
			}
			return base.OnOneTimePreActivate ();
		}

		public override bool  OnElementActivate()
		{
			_employeeDeductionsGrid.Focus();
			return base.OnElementActivate ();
		}
	}
}
