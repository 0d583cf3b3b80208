/*
 * Gives each employee-details wizard page typed, read-only access to objects shared through a
 * working set: the text service, the settings coordinator, the employee id, the employee's row and
 * the details data set. Every property fetches the working set afresh through WorkingSetReference
 * on each read and looks up its key there. Nothing is cached, so pages see whatever the wizard
 * holds at that moment. A missing working set or key yields null, except EmployeeId, which yields
 * an empty string. Subclasses pass the working set to the one-argument constructor and read these
 * properties from their constructors and activation hooks.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using Sage.Windows.Forms;
using Sage.Business.CRE;
using Sage.AOF;
using System.Data;

namespace Sage.Windows.Forms.CRE.Payroll.SetupWizard.EmployeeDetailsWizard
{
	/// <summary>
	/// Summary description for EmployeeDetailsWindowBaseElement.
	/// </summary>
	public class EmployeeDetailsWindowBaseElement : Sage.Windows.Forms.UIElementsBase
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private Container components = null;

		/// <summary>
		/// Unlike the working-set constructor, this one skips InitializeComponent, so components
		/// stays null and Dispose passes over it.
		/// </summary>
		public EmployeeDetailsWindowBaseElement()
		{
			
		}

		#region Component Designer generate code
		public EmployeeDetailsWindowBaseElement(Object oWorkingSet):base(oWorkingSet)
		{

			// This call is required by the Designer.
			InitializeComponent();
		}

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
			components = new Container();
		}

		#endregion

		/// <summary>
		/// Looked up under the literal key "TextService" rather than a constant from
		/// EmployeeDetailsWorkingSetKeys; returns null when absent, so callers that dereference it
		/// need that entry stored first.
		/// </summary>
		protected TextService TextService
		{
			get{ 
				TextService m_TextService = null;
				WorkingSet oWorkingSet = WorkingSetReference();
				if ( oWorkingSet != null && oWorkingSet.Contains("TextService"))
				{
					m_TextService = (TextService) oWorkingSet.GetValue("TextService");
				}
				return m_TextService;
			}
		}

		protected SettingsCoordinator SettingsCoordinator
		{
			get
			{
				SettingsCoordinator m_SettingsCoordinator = null;
				WorkingSet oWorkingSet = WorkingSetReference();
				if ( oWorkingSet != null && oWorkingSet.Contains(EmployeeDetailsWorkingSetKeys.SettingsCoordinator ))
				{
					m_SettingsCoordinator = (SettingsCoordinator) oWorkingSet.GetValue(EmployeeDetailsWorkingSetKeys.SettingsCoordinator);
				}
				return m_SettingsCoordinator;
			}
		}

		protected string EmployeeId
		{
			get
			{
				string oEmployeeId = "";
				WorkingSet oWorkingSet = WorkingSetReference();
				if ( oWorkingSet != null && oWorkingSet.Contains(EmployeeDetailsWorkingSetKeys.EmployeeId ))
				{
					// Whatever object is stored under this key is turned into text with ToString
					// rather than cast.
					oEmployeeId = oWorkingSet.GetValue(EmployeeDetailsWorkingSetKeys.EmployeeId).ToString();
				}
				return oEmployeeId;
			}
		}

		protected DataRow EmployeeRow
		{
			get
			{
				DataRow m_EmployeeRow = null;
				WorkingSet oWorkingSet = WorkingSetReference();
				if ( oWorkingSet != null && oWorkingSet.Contains(EmployeeDetailsWorkingSetKeys.EmployeeRow ))
				{
					m_EmployeeRow = (DataRow) oWorkingSet.GetValue(EmployeeDetailsWorkingSetKeys.EmployeeRow);
				}
				return m_EmployeeRow;
			}
		}

		protected DataSet EmployeeDetailsData
		{
			get
			{
				DataSet m_EmployeeDetailsData = null;
				WorkingSet oWorkingSet = WorkingSetReference();
				if ( oWorkingSet != null && oWorkingSet.Contains(EmployeeDetailsWorkingSetKeys.EmployeeDetailsData ))
				{
					m_EmployeeDetailsData = (DataSet) oWorkingSet.GetValue(EmployeeDetailsWorkingSetKeys.EmployeeDetailsData);
				}
				return m_EmployeeDetailsData;
			}
		}

	}


}
