// Stand-in for the PRBusinessLayer COM server's formula evaluator (PRFormulaEvaluator / PRFormulaEvaluatorClass):
// it evaluates the payroll formulas of the company's tax file, kept in the store's table PRX_TAX_FORMULA
// (FMID, FMTEXT: an arithmetic expression), for an employee and state.
using System;
using System.Data;
using System.Globalization;
using System.IO;
using Mono.Data.Sqlite;
using Sage.Data.CRE.Transactional;

namespace Interop.PRBusinessLayer
{
    public class PRFormulaEvaluator
    {
        private CompanyDatabase _database;

        /// <summary>Opens the tax, system and master files of a company (paths in its data folder).</summary>
        public void OpenFiles(string taxFile, string systemFile, string masterFile)
        {
            _database = CompanyDatabase.Open(Path.GetDirectoryName(Path.GetFullPath(taxFile)));
        }

        /// <summary>The text of a formula; empty when the tax file has none of that id.</summary>
        public void GetFormulaContents(string formulaId, out string contents)
        {
            using (SqliteCommand command = _database.CreateCommand("SELECT FMTEXT FROM PRX_TAX_FORMULA WHERE FMID = @id"))
            {
                command.Parameters.AddWithValue("@id", formulaId);
                contents = Convert.ToString(command.ExecuteScalar()) ?? string.Empty;
            }
        }

        /// <summary>The value of a formula for an employee in a state; 0 for an empty formula.</summary>
        public void ProcessFormula(string employee, string state, string formulaId, out double value)
        {
            string contents;
            GetFormulaContents(formulaId, out contents);
            value = contents.Trim().Length == 0 ? 0.0 : Convert.ToDouble(new DataTable().Compute(contents, null), CultureInfo.InvariantCulture);
        }

        public void CloseFiles()
        {
            _database = null;
        }
    }

    public class PRFormulaEvaluatorClass : PRFormulaEvaluator
    {
    }
}
