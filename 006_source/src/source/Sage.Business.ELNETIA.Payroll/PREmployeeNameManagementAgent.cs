using System.Data;
using System.Text.RegularExpressions;
using Sage.AOF;
using Sage.Data.AOF;
using Sage.Data.CRE;
using Sage.Data.MetaData;
using Sage.Messaging;

namespace Sage.Business.CRE.Payroll
{
    /// <summary>
    /// This agent manages the ENAME column that concatenates together the lastname, firstname,
    /// and suffix columns from the Employee table.
    /// </summary>
    public class PREmployeeNameManagementAgent : Agent
    {
        public const string FIRSTNAME_COLUMN = "FIRSTNAME";
        public const string LASTNAME_COLUMN = "LASTNAME";
        public const string SUFFIX_COLUMN = "SUFFIX";
        private int employeeNameLength;


        #region Constructor

        public PREmployeeNameManagementAgent()
            : base()
        {
        }

        #endregion


        #region OnActivate

        /// <summary>
        /// Called when this agent is activated.
        /// </summary>
        protected override void OnActivate()
        {
            // Get the employee data from the working set.
            DataSet prDS = (DataSet)workingSet.GetValue("PRData");
            if (prDS != null)
            {
                DataTable employeeTable = prDS.Tables["PREmployee"];
                if (employeeTable != null)
                {
                    // We're going to use some columns in the Employee table that aren't present in the database.
                    // Create them and initialize their values from the existing Employee name.
                    // Then connect some event handlers so we can keep the ENAME column updated when the name data
                    // coming from the other columns changes.
                    AddCustomColumns(employeeTable);
                    PopulateCustomColumnsFromExistingData(employeeTable);
                    employeeTable.AcceptChanges();
                    employeeTable.ColumnChanged += new DataColumnChangeEventHandler(employeeTable_ColumnChanged);
                    employeeTable.ColumnChanging += new DataColumnChangeEventHandler(employeeTable_ColumnChanging);
                }
            }
        }

        #endregion


        #region Custom Columns

        /// <summary>
        /// Create new columns in the Employee table for the employee's last name, first name, and suffix.
        /// </summary>
        private static void AddCustomColumns(DataTable employeeTable)
        {
            employeeTable.Columns.Add(LASTNAME_COLUMN);
            employeeTable.Columns.Add(FIRSTNAME_COLUMN);
            employeeTable.Columns.Add(SUFFIX_COLUMN);
        }

        /// <summary>
        /// The custom columns LASTNAME, FIRSTNAME, and SUFFIX don't exist yet.  Populate them from
        /// the existing values in the ENAME column.
        /// </summary>
        /// <param name="employeeTable"></param>
        private static void PopulateCustomColumnsFromExistingData(DataTable employeeTable)
        {
            Regex nameSplitter = new Regex(@"(;)");
            string[] nameParts;
            foreach (DataRow employeeRow in employeeTable.Rows)
            {
                if (employeeRow["ENAME"] != System.DBNull.Value && employeeRow["ENAME"].ToString() != string.Empty)
                {
                    nameParts = nameSplitter.Split(employeeRow["ENAME"].ToString(), 3);
                    if (nameParts.Length > 0)
                    {
                        // Last name
                        employeeRow[LASTNAME_COLUMN] = nameParts[0].Trim();
                        // First name
                        if (nameParts.Length > 2)
                        {
                            employeeRow[FIRSTNAME_COLUMN] = nameParts[2].Trim();
                        }
                        // Suffix
                        if (nameParts.Length > 4)
                        {
                            employeeRow[SUFFIX_COLUMN] = nameParts[4].Trim();
                        }
                    }
                }
            }
        }

        #endregion


        #region Employee Table Event Handlers

