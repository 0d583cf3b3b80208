/*
 * Writes job rows from the working set back to the PJ job COM object. HandleActivate finds the
 * "PJData" data set and its "PJJobTable" table, then passes each row to UpdateJob. Added rows
 * create a new job; modified rows load, lock, write and save an existing job; unchanged rows are
 * skipped; any other row state throws. PutJobFields copies the row's non-null columns onto the one
 * shared COM job object, and the base class finalizes that object after HandleActivate returns.
 */
using System;
using Sage.AOF;
using Sage.Data.AOF;
using Sage.Data.CRE;
using System.Windows.Forms;
using System.Data;
using System.Runtime.InteropServices;

namespace Sage.Business.CRE.ProjectManagement
{
	/// <summary>
	/// Summary description for PJJobInteropUpdateJobAgent.
	/// </summary>
    [CLSCompliant(false)]
	public class PJJobInteropUpdateJobAgent : PJJobInteropBaseAgent
	{
		/// <summary>
		/// Compared with the COMException error code when saving a modified job, to turn a locked
		/// record into a readable message.
		/// </summary>
		const int				RECORD_IS_LOCKED_HRESULT = -2143026376;
 
		public PJJobInteropUpdateJobAgent()
		{
			
		}

		protected override void HandleActivate()
		{
			// Reading PJJob creates the COM object on first use; if none is available the agent
			// leaves the data untouched.
			if (PJJob != null)
			{
				if (workingSet.Contains("PJData"))
				{
					DataSet updateDataSet = (DataSet)workingSet.GetValue("PJData");
					if (updateDataSet != null)
					{
						if (updateDataSet.Tables.Contains("PJJobTable"))
						{

							DataTable table = updateDataSet.Tables["PJJobTable"];
							if (table != null)
							{
								// Rows are handled in table order; an exception on one row stops
								// the loop, and rows saved before it stay saved.
								foreach(DataRow row in table.Rows)
								{
									UpdateJob(row);							
								}

							}
						}
					}
				}
			}
		}

		private void UpdateJob(DataRow jobRow)
		{
			if (jobRow.RowState == DataRowState.Added)
			{
				try
				{
					// New must come before PutJobFields because the same COM object serves every
					// row, so fields would otherwise land on the previously loaded job. Any COM
					// failure here becomes a DataException with a resource message, and the
					// original exception is not attached.
					PJJob.New();
					PutJobFields(jobRow);
					PJJob.Save();
				}
				catch (COMException)
				{
					// if this fails we just return a runtime exception
					PJBusinessResources pjResources = new PJBusinessResources();
					throw new DataException(pjResources.GetString("PJJobCreationError"));
				}
			}
			else if (jobRow.RowState == DataRowState.Modified)
			{
				try
				{
					// JNUM holds the formatted job number, so it is unformatted before Load.
					string jobNum = UnformatJob(jobRow["JNUM"].ToString());
					PJJob.Load(jobNum);
					((Interop.pjJobServer.ILockable)PJJob).Lock();
					// The inner try makes Unlock run even when writing fields or saving fails.
					try
					{
						PutJobFields(jobRow);
						PJJob.Save();
					}
					finally
					{
						((Interop.pjJobServer.ILockable)PJJob).Unlock();
					}
				}
				catch (COMException ce)
				{
					// Only the locked-record error gets a message; other COM errors are rethrown
					// unchanged.
					if (ce.ErrorCode == RECORD_IS_LOCKED_HRESULT)
					{
						PJBusinessResources pjResources = new PJBusinessResources();
						throw new DataException(pjResources.GetString("PJJobInUseTryAgainLaterError"));
					}
					throw;
				}
			}
			else if (jobRow.RowState == DataRowState.Unchanged)
			{
			}
			else
			{
				// Deleted and detached rows reach this branch.
				throw new NotSupportedException("The row operation is not supported when updating the PJ Job");
			}
			
		}

