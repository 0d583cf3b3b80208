using System;
using System.Data;

using Sage.Business.CRE.Payroll.Common;
using Sage.AOF;
using Sage.Business.AOF;
using Sage.Business.Shared;
using Sage.Business.CRE.SetupCentral;
using Sage.Business.CRE.Payroll;
using Sage.Data.AOF;
using System.Threading;

namespace Sage.Business.CRE.Payroll
{
	/// <summary>
	///  Agent to prefill fields in the Object defined
	///  by the DataSet name and Table name values.
	///  The Object can be either a Table or a DataSet if there
	///  is only one table in the DataSet.
	/// </summary>
	public class PrefillPRAccountingPeriodsAgent : Agent
	{
		private string _sDataSetName = "";
		/// <summary>
		/// The Name of a DataSet in the working set containing the
		/// data to use to prefill the columns.
		/// </summary>
		public string DataSetName
		{
			get{return _sDataSetName;}
			set{_sDataSetName = value;}
		}

		private string _sDataTableName = "";
		/// <summary>
		/// The Name of a DataTable in the working set containing the
		/// data to use to prefill the columns.
		/// A DataTable in a DataSet can also serve as the Target.
		/// </summary>
		public string DataTableName
		{
			get{return _sDataTableName;}
			set{_sDataTableName = value;}
		}        

		/// <summary>
		/// Perform the prefill.
		/// </summary>
		protected override void OnActivate()
		{
			DataTable targetTable = GetTable();
			if(targetTable != null && targetTable.Columns.Contains(CurrentMonthField) &&
				targetTable.Columns.Contains(CurrentYearField))
			{
				targetTable.Columns[CurrentMonthField].DefaultValue = DefaultCurrentMonth;
				targetTable.Columns[CurrentYearField].DefaultValue = DefaultCurrentYear;

				if (targetTable.Rows.Count > 0)
				{
					if(typeof(System.DBNull) == targetTable.Rows[0][CurrentMonthField].GetType())
					{
						targetTable.Rows[0][CurrentMonthField] = targetTable.Columns[CurrentMonthField].DefaultValue;
						targetTable.Rows[0].EndEdit();
					}
					if(typeof(System.DBNull) == targetTable.Rows[0][CurrentYearField].GetType())
					{
						targetTable.Rows[0][CurrentYearField] = targetTable.Columns[CurrentYearField].DefaultValue;
						targetTable.Rows[0].EndEdit();
					}
				}

			}
		}

		private DataTable GetTable()
		{
			DataTable targetTable = null;
			if( null == DataTableName || 0 == DataTableName.Length)
			{
				return targetTable;
			}
			// Check first in DataSet.
			DataSet targetDataSet = null;
			if( null != DataSetName && 0 < DataSetName.Length && workingSet.Contains(DataSetName))
			{
				targetDataSet = (DataSet)workingSet.GetValue(DataSetName);
			}
			if(null != targetDataSet && targetDataSet.Tables.Contains(DataTableName))
			{
				targetTable = targetDataSet.Tables[DataTableName];
			}

			// Check directly in working set
			if(null == targetTable && workingSet.Contains(DataTableName))
			{
				targetTable = (DataTable)workingSet.GetValue(DataTableName);
			}

			return targetTable;
		}

		private static string CurrentMonthField
		{
			get{return "CCURMTH";}
		}
	
		private static string CurrentYearField
		{
			get{return "CURYR";}
		}

		private static ushort DefaultCurrentMonth
		{
			get{return Convert.ToUInt16(DateTime.Now.Month);}
		}

		private static DateTime DefaultCurrentYear
		{
			get
			{
				string sCultureName = Thread.CurrentThread.CurrentCulture.Name;
				//if australia -- fiscal year begins in July
				int currentMonth = (sCultureName.Equals("en-AU")) ? 6 : 12;
				int currentYear = DateTime.Now.Year;
				if (currentMonth < DateTime.Now.Month)
				{
					currentYear++;
				}
				return new DateTime(currentYear, currentMonth, DateTime.DaysInMonth(currentYear, currentMonth));

			}
		}

	}
}
