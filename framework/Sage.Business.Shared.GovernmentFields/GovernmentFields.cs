using System;
using System.Collections.Specialized;
using System.Data;
using System.Linq;
using Sage.AOF;
using Sage.Data.AOF;

namespace Sage.Business.Shared.GovernmentFields
{
    /// <summary>
    /// Checks government numbers: bank routing (ABA) numbers and Canadian social insurance numbers.
    /// </summary>
    public class GovernmentFieldValidation
    {
        /// <summary>
        /// Why the last number checked is not valid.
        /// </summary>
        public string ErrorInfo { get; private set; }

        /// <summary>
        /// A routing number has nine digits whose weighted sum (3, 7, 1 repeated) is a multiple of 10.
        /// </summary>
        public bool IsValidBankRoutingNumber(long number)
        {
            string digits = number.ToString("000000000");
            bool valid = digits.Length == 9 && digits.Select((d, i) => (d - '0') * new[] { 3, 7, 1 }[i % 3]).Sum() % 10 == 0;
            ErrorInfo = valid ? "" : "The bank routing number " + number + " is not valid.";
            return valid;
        }

        /// <summary>
        /// A social insurance number has nine digits that pass the Luhn check.
        /// </summary>
        public bool IsValidSocialInsuranceNumber(string number)
        {
            string digits = new string((number ?? "").Where(char.IsDigit).ToArray());
            bool valid = digits.Length == 9 && digits.Select((d, i) => i % 2 == 0 ? d - '0' : ((d - '0') * 2) / 10 + ((d - '0') * 2) % 10).Sum() % 10 == 0;
            ErrorInfo = valid ? "" : "The social insurance number " + number + " is not valid.";
            return valid;
        }
    }

    /// <summary>
    /// Refuses a social insurance number that is not valid as it is entered in the listed columns of a working set table.
    /// </summary>
    public class SocialInsuranceNumberValidationAgent : Agent
    {
        private readonly StringCollection _socialInsuranceNumberColumns = new StringCollection();

        public string DataSetName { get; set; }

        public string DataTableName { get; set; }

        public StringCollection SocialInsuranceNumberColumns
        {
            get { return _socialInsuranceNumberColumns; }
        }

        protected override void OnActivate()
        {
            DataTable table = WorkingSetTables.Find(workingSet, DataSetName, DataTableName);
            if (table == null)
            {
                return;
            }
            table.ColumnChanging += (sender, e) =>
            {
                string value = Convert.ToString(e.ProposedValue);
                GovernmentFieldValidation validation = new GovernmentFieldValidation();
                if (SocialInsuranceNumberColumns.Contains(e.Column.ColumnName) && value.Trim().Length > 0 && value.Trim() != "0" && !validation.IsValidSocialInsuranceNumber(value))
                {
                    throw new RowColumnException(e.Row, e.Column.ColumnName, validation.ErrorInfo, DataRowAction.Change);
                }
            };
        }
    }
}
