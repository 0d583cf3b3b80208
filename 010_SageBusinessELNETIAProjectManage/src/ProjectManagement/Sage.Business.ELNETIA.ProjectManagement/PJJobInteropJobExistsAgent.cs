using System;
using Sage.AOF;
using Sage.Data.CRE;
using System.Windows.Forms;
using System.Data;
using System.Runtime.InteropServices;
using System.Diagnostics;

namespace Sage.Business.CRE.ProjectManagement
{
	/// <summary>
	/// Summary description for PJJobInteropJobExistsAgent.
	/// </summary>
    [CLSCompliant(false)]
	public class PJJobInteropJobExistsAgent : PJJobInteropBaseAgent
	{
		const int				RLS_AUTH_FAILURE = -2143026362;

		public PJJobInteropJobExistsAgent()
		{
		}

		protected override void HandleActivate()
		{
			if (PJJob != null)
			{
				if (workingSet.Contains("PJJobID"))
				{
					string jobId = workingSet.GetValue("PJJobID").ToString();
					if (jobId != string.Empty)
					{
						try
						{
							workingSet.SetValue("PJJobExists", PJJob.JobExists(UnformatJob(jobId)));
						}
						catch (COMException exc)
						{
							// check to see if this is an RLS failure.
							// if it is, put a flag in the workingset.
							if (exc.ErrorCode == RLS_AUTH_FAILURE)
							{
								Trace.WriteLine(string.Format("JobExists failed: {0}", exc.Message));
								workingSet.SetValue("PJJobRLSAuthFailure", true);
							}
							else
							{
								throw new Exception(exc.Message, exc);
							}
						}
					}
				}
			}
		}
	}
}
