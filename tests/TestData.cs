using System.Collections;
using System.Data;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace Enterprise.Tests
{
    /// <summary>
    /// The tests' data: name/value pairs ("name1", value1, "name2", value2, ...), records written to a folder's store
    /// through the data bridge, and values read back.
    /// </summary>
    internal static class TestData
    {
        /// <summary>
        /// Odd entries are names and even entries are values. An odd count throws
        /// IndexOutOfRangeException at i + 1. A repeated name keeps its last value.
        /// </summary>
        public static Hashtable Pairs(params object[] namesAndValues)
        {
            Hashtable values = new Hashtable();
            for (int i = 0; i < namesAndValues.Length; i += 2)
            {
                values[namesAndValues[i]] = namesAndValues[i + 1];
            }
            return values;
        }

        public static void Insert(string folder, string table, params object[] columnsAndValues)
        {
            Write(folder, table, QueryType.Insert, columnsAndValues);
        }

        public static void Write(string folder, string table, QueryType queryType, params object[] columnsAndValues)
        {
            int count;
            // Opens the folder's company database on every call.
            new CompanyDataBridge(CompanyDatabase.Open(folder)).ExecuteNonQuery(table, "", null, Pairs(columnsAndValues), queryType, null, out count);
        }

        /// <summary>
        /// Adds a row to a table that the program's own code then works on.
        /// </summary>
        public static void Add(DataTable table, params object[] columnsAndValues)
        {
            // Names must be strings, or the cast throws. An odd count throws, as in Pairs.
            DataRow row = table.NewRow();
            for (int i = 0; i < columnsAndValues.Length; i += 2)
            {
                row[(string)columnsAndValues[i]] = columnsAndValues[i + 1];
            }
            table.Rows.Add(row);
        }

        /// <summary>
        /// Returns the value as the database types it, e.g. COUNT(*) comes back as a long.
        /// </summary>
        public static object Scalar(string folder, string sql)
        {
            using (var command = CompanyDatabase.Open(folder).CreateCommand(sql))
            {
                return command.ExecuteScalar();
            }
        }
    }
}
