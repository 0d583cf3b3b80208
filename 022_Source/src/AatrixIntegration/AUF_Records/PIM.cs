using System;

namespace Sage.STO.AatrixIntegration.AUF_Records
{
    /// <summary>
    /// A PIM record: one payroll item (a tax, deduction or W-2 box) that the other records refer to by its PIM id.
    /// Written as PIM, PIM id, description, state, tax type, account number.
    /// </summary>
    public class PIM
    {
        private readonly int _id;
        private String _description;
        private String _state = String.Empty;
        private String _taxType = String.Empty;
        private String _accountNumber = String.Empty;

        public PIM(String description, int id)
        {
            _description = description;
            _id = id;
        }

        public void SetState(String state) { _state = state; }

        public void SetTaxType(int taxType) { _taxType = taxType.ToString(); }

        public void SetAccountNumber(String accountNumber) { _accountNumber = accountNumber; }

        public void SetDescription(String description) { _description = description; }

        /// <summary>
        /// Returns the tab-separated record.
        /// </summary>
        public String GetRecord()
        {
            return String.Join("\t", "PIM", _id.ToString(), _description, _state, _taxType, _accountNumber);
        }
    }
}
