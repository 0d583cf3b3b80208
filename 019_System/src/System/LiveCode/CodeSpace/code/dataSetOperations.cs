namespace Sage.LiveCode.CodeSpace 
{
    using System;
    using System.Collections;
    using System.Data;
    
    /// <summary>
    /// Rows are compared by the text of their values, not by the values themselves.
    /// </summary>
    internal class Distinct 
    {
        /// <summary>
        /// Return a dataset with single table with all distinct rows
        /// </summary>
        public static DataSet ApplyDistinct(DataSet dataSet)
        {
            // Starts as the input so that an early exit or a failure returns the caller's dataset
            // unchanged.
            DataSet ret = dataSet;
            // Only a dataset holding exactly one table is processed. Any other dataset comes back
            // as it was.
            if (dataSet.Tables.Count != 1)
            {
                return dataSet;
            }

            try
            {
                DataTable original = dataSet.Tables[0];
                Hashtable distinctRows = new Hashtable();
                ArrayList distinctRowList = new ArrayList();
                foreach (DataRow row in original.Rows)
                {
                    object[] column = row.ItemArray;
                    string generatedKey = "";
                    foreach (object generatedKeyElement in column)
                    {
                        // The key joins each value's ToString text with a U+0001 separator. Two
                        // rows are duplicates when every value renders to the same text.
                        generatedKey += String.Format("{0}\x001", generatedKeyElement.ToString());
                    }

                    // The first row with a given key is kept, and later duplicates are dropped.
                    // Row order is preserved because the list, not the hashtable, drives the copy.
                    if (!distinctRows.Contains(generatedKey))
                    {
                        distinctRows.Add(generatedKey, row);
                        distinctRowList.Add(row);
                    }
                }

                DataTable originalClone = new DataTable(original.TableName);
                // Clone copies the columns and constraints without any rows.
                originalClone = original.Clone();
                foreach (DataRow dr in distinctRowList)
                {
                    // Rows are re-created from their values because a DataRow that belongs to
                    // another table cannot be added here.
                    originalClone.Rows.Add(dr.ItemArray);
                }

                DataSet ds = new DataSet();
                ds.Tables.Add(originalClone);
                ret = ds;
            }
            catch
            {
            }

            return ret;
        }
    }

    /// <summary>
    /// Every method replaces all tables of the passed dataset with one table of one row. The source
    /// tables are discarded, and when there are several, only the first is read.
    /// </summary>
    internal class Aggregates
    {
        /// <summary>
        /// Retrieve the average of a field's values
        /// </summary>
        public static void AVG(DataSet dataSet, string fieldName)
        {
            // If there are no tables in the dataset, default the average to 0
            if (dataSet.Tables.Count == 0)
            {
                UpdateDataSetWithValue(dataSet, "AVG_RESULTS", typeof(double), 0);
                return;
            }

            DataTable originalTable = dataSet.Tables[0];
            DataColumn dcAverage = originalTable.Columns[fieldName];

            // If the field is not a column of the dataset's table, default the average to 0
            if (dcAverage == null)
            {
                UpdateDataSetWithValue(dataSet, "AVG_RESULTS", typeof(double), 0);
                return;
            }

            // If the datatype of the column is not numeric, default the average to 0
            if (!IsNumberType(dcAverage.DataType))
            {
                UpdateDataSetWithValue(dataSet, "AVG_RESULTS", typeof(double), 0);
                return;
            }

            double average = 0;
            if (originalTable.Rows.Count != 0)
            {
                int valueCount = 0;
                foreach (DataRow dr in originalTable.Rows)
                {
                    // Nulls are left out of both the total and the divisor. For example, 2, null
                    // and 4 average to 3, not 2. When every value is null, the average stays 0.
                    if (dr[fieldName] == DBNull.Value)
                    {
                        continue;
                    }
                    // Only types accepted by IsNumberType reach this conversion.
                    double currentValue = (double)Convert.ChangeType(dr[fieldName], typeof(double));
                    average += currentValue;
                    valueCount++;
                }
                if (valueCount != 0)
                {
                    average = average / valueCount;
                }
            }
            UpdateDataSetWithValue(dataSet, "AVG_RESULTS", typeof(double), average);
        }

        /// <summary>
        /// Retrieve the sum of a field's values
        /// </summary>
        public static void SUM(DataSet dataSet, string fieldName)
        {
            // If there are no tables in the dataset, default the sum to 0
            if (dataSet.Tables.Count == 0)
            {
                UpdateDataSetWithValue(dataSet, "SUM_RESULTS", typeof(double), 0);
                return;
            }

            DataTable originalTable = dataSet.Tables[0];
            DataColumn dcSum = originalTable.Columns[fieldName];

            // If the field is not a column of the dataset's table, default the sum to 0
            if (dcSum == null)
            {
                UpdateDataSetWithValue(dataSet, "SUM_RESULTS", typeof(double), 0);
                return;
            }

            // If the datatype of the column is not numeric, default the sum to 0
            if (!IsNumberType(dcSum.DataType))
            {
                UpdateDataSetWithValue(dataSet, "SUM_RESULTS", typeof(double), 0);
                return;
            }

            double sum = 0;
            foreach (DataRow dr in originalTable.Rows)
            {
                // Null values add nothing to the sum.
                if (dr[fieldName] == DBNull.Value)
                {
                    continue;
                }
                double currentValue = (double)Convert.ChangeType(dr[fieldName], typeof(double));
                sum += currentValue;
            }
            UpdateDataSetWithValue(dataSet, "SUM_RESULTS", typeof(double), sum);
        }

        /// <summary>
        /// Retrieves the number of rows in the dataset's table
        /// </summary>
        public static void COUNT(DataSet dataSet)
        {
            // If there are no tables in the dataset, default the count to 0
            if (dataSet.Tables.Count == 0)
            {
                UpdateDataSetWithValue(dataSet, "COUNT_RESULTS", typeof(int), 0);
                return;
            }

            DataTable originalTable = dataSet.Tables[0];
            // Counts every row, including rows whose fields are null.
            int count = originalTable.Rows.Count;
            UpdateDataSetWithValue(dataSet, "COUNT_RESULTS", typeof(int), count);
        }

        /// <summary>
        /// Retrieve the minimum value in the field specified
        /// </summary>
        public static void MIN(DataSet dataSet, string selectField)
        {
            // If there are no tables in the dataset, default the min to 0
            if (dataSet.Tables.Count == 0)
            {
                UpdateDataSetWithValue(dataSet, "MIN_RESULTS", typeof(int), 0);
                return;
            }

            DataTable originalTable = dataSet.Tables[0];
            // Unlike AVG and SUM, MIN and MAX do not require a numeric column. Any type is ordered
            // by the default comparer of ArrayList.Sort.
            DataColumn dcMin = originalTable.Columns[selectField];
            
            // If the field is not a column of the dataset's table, default the min to 0
            if (dcMin == null)
            {
                UpdateDataSetWithValue(dataSet, "MIN_RESULTS", typeof(int), 0);
                return;
            }

            ArrayList minTable = new ArrayList();
            foreach (DataRow dr in originalTable.Rows)
            {
                if (dr[selectField] != DBNull.Value)
                {
                    minTable.Add(dr[selectField]);
                }
            }

            // Since the ArrayList does not know how to sort DataRows, we pull out the selected field
            // then we sort it, get the min, and pass it on to our update function.
            minTable.Sort();

            if (minTable.Count != 0)
            {
                // The result column takes the field's own type, but the fallbacks use int 0. The
                // result type therefore depends on the outcome.
                UpdateDataSetWithValue(dataSet, "MIN_RESULTS", dcMin.DataType, minTable[0]);
            }
            else
            {
                UpdateDataSetWithValue(dataSet, "MIN_RESULTS", typeof(int), 0);
            }
        }

        /// <summary>
        /// Retrieve the maximum value in the field specified
        /// </summary>
        public static void MAX(DataSet dataSet, string selectField)
        {
            if (dataSet.Tables.Count == 0)
            {
                UpdateDataSetWithValue(dataSet, "MAX_RESULTS", typeof(int), 0);
                return;
            }

            DataTable originalTable = dataSet.Tables[0];
            DataColumn dcMax = originalTable.Columns[selectField];

            if (dcMax == null)
            {
                UpdateDataSetWithValue(dataSet, "MAX_RESULTS", typeof(int), 0);
                return;
            }

            ArrayList maxTable = new ArrayList();
            foreach (DataRow dr in originalTable.Rows)
            {
                if (dr[selectField] != DBNull.Value)
                {
                    maxTable.Add(dr[selectField]);
                }
            }
            
            // The sort is ascending, so the last element is the maximum.
            maxTable.Sort();

            if (maxTable.Count != 0)
            {
                UpdateDataSetWithValue(dataSet, "MAX_RESULTS", dcMax.DataType, maxTable[maxTable.Count - 1]);
            }
            else
            {
                UpdateDataSetWithValue(dataSet, "MAX_RESULTS", typeof(int), 0);
            }
        }

        /// <summary>
        /// Replaces the dataset's tables with a single table whose only value is the specified aggregateValue
        /// </summary>
        private static void UpdateDataSetWithValue(DataSet dataSet, string columnName, Type type, object aggregateValue)
        {
            // Clearing first ensures that the result table is the only table left in the dataset.
            dataSet.Tables.Clear();

            DataTable dataTable = new DataTable();
            dataTable.Columns.Add(columnName, type);
            dataTable.Rows.Add(new object[] {aggregateValue});
            dataSet.Tables.Add(dataTable);
        }

        /// <summary>
        /// Determines if the specified type is numeric
        /// </summary>
        private static bool IsNumberType(Type t)
        {
            bool isNumberType = false;

            // Only an exact match on one of these types counts as numeric.
            if ((t == typeof(double)) ||
                (t == typeof(decimal)) ||
                (t == typeof(uint)) ||
                (t == typeof(int)) ||
                (t == typeof(ushort)) ||
                (t == typeof(ulong)) ||
                (t == typeof(short)) ||
                (t == typeof(long)) ||
                (t == typeof(float)) ||
                (t == typeof(byte)) ||
                (t == typeof(char))
               )
            {
                isNumberType = true;
            }

            return isNumberType;
        }
    }
}
