/*
 * Loads one Project Management job through the PJ COM object into the PJJobTable table of the
 * PJData data set in the working set. This is the first step of the GetPJJob composite agent.
 * HandleActivate first makes sure the table exists, then reads PJJobID. If that names an existing
 * job, it loads the job and copies its fields into one new row, with the number formatted again
 * for display. If PJJobID is absent, empty or unknown, the table is left unchanged.
 */
using System;
using Sage.AOF;
using Sage.Data.AOF;
using Sage.Data.CRE;
using System.Windows.Forms;
using System.Data;

namespace Sage.Business.CRE.ProjectManagement
{
	/// <summary>
	/// Summary description for PJJobInteropGetJobAgent.
	/// </summary>
    [CLSCompliant(false)]
	public class PJJobInteropGetJobAgent : PJJobInteropBaseAgent
	{
		public PJJobInteropGetJobAgent()
		{
			
		}

		protected override void HandleActivate()
		{
			// GetTable runs before the PJJob check, so the table is created even when no COM
			// object can be made.
			DataTable dataTable = GetTable();

			if (PJJob != null)
			{
				if (workingSet.Contains("PJJobID"))
				{
					// The working-set value may hold display formatting, which is stripped to get
					// the number the PJ API expects.
					string jobNum = UnformatJob(workingSet.GetValue("PJJobID").ToString());

					if (jobNum != string.Empty && 
                        PJJob.JobExists(jobNum))
					{
						PJJob.Load(jobNum);

						dataTable.BeginLoadData();
						DataRow row = dataTable.NewRow();
						row["JID"] = PJJob.PJIndex;
						row["JNUM"] = FormatJob(PJJob.Number);
						row["JDESC"] = PJJob.Description;
						row["JSTATUS"] = PJJob.Status;
						row["JSECID"] = PJJob.SecurityID;
						row["JTYPE"] = PJJob.Type;
						row["JSIZE"] = PJJob.Size;
						row["JUDESC"] = PJJob.UnitDescription;
						// An OLE Automation value of zero or below is treated as an unset date, so
						// the column stays null instead of holding that base date.
						if (PJJob.EstimatedStartDate.ToOADate() > 0)
						{
							row["JESTSDT"] = PJJob.EstimatedStartDate;
						}
						if (PJJob.EstimatedCompletionDate.ToOADate() > 0)
						{
							row["JESTCDT"] = PJJob.EstimatedCompletionDate;
						}
						if (PJJob.RevisedStartDate.ToOADate() > 0)
						{
							row["JREVSDT"] = PJJob.RevisedStartDate;
						}

						if (PJJob.RevisedCompletionDate.ToOADate() > 0)
						{
							row["JREVCDT"] = PJJob.RevisedCompletionDate;
						}

						if (PJJob.ActualStartDate.ToOADate() > 0)
						{
							row["JACTSDT"] = PJJob.ActualStartDate;
						}

						if (PJJob.ActualCompletionDate.ToOADate() > 0)
						{
							row["JACTCDT"] = PJJob.ActualCompletionDate;
						}
						
						row["JADDR1"] = PJJob.Address1;
						row["JADDR2"] = PJJob.Address2;
						row["JCITY"] = PJJob.City;
						row["JSTATE"] = PJJob.State;
						row["JZIP"] = PJJob.PostalCode;
						row["JSPHN"] = PJJob.Phone;
						row["JFPHN"] = PJJob.Fax;
						row["JPHN"] = PJJob.MiscPhone;
						row["JSCOPE"] = PJJob.Scope;
						row["JDUAL"] = PJJob.DualJob;
						row["JCOMETH"] = PJJob.UsePJChangeManagement;		
						dataTable.Rows.Add(row);
						dataTable.EndLoadData();
						// AcceptChanges marks the loaded row as Unchanged instead of Added.
						dataTable.AcceptChanges();
					}

				}
			}
		}


		private DataTable GetTable()
		{
			DataSet data = null;
			// Add a table to the data set.
			if (workingSet.Contains("PJData")) 
			{
				// Reuses a data set left by an earlier agent, so rows land where the row
				// management and formatting agents look.
				data = (DataSet)workingSet.GetValue("PJData");
			}
			else
			{
				data = new DataSet("PJData");
				// Add the data set to the working set.
				workingSet.SetValue("PJData", data);
			}
			if (!data.Tables.Contains("PJJobTable")) 
			{
				// The column list must name every column HandleActivate writes, or setting that
				// row field fails.
				MetaDataTableBuilderAgent ttAgent = new MetaDataTableBuilderAgent();
				ttAgent.SourceTableName = "PJM_MASTER_JOB";
				ttAgent.DataSetName = "PJData";
				ttAgent.DataTableName = "PJJobTable";
				ttAgent.Columns.AddRange(new string[] {"JID",
														  "JNUM",
														  "JDESC",
														  "JSTATUS",
														  "JSECID",
														  "JTYPE",
														  "JSIZE",
														  "JUDESC",
														  "JESTSDT",
														  "JESTCDT",
														  "JREVSDT",
														  "JREVCDT",
														  "JACTSDT",
														  "JACTCDT",
														  "JADDR1",
														  "JADDR2",
														  "JCITY",
														  "JSTATE",
														  "JZIP",
														  "JSPHN",
														  "JFPHN",
														  "JPHN",
														  "JSCOPE",
														  "JDUAL",
														  "JCOMETH",});
				ttAgent.Activate(workingSet);
			}
			return data.Tables["PJJobTable"];
		}
	}
}
