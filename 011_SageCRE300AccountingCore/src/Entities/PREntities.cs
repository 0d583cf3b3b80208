/*
 * Three payroll entities for ACA reporting: an employee, a dependent of an employee in one payroll
 * year, and the payroll master settings. Each derives from EntityBase, so an EntityContainer can
 * track its edited state and a unit of work can save it through the repository it names. Each maps
 * its primary key onto its fields in its own way.
 */
using System;

namespace Sage.CRE300.AccountingCore.Entities
{
    /// <summary>
    /// A payroll employee with the ACA fields.
    /// </summary>
    public class PREmployee : EntityBase<string>
    {
        /// <summary>
        /// The key is the Employee field itself, so setting either one changes the other.
        /// </summary>
        public override string PrimaryKey
        {
            get { return Employee; }
            set { Employee = value; }
        }

        public string Employee { get; set; }

        public string EmployeeName { get; set; }

        public short ACAExempt { get; set; }

        public short ACACoverageCode { get; set; }

        public double ACAPremiumShare { get; set; }

        public short ACASafeHarborCode { get; set; }

        public DateTime? RehireDate { get; set; }

        public DateTime? TerminationDate { get; set; }

        public string OperatorStamp { get; set; }

        public DateTime DateTimeStamp { get; set; }
    }

    /// <summary>
    /// A dependent of a payroll employee for a payroll year (ACA coverage by month).
    /// </summary>
    public class PREmpDependents : EntityBase<PREmpDependentsKey>
    {
        public string EmployeeId { get; set; }

        public ushort PayrollYear { get; set; }

        public byte DependentSequence { get; set; }

        public string DependentName { get; set; }

        public uint DependentSSN { get; set; }

        public DateTime? DependentDateOfBirth { get; set; }

        public bool JanCoverage { get; set; }

        public bool FebCoverage { get; set; }

        public bool MarCoverage { get; set; }

        public bool AprCoverage { get; set; }

        public bool MayCoverage { get; set; }

        public bool JunCoverage { get; set; }

        public bool JulCoverage { get; set; }

        public bool AugCoverage { get; set; }

        public bool SepCoverage { get; set; }

        public bool OctCoverage { get; set; }

        public bool NovCoverage { get; set; }

        public bool DecCoverage { get; set; }

        public string OperatorStamp { get; set; }

        public DateTime DateTimeStamp { get; set; }

        /// <summary>
        /// The key is the three fields EmployeeId, PayrollYear and DependentSequence, so one
        /// employee can have one record per dependent sequence in each year.
        /// </summary>
        public override PREmpDependentsKey PrimaryKey
        {
            // Each read builds a new key object, so changing the returned key leaves the entity as
            // it was; assign a whole key through the setter instead.
            get { return new PREmpDependentsKey { EmployeeID = EmployeeId, PayrollYear = PayrollYear, DependentSequence = DependentSequence }; }
            set
            {
                EmployeeId = value.EmployeeID;
                PayrollYear = value.PayrollYear;
                DependentSequence = value.DependentSequence;
            }
        }
    }

    /// <summary>
    /// The payroll master settings: the current year and the ACA defaults.
    /// </summary>
    public class PRMasterSettings : EntityBase<short>
    {
        /// <summary>
        /// Unlike the other two entities, this key is stored in its own field and not mapped onto a
        /// data field.
        /// </summary>
        public override short PrimaryKey { get; set; }

        public DateTime? CurrentYear { get; set; }

        public short ACACoverageCode { get; set; }

        public double ACAPremiumShare { get; set; }

        public short ACASafeHarborCode { get; set; }
    }
}