        /// <summary>
        /// When the user enters information in the columns LASTNAME, FIRSTNAME, or SUFFIX, build
        /// the ename col from the new values.
        /// </summary>
        private void employeeTable_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            switch (e.Column.ColumnName)
            {
                case LASTNAME_COLUMN:
                case FIRSTNAME_COLUMN:
                case SUFFIX_COLUMN:
                    {
                        e.Row["ENAME"] = BuildEmployeeName(e);
                        break;
                    }
            }
        }


        private void employeeTable_ColumnChanging(object sender, DataColumnChangeEventArgs e)
        {
            switch (e.Column.ColumnName)
            {
                case LASTNAME_COLUMN:
                case FIRSTNAME_COLUMN:
                case SUFFIX_COLUMN:
                    {                       
                        string possiblyNewEName = BuildEmployeeName(e);

                        if (possiblyNewEName.Length > EmployeeNameLength)
                        {
                            // Register with the validator, and throw to stop the changes from going through.
                            RowColumnException exception = new RowColumnException(e.Row, e.Column.ColumnName, StringTable.GetString("MaximumEmployeeNameLength"), DataRowAction.Nothing);
                            workingSet.MessageBoard(WorkingSetScope.Shared).SendMessage(new MessageTypeDescriptor("Validator").Xml, exception);
                            throw exception;
                        }

                        break;
                    }
            }
        }

        #endregion


        /// <summary>
        /// Build an employees name (ENAME col) from the values of the Last Name, First Name, and suffix
        /// columns.
        /// </summary>
        private string BuildEmployeeName(DataColumnChangeEventArgs e)
        {
            string suffix = GetString(e, SUFFIX_COLUMN);
            string firstName = GetString(e, FIRSTNAME_COLUMN);
            string lastName = GetString(e, LASTNAME_COLUMN);

            // Build the employee name (ENAME) from the name parts.  This column keeps the different parts of 
            // the name separated by a semicolon (;) and a space for display purposes.

            // First append the suffix
            string employeeName = suffix;
            if (employeeName.Length > 0)
            {
                employeeName = string.Format("; {0}", employeeName);
            }

            // Now append the first name
            if (firstName.Length > 0)
            {
                employeeName = string.Format("{0}{1}", firstName, employeeName);
            }

            // Lastly, append the last name, which goes first in the string
            if (employeeName.Length > 0)
            {
                employeeName = string.Format("; {0}", employeeName);
            }

            if (lastName.Length > 0)
            {
                employeeName = string.Format("{0}{1}", lastName, employeeName);
            }

            return employeeName;
        }


        /// <summary>
        /// Returns the trimmed value of the specified column in the specified arg.
        /// </summary>
        private string GetString(DataColumnChangeEventArgs e, string strColumnName)
        {
            string strValue = "";
            if (e.Column.ColumnName == strColumnName)
            {
                strValue = e.ProposedValue.ToString().Trim();
            }
            else
            {
                strValue = e.Row[strColumnName].ToString().Trim();
            }

            return strValue;
        }

        #region AddEmployeeValidationAgent support

        /// <summary>
        /// Returns the maximum length of the employee name field (ENAME), taken from metadata.
        /// </summary>
        private int EmployeeNameLength
        {
            get
            {
                if (employeeNameLength == 0)
                {
                    // Call into metadata to get the maximum length of the ENAME field in the Master_Employee meta table.
                    MetaDataLoader loader = new MetaDataLoader();

                    Sage.Data.MetaData.IMetaDataTable mdTable = loader.GetMetaData("PRM_MASTER_EMPLOYEE", MetaDataLoader.ConnectionType.Payroll);
                    if (mdTable != null)
                    {
                        Sage.Data.MetaData.IDataField fEName = mdTable["ENAME"];
                        if (fEName != null)
                        {
                            employeeNameLength = fEName.ColumnSize;
                        }
                    }
                    else
                    {
                        employeeNameLength = 35;
                    }
                }

                return employeeNameLength;
            }
        }

        #endregion AddEmployeeValidationAgent support

    }
}