		private void PutJobFields(DataRow jobRow)
		{
			// Number is always written. Each later column is written only when it is not DBNull,
			// so a null column keeps the job's current value. Convert throws if a column's value
			// can't be converted to the property's type.
			PJJob.Number = UnformatJob(jobRow["JNUM"].ToString());
			if (jobRow["JDESC"] != System.DBNull.Value)
			{
				PJJob.Description = jobRow["JDESC"].ToString();
			}
			if (jobRow["JSTATUS"] != System.DBNull.Value)
			{
				PJJob.Status = Convert.ToInt16(jobRow["JSTATUS"]);
			}
			if (jobRow["JSECID"] != System.DBNull.Value)
			{
				PJJob.SecurityID = jobRow["JSECID"].ToString();
			}
			if (jobRow["JTYPE"] != System.DBNull.Value)
			{
				PJJob.Type = jobRow["JTYPE"].ToString();
			}
			if (jobRow["JSIZE"] != System.DBNull.Value)
			{
				PJJob.Size = Convert.ToInt32(jobRow["JSIZE"]);
			}
			if (jobRow["JUDESC"] != System.DBNull.Value)
			{
				PJJob.UnitDescription = jobRow["JUDESC"].ToString();
			}
			if (jobRow["JESTSDT"] != System.DBNull.Value)
			{
				PJJob.EstimatedStartDate = Convert.ToDateTime(jobRow["JESTSDT"]);
			}
			if (jobRow["JESTCDT"] != System.DBNull.Value)
			{
				PJJob.EstimatedCompletionDate = Convert.ToDateTime(jobRow["JESTCDT"]);
			}
			if (jobRow["JREVSDT"] != System.DBNull.Value)
			{
				PJJob.RevisedStartDate = Convert.ToDateTime(jobRow["JREVSDT"]);
			}
			if (jobRow["JREVCDT"] != System.DBNull.Value)
			{
				PJJob.RevisedCompletionDate = Convert.ToDateTime(jobRow["JREVCDT"]);
			}
			if (jobRow["JACTSDT"] != System.DBNull.Value)
			{
				PJJob.ActualStartDate = Convert.ToDateTime(jobRow["JACTSDT"]);
			}
			if (jobRow["JACTCDT"] != System.DBNull.Value)
			{
				PJJob.ActualCompletionDate = Convert.ToDateTime(jobRow["JACTCDT"]);
			}
			if (jobRow["JADDR1"] != System.DBNull.Value)
			{
				PJJob.Address1 = jobRow["JADDR1"].ToString();
			}
			if (jobRow["JADDR2"] != System.DBNull.Value)
			{
				PJJob.Address2 = jobRow["JADDR2"].ToString();
			}
			if (jobRow["JCITY"] != System.DBNull.Value)
			{
				PJJob.City = jobRow["JCITY"].ToString();
			}
			if (jobRow["JSTATE"] != System.DBNull.Value)
			{
				PJJob.State = jobRow["JSTATE"].ToString();
			}
			if (jobRow["JZIP"] != System.DBNull.Value)
			{
				PJJob.PostalCode = jobRow["JZIP"].ToString();
			}
			if (jobRow["JSPHN"] != System.DBNull.Value)
			{
				PJJob.Phone = jobRow["JSPHN"].ToString();
			}
			if (jobRow["JFPHN"] != System.DBNull.Value)
			{
				PJJob.Fax = jobRow["JFPHN"].ToString();
			}
			if (jobRow["JPHN"] != System.DBNull.Value)
			{
				PJJob.MiscPhone = jobRow["JPHN"].ToString();
			}
			if (jobRow["JSCOPE"] != System.DBNull.Value)
			{
				PJJob.Scope = jobRow["JSCOPE"].ToString();
			}
			if (jobRow["JDUAL"] != System.DBNull.Value)
			{
				PJJob.DualJob = Convert.ToBoolean(jobRow["JDUAL"]);
			}
			if (jobRow["JCOMETH"] != System.DBNull.Value)
			{
				PJJob.UsePJChangeManagement = Convert.ToBoolean(jobRow["JCOMETH"]);
			}

		}
	}
}
