using System;
using System.Data;
using System.Windows.Forms;
using Sage.Data.AOF;
using Sage.Data.CRE;
using Sage.Data.CRE.Serialization;
using Sage.Data.CRE.Transactional;
using Sage.Diagnostics;
using Sage.Windows.Forms.CRE.Shared;
using Sage.AOF;
using Sage.Business.CRE;
using Sage.Data.CRE.Marshal;

namespace Sage.Business.CRE.ProjectManagement
{
	/// <summary>
	/// Summary description for PJBusinessCommon.
	/// </summary>
	public static class PJBusinessCommon
	{

		#region Constants
		/// <summary>
		/// Project Manager locking task ID for LockTask() method
		/// </summary>
		public const int MAW_MOVE_JOBS = 7010; //Move Jobs
		public const int MAW_FIELD_REPORTS = 3400; //Enter Field Report
		#endregion
        
		#region LockTask
		/// <summary>
		/// LockTask locks a Project Management task. 
		/// </summary>
		/// <param name="taskToLock">Identifier of task to lock</param>
		/// <param name="bCreate">Tells if a new entry should be created in the pjsetups 
		/// table if one is needed.</param>
		/// <param name="creSession">CRE User's session. </param>
		/// <param name="callingTask">Task that called on the LockTask method used for providing to the user which process had the task locked</param>
		/// <returns>True if the task was locked.</returns>
		
		public static bool LockTask (int taskToLock,
                bool bCreate,
                CRESession creSession,
                int callingTask)

		{
			try
			{
				ArgumentValidator.ValidateNonNullReference(creSession, "creSession", "PJBusinessCommon.LockTask");

				System.Data.DataRow newRow = null; // Add a new setups row
				// Create data accessor and marshal agent
				DataAccessor pjmAccessor = new DataAccessor(creSession.CompanyDataFolderConnection);
				
                Byte taskMain = (byte) (taskToLock/1000);
				Byte taskSub = (byte) (taskToLock % 1000);

				WorkingSet workingSet = new WorkingSet();
				workingSet.AddValue("@mainID", taskMain);
				workingSet.AddValue("@subID", taskSub);

				if (bCreate)
				{
					DataTable pjSetups = pjmAccessor.GetDataTable("CRE_PJ_DbCommands", "PJSelectTaskToLock", workingSet);
					if (pjSetups.Rows.Count == 0)
					{
						newRow = pjSetups.NewRow();
						newRow["PLMAIN"] = taskMain;
						newRow["PLSUB"] = taskSub;
						pjSetups.Rows.Add(newRow);
						pjmAccessor.UpdateFromDataTable("CRE_PJ_DbCommands", "PJSelectTaskToLock", pjSetups);
					}
				}

				pjmAccessor.GetDataTable("CRE_PJ_DbCommands", "PJLockTask", workingSet);

				return true;
			}
			catch (Exception exception)
			{	
				//Find the task names
				string tLockTask = FindTaskName (taskToLock);
				string tCallingTask = FindTaskName (callingTask);

				//Append another instance to the calling task if the task names are equal
				if (callingTask == taskToLock)
				{
					tCallingTask = "another session of " + tCallingTask;
				}
				
				if (exception is TSMarshalDataException || 
					(exception.InnerException != null && exception.InnerException is TSMarshalDataException)) //Does not allow the failed check-out to pass the AOF Agent failure
				{
					//The task is locked
					PJBusinessResources pjResources = new PJBusinessResources();
					string strMessage = string.Format(pjResources.GetString("PJ_LOCKED_TASK_ACTIVE_404_MSG"), tLockTask, tLockTask, tCallingTask);
					string strTitle = pjResources.GetString("PJFilesInUseErrorTitle");
					
					System.Windows.Forms.MessageBox.Show(strMessage, 
						strTitle, 
						MessageBoxButtons.OK, 
						MessageBoxIcon.Asterisk);
				}
				else
				{	
					StandardExceptionHandler handler = new StandardExceptionHandler("Trying to lock " + tLockTask + " task");
					if (!handler.HandleException(exception))
					{
						throw new Exception(exception.Message, exception);
					}
				}
				
				return false;
			}
		}
		#endregion
		
		#region UnlockTask
		/// <summary>
		/// UnlockTask unlocks a Project Management task. 
		/// </summary>
		/// <param name="taskToUnlock">Identifier of task to unlock</param>
		/// <param name="creSession">CRE User's session. </param>
		public static bool UnlockTask (int taskToUnlock,
			CRESession creSession)
		{
			try
			{
				ArgumentValidator.ValidateNonNullReference(creSession, "creSession", "PJBusinessCommon.UnlockTask");
				

				
			
				// Create data accessor and marshal agent
				DataAccessor pjmAccessor = new DataAccessor(creSession.CompanyDataFolderConnection);
				pjmAccessor.GetDataTable("CRE_PJ_DbCommands", "PJUnlockTask");
				

				return true;
			}
			catch (Exception exception)
			{	
				//Find the task names
				string tUNLockTask = FindTaskName (taskToUnlock);

				StandardExceptionHandler handler = new StandardExceptionHandler("Trying to unlock " + tUNLockTask + " task");
				
				if (!handler.HandleException(exception))
				{
					throw new Exception(exception.Message, exception);
				}
				
				return false;
			}
		}

		/// <summary>
		/// Looks up a description for the process that has the tasks lock and returns a message to the calling process.
		/// </summary>
		/// <param name="taskID">Identifier of task being locked.</param>
		/// <returns>The name of the task.</returns>
		public static string FindTaskName (int taskID)
		{
			PJBusinessResources pjResources = new PJBusinessResources();
			
			string tTaskName = "";
			
			switch (taskID)
			{
				case PJBusinessCommon.MAW_MOVE_JOBS:
					tTaskName = pjResources.GetString("PJMoveJobs_TaskName");
					break;
				case PJBusinessCommon.MAW_FIELD_REPORTS:
					tTaskName = pjResources.GetString("PJFieldReports_TaskName");
					break;
				default:
				throw new ArgumentException("Invalid task - Need to add task name to Sage.Business.CRE.ProjectManagement string resource.");
			}
			
			return tTaskName;

		}
		#endregion
	}
}
