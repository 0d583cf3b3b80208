/*
 * Three-part key of employee ID, payroll year and a byte-sized dependent sequence.
 */
namespace Sage.CRE300.AccountingCore.Entities
{
	public class PREmpDependentsKey
	{
		public string EmployeeID { get; set; }
		public ushort PayrollYear { get; set; }
		public byte DependentSequence { get; set; }
	}
}
