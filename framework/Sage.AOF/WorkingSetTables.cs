using System.Data;

namespace Sage.AOF
{
    /// <summary>
    /// Finds the DataTable an agent names: a table of a working set DataSet, else a DataTable value of its own.
    /// </summary>
    internal static class WorkingSetTables
    {
        public static DataTable Find(WorkingSet workingSet, string dataSetName, string tableName)
        {
            DataSet dataSet = string.IsNullOrEmpty(dataSetName) ? null : workingSet.GetValue(dataSetName) as DataSet;
            if (dataSet != null && tableName != null && dataSet.Tables.Contains(tableName))
            {
                return dataSet.Tables[tableName];
            }
            return string.IsNullOrEmpty(tableName) ? null : workingSet.GetValue(tableName) as DataTable;
        }

        /// <summary>
        /// The working set DataSet of a name, added when missing.
        /// </summary>
        public static DataSet DataSet(WorkingSet workingSet, string dataSetName)
        {
            DataSet dataSet = workingSet.GetValue(dataSetName) as DataSet;
            if (dataSet == null)
            {
                dataSet = new DataSet(dataSetName);
                workingSet.SetValue(dataSetName, dataSet);
            }
            return dataSet;
        }
    }
}
