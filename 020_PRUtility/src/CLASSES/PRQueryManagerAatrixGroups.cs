/*
 * Saves or deletes an Aatrix group with its tax items, one transaction per call. Both public
 * methods first clear the group's rows through DeleteAatrixGroupRecords, and SaveAatrixGroup then
 * inserts the group and its items. Any failure rolls the transaction back and rethrows.
 */
using System.Collections.Generic;
using System.Data;
using Sage.STO.AatrixIntegration;

namespace Sage.STO.AatrixQueryManager
{
	public partial class PRQueryManager
	{
		/// <summary>
		/// Replaces an Aatrix group (PRS_SYSTEM_AATRIX_GROUP) and its taxes (PRS_SYSTEM_AATRIX_GROUP_ITEM: tax id and level,
		/// 1 state, 2 local) in one transaction.
		/// </summary>
		public void SaveAatrixGroup(DataRow group, IEnumerable<KeyValuePair<string, short>> taxes)
		{
			PervasiveData.BeginTransaction();
			try
			{
				// Deleting first makes the save a replace: an existing group with this id loses
				// its old taxes before the new list goes in.
				DeleteAatrixGroupRecords(group.Field<string>("AXGRPID"));
				// A DataRow belongs to one table only, so the row's values are copied into an
				// empty copy of its table's schema.
				DataTable groups = group.Table.Clone();
				groups.Rows.Add(group.ItemArray);
				// UpdateFromDataTable binds row values by position, so the group table's columns
				// must come in this column list's order.
				PervasiveData.UpdateFromDataTable("INSERT INTO " + PRS_SYSTEM_AATRIX_GROUP + " (AXGRPID, AXGDESC, AXSTATE, AXTYPE, AXEMPID, AXW2DES, AXSUBJ, AXACTIV)", groups);
				DataTable items = new DataTable();
				items.Columns.Add("AIGRPID", typeof(string));
				items.Columns.Add("AIPRID", typeof(string));
				items.Columns.Add("AILEVEL", typeof(short));
				foreach (KeyValuePair<string, short> tax in taxes)
				{
					items.Rows.Add(group.Field<string>("AXGRPID"), tax.Key, tax.Value);
				}
				PervasiveData.UpdateFromDataTable("INSERT INTO " + PRS_SYSTEM_AATRIX_GROUP_ITEM + " (AIGRPID, AIPRID, AILEVEL)", items);
				PervasiveData.CommitTransaction();
			}
			catch
			{
				PervasiveData.RollbackTransaction();
				throw;
			}
		}

		/// <summary>
		/// Deletes an Aatrix group and its taxes.
		/// </summary>
		public void DeleteAatrixGroup(string groupId)
		{
			PervasiveData.BeginTransaction();
			try
			{
				DeleteAatrixGroupRecords(groupId);
				PervasiveData.CommitTransaction();
			}
			catch
			{
				PervasiveData.RollbackTransaction();
				throw;
			}
		}

		private void DeleteAatrixGroupRecords(string groupId)
		{
			string id = Setup.MakeStringSafeForSQL(groupId);
			// PervasiveData's Execute rewrites a leading "DELETE table" as "DELETE FROM table"
			// before running it.
			PervasiveData.ExecuteNonQueryCommand("DELETE " + PRS_SYSTEM_AATRIX_GROUP + " WHERE AXGRPID = '" + id + "'");
			PervasiveData.ExecuteNonQueryCommand("DELETE " + PRS_SYSTEM_AATRIX_GROUP_ITEM + " WHERE AIGRPID = '" + id + "'");
		}
	}
}
