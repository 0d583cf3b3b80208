/*
 * Holds string constants naming the payroll command group, the three payroll file abbreviations
 * with their default file names, and the table names for master and system records. Each
 * table-name constant's value equals its identifier. The agent factories use string literals with
 * the same values rather than these constants, so changing a value here does not change them.
 */
#region Usings    
#endregion

namespace Sage.Business.CRE.Payroll
{
	/// <summary>
	/// Contains the PR specific database constants
	/// </summary>
	public class PRDatabaseConstants
	{
		#region TYPE IDENTIFIERS -- Command Groups

		/// <summary>
		/// Internal, so it is visible only inside this assembly; the factories pass the same value
		/// as a literal to NewGetDataAgent.
		/// </summary>
		internal const string PRCommandGroup = "CRE_PR_DbCommands";


		#endregion


		#region TYPE IDENTIFIERS -- File Groups

		/// <summary>
		/// Each file group pairs an abbreviation with its default file name.
		/// </summary>
		public const string PRS_FILE_ABBR = "PRS";
		public const string DEFAULT_PRS_FILE_NAME = "system";

		public const string PRM_FILE_ABBR = "PRM";
		public const string DEFAULT_PRM_FILE_NAME = "master";

		public const string PRT_FILE_ABBR = "PRT";
		public const string DEFAULT_CURRENT_PRT_FILE_NAME = "current";



		#endregion


		#region TABLE NAMES -- Payroll File -- Payroll Master




		//Table names for PRM file, Master records
		public const string PRM_MASTER_PAYROLL_CONTROLS = "PRM_MASTER_PAYROLL_CONTROLS";
		public const string PRM_MASTER_EMPLOYEE = "PRM_MASTER_EMPLOYEE";
		public const string PRM_MASTER_EMPLOYEE_PAY = "PRM_MASTER_EMPLOYEE_PAY";
		/// <summary>
		/// This is the metadata table that the deductions factory validates against.
		/// </summary>
		public const string PRM_MASTER_EMPLOYEE_DEDUCT = "PRM_MASTER_EMPLOYEE_DEDUCT";
		public const string PRM_MASTER_EMPLOYEE_FRINGE = "PRM_MASTER_EMPLOYEE_FRINGE";
		public const string PRM_MASTER_EMPLOYEE_STATE = "PRM_MASTER_EMPLOYEE_STATE";
		public const string PRM_MASTER_EMPLOYEE_TAX = "PRM_MASTER_EMPLOYEE_TAX";

		#endregion
		#region TABLE NAMES -- Payroll File -- System Records

		//Table names for PRS file, Reference records
		public const string PRS_SYSTEM_BL_DISTRIBUTION_CONTROLS = "PRS_SYSTEM_BL_DISTRIBUTION_CONTROLS";
		/// <summary>
		/// The CM settings and JC entry settings factories validate against these two tables.
		/// </summary>
		public const string PRS_SYSTEM_CM_SETTINGS = "PRS_SYSTEM_CM_SETTINGS";
		public const string PRS_SYSTEM_GL_ENTRY_SETTINGS = "PRS_SYSTEM_GL_ENTRY_SETTINGS";
		public const string PRS_SYSTEM_JC_ENTRY_SETTINGS = "PRS_SYSTEM_JC_ENTRY_SETTINGS";



		#endregion


	}//end class: PRDatabaseConstants
}//end namespace Sage.Business.CRE.Payroll
