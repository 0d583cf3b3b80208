/*
 * Defines the record holders that PRAatrixFileGenerator fills with payroll values, one nested
 * class per record kind (GEN, CSI, ECI, ECV, ESI, ELI, EFB, EFF, EJW, FFD), plus ClassRate and
 * HolidayPay. No holder computes, checks, parses or formats anything. Each setter stores its
 * argument as given, and each getter returns it unchanged. Dates, codes and identifiers are
 * strings; amounts, hours and rates are doubles; monthly or numbered values are separate named
 * members rather than arrays. Every holder except HolidayPay is mutable and private to the
 * generator, so only code inside that class can create or share these objects.
 */
using System;
using System.Data.SqlTypes;
using System.Windows.Forms;

namespace PRUtility
{
    internal partial class PRAatrixFileGenerator : AatrixUtility.AatrixFileGenerator
    {
        #region Data structure Classes
        private partial class GENData
        {
            /// <summary>
            /// Each GEN property passes straight through to its underscore field. No rounding or
            /// sign check is applied, so a negative or fractional amount such as -12.345 is stored
            /// and returned exactly as given.
            /// </summary>
            public double GENFutaWage
            {
                get { return _GENFutaWage; }
                set { _GENFutaWage = value; }
            }

            /// <summary>
            /// The taxable FUTA wage is held apart from GENFutaWage. Nothing here compares or links
            /// the two, so setting one leaves the other unchanged and the caller keeps them
            /// consistent.
            /// </summary>
            public double GENTaxableFutaWage
            {
                get { return _GENTaxableFutaWage; }
                set { _GENTaxableFutaWage = value; }
            }

            /// <summary>
            /// The liability is stored, not derived from either wage figure. Changing
            /// GENTaxableFutaWage afterwards does not update this value.
            /// </summary>
            public double GENFutaLiability
            {
                get { return _GENFutaLiability; }
                set { _GENFutaLiability = value; }
            }

            /// <summary>
            /// A double with no rounding on the way in or out, so any fractional cents the caller
            /// supplies are kept.
            /// </summary>
            public double GENEIC
            {
                get { return _GENEIC; }
                set { _GENEIC = value; }
            }

            /// <summary>
            /// The tax and GENAddlMedicareWages below are separate setters, and neither is computed
            /// from the other, so both must be assigned for both to be meaningful.
            /// </summary>
            public double GENAddlMedicareTax
            {
                get { return _GENAddlMedicareTax; }
                set { _GENAddlMedicareTax = value; }
            }

            /// <summary>
            /// Wages for the additional Medicare figure. A value left unassigned reads back as
            /// whatever the backing field holds, with no fallback to any other GEN amount.
            /// </summary>
            public double GENAddlMedicareWages
            {
                get { return _GENAddlMedicareWages; }
                set { _GENAddlMedicareWages = value; }
            }

            /// <summary>
            /// These two strings start as "" rather than null, so reading them before assignment
            /// yields an empty string.
            /// </summary>
            private string _GENEmployeeID = "";
            private string _GENCheckDate = "";
        }


        /// <summary>
        /// Uses auto-properties with no initializers. CSIState and CSICheckDate are therefore null
        /// until set, while CSIPIMID starts at 0 and CSIRate at 0.0, unlike the holders that seed
        /// their strings with "".
        /// </summary>
        private class CSIData
        {
            /// <summary>
            /// Any text is accepted, including an empty string. No length or case rule is applied.
            /// </summary>
            public string CSIState { get; set; }
            /// <summary>
            /// The check date is held as text, so no date format is enforced and an invalid date is
            /// carried unchanged.
            /// </summary>
            public string CSICheckDate { get; set; }
            /// <summary>
            /// Unsigned, so a signed source identifier must be converted before assignment. An
            /// unchecked cast of -1 would store 4294967295.
            /// </summary>
            public uint CSIPIMID { get; set; }
            /// <summary>
            /// A raw double. Whether it holds a fraction or a percentage (0.025 versus 2.5) is
            /// decided by whoever sets and reads it, not here.
            /// </summary>
            public double CSIRate { get; set; }
        }

        /// <summary>
        /// Holds one person's identity strings plus one coverage flag per calendar month. All
        /// strings start as "" and all flags as false, so a freshly created instance reports no
        /// coverage in any month.
        /// </summary>
        private class ECIData
        {
            /// <summary>
            /// Stored exactly as given. This accessor does no digit check, dash removal or masking.
            /// </summary>
            public string SocSecNumber
            {
                get { return _socsecNumber; }
                set { _socsecNumber = value; }
            }

            /// <summary>
            /// A string rather than a DateTime, so no parsing or validity check occurs and a
            /// malformed date passes through untouched.
            /// </summary>
            public string BirthDate
            {
                get { return _birthDate; }
                set { _birthDate = value; }
            }

            /// <summary>
            /// The name parts are four independent fields. None is built from the others, so a full
            /// name is assembled by the reader.
            /// </summary>
            public string FirstName
            {
                get { return _firstName; }
                set { _firstName = value; }
            }

            /// <summary>
            /// An absent middle name stays "" unless a caller sets it, so readers can test for
            /// emptiness rather than null.
            /// </summary>
            public string MiddleName
            {
                get { return _middleName; }
                set { _middleName = value; }
            }

            public string LastName
            {
                get { return _lastName; }
                set { _lastName = value; }
            }

            /// <summary>
            /// The suffix defaults to "" like the other name parts.
            /// </summary>
            public string Suffix
            {
                get { return _suffix; }
                set { _suffix = value; }
            }

            /// <summary>
            /// The twelve month flags are independent. Setting JanCoverage says nothing about any
            /// other month, so a full-year record needs all twelve set to true.
            /// </summary>
            public bool JanCoverage
            {
                get { return _janCoverage; }
                set { _janCoverage = value; }
            }

            /// <summary>
            /// Same pattern as January. Each month has its own backing field below, so a flag set
            /// for one month never carries over to another.
            /// </summary>
            public bool FebCoverage
            {
                get { return _febCoverage; }
                set { _febCoverage = value; }
            }

            public bool MarCoverage
            {
                get { return _marCoverage; }
                set { _marCoverage = value; }
            }

            /// <summary>
            /// The property is spelled AprilCoverage while its backing field is _aprCoverage. Any
            /// reference must use the full property name.
            /// </summary>
            public bool AprilCoverage
            {
                get { return _aprCoverage; }
                set { _aprCoverage = value; }
            }

            public bool MayCoverage
            {
                get { return _mayCoverage; }
                set { _mayCoverage = value; }
            }

            public bool JunCoverage
            {
                get { return _junCoverage; }
                set { _junCoverage = value; }
            }

            public bool JulCoverage
            {
                get { return _julCoverage; }
                set { _julCoverage = value; }
            }

            public bool AugCoverage
            {
                get { return _augCoverage; }
                set { _augCoverage = value; }
            }

            public bool SepCoverage
            {
                get { return _sepCoverage; }
                set { _sepCoverage = value; }
            }

            public bool OctCoverage
            {
                get { return _octCoverage; }
                set { _octCoverage = value; }
            }

            public bool NovCoverage
            {
                get { return _novCoverage; }
                set { _novCoverage = value; }
            }

            /// <summary>
            /// The last of the twelve flags. Code that walks the months has to name each property,
            /// because there is no indexed access.
            /// </summary>
            public bool DecCoverage
            {
                get { return _decCoverage; }
                set { _decCoverage = value; }
            }

            /// <summary>
            /// The string fields start empty, so a record that was never filled yields "" rather
            /// than null for every identity member.
            /// </summary>
            private string _socsecNumber = "";
            private string _birthDate = "";
            private string _firstName = "";
            private string _middleName = "";
            private string _lastName = "";
            private string _suffix = "";
            /// <summary>
            /// The bools default to false, meaning no coverage for any month a caller never
            /// assigns.
            /// </summary>
            private bool _janCoverage;
            private bool _febCoverage;
            private bool _marCoverage;
            private bool _aprCoverage;
            private bool _mayCoverage;
            private bool _junCoverage;
            private bool _julCoverage;
            private bool _augCoverage;
            private bool _sepCoverage;
            private bool _octCoverage;
            private bool _novCoverage;
            private bool _decCoverage;
        }


        /// <summary>
        /// For each month, groups a coverage code, an employee share amount and a safe-harbor code,
        /// plus three plan-level values. Codes default to "", shares to 0.0 and PlanStartMonth to
        /// 0, so an untouched month carries empty codes and a zero share.
        /// </summary>
        private class ECVData
        {
            /// <summary>
            /// A string rather than a bool, so the values it may take are set by the caller. It is
            /// empty by default.
            /// </summary>
            public string ElectronicOnly
            {
                get { return _electronicOnly; }
                set { _electronicOnly = value; }
            }

            /// <summary>
            /// The coverage code is free text with no list of allowed values enforced here.
            /// </summary>
            public string JanCoverageCode
            {
                get { return _janCoverageCode; }
                set { _janCoverageCode = value; }
            }

            /// <summary>
            /// The share is a double with no rounding. A share of 0 cannot be told apart from a
            /// month whose share was never set.
            /// </summary>
            public double JanEmployeeShare
            {
                get { return _janEmployeeShare; }
                set { _janEmployeeShare = value; }
            }

            /// <summary>
            /// The safe-harbor code is independent of JanCoverageCode, so either may be filled
            /// without the other.
            /// </summary>
            public string JanSafeHarborCode
            {
                get { return _janSafeHarborCode; }
                set { _janSafeHarborCode = value; }
            }

            /// <summary>
            /// February through December repeat January's triple with their own fields. A change to
            /// one month's members has to be repeated for all twelve to keep them alike.
            /// </summary>
            public string FebCoverageCode
            {
                get { return _febCoverageCode; }
                set { _febCoverageCode = value; }
            }

            public double FebEmployeeShare
            {
                get { return _febEmployeeShare; }
                set { _febEmployeeShare = value; }
            }

            public string FebSafeHarborCode
            {
                get { return _febSafeHarborCode; }
                set { _febSafeHarborCode = value; }
            }

            public string MarCoverageCode
            {
                get { return _marCoverageCode; }
                set { _marCoverageCode = value; }
            }

            public double MarEmployeeShare
            {
                get { return _marEmployeeShare; }
                set { _marEmployeeShare = value; }
            }

            public string MarSafeHarborCode
            {
                get { return _marSafeHarborCode; }
                set { _marSafeHarborCode = value; }
            }

            public string AprCoverageCode
            {
                get { return _aprCoverageCode; }
                set { _aprCoverageCode = value; }
            }

            public double AprEmployeeShare
            {
                get { return _aprEmployeeShare; }
                set { _aprEmployeeShare = value; }
            }

            public string AprSafeHarborCode
            {
                get { return _aprSafeHarborCode; }
                set { _aprSafeHarborCode = value; }
            }

            public string MayCoverageCode
            {
                get { return _mayCoverageCode; }
                set { _mayCoverageCode = value; }
            }

            public double MayEmployeeShare
            {
                get { return _mayEmployeeShare; }
                set { _mayEmployeeShare = value; }
            }

            public string MaySafeHarborCode
            {
                get { return _maySafeHarborCode; }
                set { _maySafeHarborCode = value; }
            }

            /// <summary>
            /// June follows the same triple. An empty code string here means unset, since the
            /// backing field starts as "".
            /// </summary>
            public string JunCoverageCode
            {
                get { return _junCoverageCode; }
                set { _junCoverageCode = value; }
            }

            public double JunEmployeeShare
            {
                get { return _junEmployeeShare; }
                set { _junEmployeeShare = value; }
            }

            public string JunSafeHarborCode
            {
                get { return _junSafeHarborCode; }
                set { _junSafeHarborCode = value; }
            }

            public string JulCoverageCode
            {
                get { return _julCoverageCode; }
                set { _julCoverageCode = value; }
            }

            public double JulEmployeeShare
            {
                get { return _julEmployeeShare; }
                set { _julEmployeeShare = value; }
            }

            public string JulSafeHarborCode
            {
                get { return _julSafeHarborCode; }
                set { _julSafeHarborCode = value; }
            }

            public string AugCoverageCode
            {
                get { return _augCoverageCode; }
                set { _augCoverageCode = value; }
            }

            public double AugEmployeeShare
            {
                get { return _augEmployeeShare; }
                set { _augEmployeeShare = value; }
            }

            public string AugSafeHarborCode
            {
                get { return _augSafeHarborCode; }
                set { _augSafeHarborCode = value; }
            }

            public string SepCoverageCode
            {
                get { return _sepCoverageCode; }
                set { _sepCoverageCode = value; }
            }

            public double SepEmployeeShare
            {
                get { return _sepEmployeeShare; }
                set { _sepEmployeeShare = value; }
            }

            public string SepSafeHarborCode
            {
                get { return _sepSafeHarborCode; }
                set { _sepSafeHarborCode = value; }
            }

            public string OctCoverageCode
            {
                get { return _octCoverageCode; }
                set { _octCoverageCode = value; }
            }

            public double OctEmployeeShare
            {
                get { return _octEmployeeShare; }
                set { _octEmployeeShare = value; }
            }

            public string OctSafeHarborCode
            {
                get { return _octSafeHarborCode; }
                set { _octSafeHarborCode = value; }
            }

            public string NovCoverageCode
            {
                get { return _novCoverageCode; }
                set { _novCoverageCode = value; }
            }

            public double NovEmployeeShare
            {
                get { return _novEmployeeShare; }
                set { _novEmployeeShare = value; }
            }

            public string NovSafeHarborCode
            {
                get { return _novSafeHarborCode; }
                set { _novSafeHarborCode = value; }
            }

            /// <summary>
            /// December closes the monthly triples. Like every month, it is read back only by its
            /// named properties.
            /// </summary>
            public string DecCoverageCode
            {
                get { return _decCoverageCode; }
                set { _decCoverageCode = value; }
            }

            public double DecEmployeeShare
            {
                get { return _decEmployeeShare; }
                set { _decEmployeeShare = value; }
            }

            public string DecSafeHarborCode
            {
                get { return _decSafeHarborCode; }
                set { _decSafeHarborCode = value; }
            }

            /// <summary>
            /// The plan-level values follow the monthly triples. They are written on one line each
            /// but behave exactly like the other pass-through properties.
            /// </summary>
            public string PolicyOriginCode { get { return _policyOriginCode; } set { _policyOriginCode = value; } }

            /// <summary>
            /// A string with no fixed set of values. It defaults to "".
            /// </summary>
            public string SelfInsuredEmployee { get { return _selfInsuredEmployee; } set { _selfInsuredEmployee = value; } }

            /// <summary>
            /// A short with no range check. The default 0 is stored as-is, and values such as 13 or
            /// -1 are accepted just as readily as 1 to 12.
            /// </summary>
            public short PlanStartMonth { get { return _planStartMonth; } set { _planStartMonth = value; } }

            /// <summary>
            /// Every coverage and safe-harbor string starts as "", so no monthly code reads back as
            /// null.
            /// </summary>
            private string _electronicOnly = "";
            private string _janCoverageCode = "";
            private string _janSafeHarborCode = "";
            private string _febCoverageCode = "";
            private string _febSafeHarborCode = "";
            private string _marCoverageCode = "";
            private string _marSafeHarborCode = "";
            private string _aprCoverageCode = "";
            private string _aprSafeHarborCode = "";
            private string _mayCoverageCode = "";
            private string _maySafeHarborCode = "";
            private string _junCoverageCode = "";
            private string _junSafeHarborCode = "";
            private string _julCoverageCode = "";
            private string _julSafeHarborCode = "";
            private string _augCoverageCode = "";
            private string _augSafeHarborCode = "";
            private string _sepCoverageCode = "";
            private string _sepSafeHarborCode = "";
            private string _octCoverageCode = "";
            private string _octSafeHarborCode = "";
            private string _novCoverageCode = "";
            private string _novSafeHarborCode = "";
            private string _decCoverageCode = "";
            private string _decSafeHarborCode = "";
            /// <summary>
            /// The monthly shares have no initializer and so start at 0.0.
            /// </summary>
            private double _janEmployeeShare;
            private double _febEmployeeShare;
            private double _marEmployeeShare;
            private double _aprEmployeeShare;
            private double _mayEmployeeShare;
            private double _junEmployeeShare;
            private double _julEmployeeShare;
            private double _augEmployeeShare;
            private double _sepEmployeeShare;
            private double _octEmployeeShare;
            private double _novEmployeeShare;
            private double _decEmployeeShare;
            /// <summary>
            /// The plan-level strings start empty like the monthly codes.
            /// </summary>
            private string _policyOriginCode = "";
            private string _selfInsuredEmployee = "";
            /// <summary>
            /// No initializer, so _planStartMonth is 0 until assigned.
            /// </summary>
            private short _planStartMonth;
        }


        /// <summary>
        /// A per-check record keyed by employee ID, check date, state and PIMID, carrying wages,
        /// withholding and time worked. ELIData repeats the same shape under its own prefix, so the
        /// two can be filled by parallel code.
        /// </summary>
        private class ESIData
        {
            /// <summary>
            /// The employee ID and check date together locate the check. Both start as "" and are
            /// not checked for format.
            /// </summary>
            public string ESIEmployeeID
            {
                get { return _ESIEmployeeID; }
                set { _ESIEmployeeID = value; }
            }

            public string ESICheckDate
            {
                get { return _ESICheckDate; }
                set { _ESICheckDate = value; }
            }

            /// <summary>
            /// The state is free text defaulting to "", with no length or case rule applied.
            /// </summary>
            public string ESIState
            {
                get { return _ESIState; }
                set { _ESIState = value; }
            }

            /// <summary>
            /// Unsigned like CSIPIMID, so a negative source value cannot be represented without
            /// wrapping.
            /// </summary>
            public uint ESIPIMID
            {
                get { return _ESIPIMID; }
                set { _ESIPIMID = value; }
            }

            /// <summary>
            /// Total and taxable wages are stored separately. Nothing here relates the two, so each
            /// must be assigned on its own.
            /// </summary>
            public double ESITotalWages
            {
                get { return _ESITotalWages; }
                set { _ESITotalWages = value; }
            }

            public double ESITaxableWages
            {
                get { return _ESITaxableWages; }
                set { _ESITaxableWages = value; }
            }

            /// <summary>
            /// The withheld amount is not computed from either wage figure. It holds only what the
            /// caller sets.
            /// </summary>
            public double ESIWithheld
            {
                get { return _ESIWithheld; }
                set { _ESIWithheld = value; }
            }

            /// <summary>
            /// Hours, days and weeks are three independent doubles. A caller may fill any subset,
            /// and an unfilled one reads as 0.
            /// </summary>
            public double ESIHours
            {
                get { return _ESIHours; }
                set { _ESIHours = value; }
            }

            public double ESIDays
            {
                get { return _ESIDays; }
                set { _ESIDays = value; }
            }

            public double ESIWeeks
            {
                get { return _ESIWeeks; }
                set { _ESIWeeks = value; }
            }

            /// <summary>
            /// Unlike most strings in this class, the pay-period bounds have no initializer and
            /// stay null until assigned. Code that formats them has to allow for null.
            /// </summary>
            public string ESIPayPeriodStart
            {
                get { return _ESIPayPeriodStart; }
                set { _ESIPayPeriodStart = value; }
            }

            public string ESIPayPeriodEnd
            {
                get { return _ESIPayPeriodEnd; }
                set { _ESIPayPeriodEnd = value; }
            }

            /// <summary>
            /// The account number starts as "" rather than null.
            /// </summary>
            public string ESIAccountNumber
            {
                get { return _ESIAccountNumber; }
                set { _ESIAccountNumber = value; }
            }

            /// <summary>
            /// The key strings start as "" so a partly filled record still returns non-null
            /// identifiers.
            /// </summary>
            private string _ESIEmployeeID = "";
            private string _ESICheckDate = "";
            private string _ESIState = "";
            /// <summary>
            /// The numeric fields default to 0 when not set.
            /// </summary>
            private uint _ESIPIMID;
            private double _ESITotalWages;
            private double _ESITaxableWages;
            private double _ESIWithheld;
            private double _ESIHours;
            private double _ESIDays;
            private double _ESIWeeks;
            /// <summary>
            /// No initializer here or on the next field, so both pay-period strings default to
            /// null.
            /// </summary>
            private string _ESIPayPeriodStart;
            private string _ESIPayPeriodEnd;
            private string _ESIAccountNumber = "";
        }


        /// <summary>
        /// Has the same members and defaults as ESIData, field for field, under the ELI prefix. The
        /// account number's initializer is String.Empty, which is the same value as "".
        /// </summary>
        private class ELIData
        {
            public string ELIEmployeeID
            {
                get { return _ELIEmployeeID; }
                set { _ELIEmployeeID = value; }
            }

            public string ELICheckDate
            {
                get { return _ELICheckDate; }
                set { _ELICheckDate = value; }
            }

            public string ELIState
            {
                get { return _ELIState; }
                set { _ELIState = value; }
            }

            /// <summary>
            /// Unsigned, with the same conversion limits as ESIPIMID.
            /// </summary>
            public uint ELIPIMID
            {
                get { return _ELIPIMID; }
                set { _ELIPIMID = value; }
            }

            /// <summary>
            /// The wage figures are independent doubles. No taxable-to-total relation is checked.
            /// </summary>
            public double ELITotalWages
            {
                get { return _ELITotalWages; }
                set { _ELITotalWages = value; }
            }

            public double ELITaxableWages
            {
                get { return _ELITaxableWages; }
                set { _ELITaxableWages = value; }
            }

            public double ELIWithheld
            {
                get { return _ELIWithheld; }
                set { _ELIWithheld = value; }
            }

            /// <summary>
            /// As in ESIData, hours, days and weeks are set separately and read 0 when left unset.
            /// </summary>
            public double ELIHours
            {
                get { return _ELIHours; }
                set { _ELIHours = value; }
            }

            public double ELIDays
            {
                get { return _ELIDays; }
                set { _ELIDays = value; }
            }

            public double ELIWeeks
            {
                get { return _ELIWeeks; }
                set { _ELIWeeks = value; }
            }

            /// <summary>
            /// Null until assigned, because the backing fields below have no initializer.
            /// </summary>
            public string ELIPayPeriodStart
            {
                get { return _ELIPayPeriodStart; }
                set { _ELIPayPeriodStart = value; }
            }

            public string ELIPayPeriodEnd
            {
                get { return _ELIPayPeriodEnd; }
                set { _ELIPayPeriodEnd = value; }
            }

            public string ELIAccountNumber
            {
                get { return _ELIAccountNumber; }
                set { _ELIAccountNumber = value; }
            }

            /// <summary>
            /// The identifier strings start as "".
            /// </summary>
            private string _ELIEmployeeID = "";
            private string _ELICheckDate = "";
            private string _ELIState = "";
            private uint _ELIPIMID;
            private double _ELITotalWages;
            private double _ELITaxableWages;
            private double _ELIWithheld;
            private double _ELIHours;
            private double _ELIDays;
            private double _ELIWeeks;
            /// <summary>
            /// The pay-period fields are left null by default.
            /// </summary>
            private string _ELIPayPeriodStart;
            private string _ELIPayPeriodEnd;
            private string _ELIAccountNumber = String.Empty;
        }

        /// <summary>
        /// Mixes auto-properties (EFBAmount, EFBBasisHours) with backing-field properties, and both
        /// kinds behave alike. Amounts and hours start at 0, and the payment method starts as "".
        /// </summary>
        private class EFBData
        {
            /// <summary>
            /// The property is spelled EFBFringeBenefitId while its field ends in ID. Only the
            /// property name is visible to callers. An id of 0 is also the default, so it cannot be
            /// told apart from an unset one.
            /// </summary>
            public int EFBFringeBenefitId
            {
                get { return _EFBFringeBenefitID; }
                set { _EFBFringeBenefitID = value; }
            }

            /// <summary>
            /// The amount and the basis hours are unrelated stored values, and no per-hour figure
            /// is derived. For example, EFBAmount 120 and EFBBasisHours 40 stay 120 and 40; a
            /// per-hour value of 3.0 would have to be computed by the reader.
            /// </summary>
            public double EFBAmount { get; set; }

            public double EFBBasisHours { get; set; }

            /// <summary>
            /// The payment method is free text. It defaults to "", so an unset method reads as
            /// empty rather than null.
            /// </summary>
            public string EFBPaymentMethod
            {
                get { return _EFBPaymentMethod; }
                set { _EFBPaymentMethod = value; }
            }

            private int _EFBFringeBenefitID;

            private string _EFBPaymentMethod = string.Empty;
        }

        /// <summary>
        /// Pairs an integer id with a text value, so a value of any kind travels as a string. The
        /// id defaults to 0 and the value to "", and neither is checked against the other.
        /// </summary>
        private class EFFData
        {
            public int EFFId
            {
                get { return _EFFId; }
                set { _EFFId = value; }
            }

            /// <summary>
            /// Numbers stored here are text. A caller that writes 12.5 must format it, and one that
            /// reads it back must parse it.
            /// </summary>
            public string FieldValue
            {
                get { return _FieldValue; }
                set { _FieldValue = value; }
            }

            private int _EFFId;
            private string _FieldValue = string.Empty;
        }

        /// <summary>
        /// Holds one job line for one employee's check: identifiers, gross and deduction amounts,
        /// then a rate plus seven numbered hour slots for each of regular, overtime and doubletime,
        /// with matching fringe-benefit and total hour slots. No member is computed from another,
        /// so totals, net pay and per-slot sums all have to be filled consistently by the caller.
        /// </summary>
        private class EJWData
        {
            /// <summary>
            /// The employee ID and check date are the only strings seeded with "". The other
            /// strings in this class start as null.
            /// </summary>
            public string EJWEmployeeID
            {
                get { return _EJWEmployeeID; }
                set { _EJWEmployeeID = value; }
            }

            public string EJWCheckDate
            {
                get { return _EJWCheckDate; }
                set { _EJWCheckDate = value; }
            }

            /// <summary>
            /// An int that defaults to 0, so a missing job and job 0 look the same.
            /// </summary>
            public int EJWJobID
            {
                get { return _EJWJobID; }
                set { _EJWJobID = value; }
            }

            /// <summary>
            /// The week end date is a string with no initializer, so it is null until set.
            /// </summary>
            public string EJWWeekEndDate
            {
                get { return _EJWWeekEndDate; }
                set { _EJWWeekEndDate = value; }
            }

            /// <summary>
            /// Free text, null by default. It is kept separately from EJWWorkClassificationCode
            /// further down, and the two are never synchronized.
            /// </summary>
            public string EJWWorkClassification
            {
                get { return _EJWWorkClassification; }
                set { _EJWWorkClassification = value; }
            }

            /// <summary>
            /// The job gross and EJWTotalGross are separate stored amounts, and nothing here
            /// relates them.
            /// </summary>
            public double EJWJobGross
            {
                get { return _EJWJobGross; }
                set { _EJWJobGross = value; }
            }

            public double EJWTotalGross
            {
                get { return _EJWTotalGross; }
                set { _EJWTotalGross = value; }
            }

            /// <summary>
            /// These deduction amounts and EJWNet are independent, and EJWNet is not computed as
            /// gross minus deductions. For example, gross 1000 with FICA 76.50 and FWH 100 leaves
            /// EJWNet at 0 until it is assigned.
            /// </summary>
            public double EJWFICA
            {
                get { return _EJWFICA; }
                set { _EJWFICA = value; }
            }

            public double EJWFWH
            {
                get { return _EJWFWH; }
                set { _EJWFWH = value; }
            }

            public double EJWSWH
            {
                get { return _EJWSWH; }
                set { _EJWSWH = value; }
            }

            public double EJWSUI
            {
                get { return _EJWSUI; }
                set { _EJWSUI = value; }
            }

            public double EJWSDI
            {
                get { return _EJWSDI; }
                set { _EJWSDI = value; }
            }

            /// <summary>
            /// A catch-all amount stored like the others, with no breakdown kept.
            /// </summary>
            public double EJWOther
            {
                get { return _EJWOther; }
                set { _EJWOther = value; }
            }

            public double EJWNet
            {
                get { return _EJWNet; }
                set { _EJWNet = value; }
            }

            /// <summary>
            /// The regular rate and its seven hour slots are stored side by side, and no pay is
            /// derived from them. With a rate of 25 and slot 1 at 8 hours, the object still holds
            /// only 25 and 8, not 200.
            /// </summary>
            public double EJWRegularHourlyRate
            {
                get { return _EJWRegularHourlyRate; }
                set { _EJWRegularHourlyRate = value; }
            }

            /// <summary>
            /// The cash fringe rate for regular time. EJWCashFringeOTHourlyRate and
            /// EJWCashFringeDTHourlyRate hold the overtime and doubletime counterparts.
            /// </summary>
            public double EJWCashFringeHourlyRate
            {
                get { return _EJWCashFringeHourlyRate; }
                set { _EJWCashFringeHourlyRate = value; }
            }

            /// <summary>
            /// Slots 1 to 7 are separate properties, not an array, so any loop over them has to
            /// name each one.
            /// </summary>
            public double EJWRegularHours1
            {
                get { return _EJWRegularHours1; }
                set { _EJWRegularHours1 = value; }
            }

            public double EJWRegularHours2
            {
                get { return _EJWRegularHours2; }
                set { _EJWRegularHours2 = value; }
            }

            public double EJWRegularHours3
            {
                get { return _EJWRegularHours3; }
                set { _EJWRegularHours3 = value; }
            }

            public double EJWRegularHours4
            {
                get { return _EJWRegularHours4; }
                set { _EJWRegularHours4 = value; }
            }

            public double EJWRegularHours5
            {
                get { return _EJWRegularHours5; }
                set { _EJWRegularHours5 = value; }
            }

            public double EJWRegularHours6
            {
                get { return _EJWRegularHours6; }
                set { _EJWRegularHours6 = value; }
            }

            public double EJWRegularHours7
            {
                get { return _EJWRegularHours7; }
                set { _EJWRegularHours7 = value; }
            }

            /// <summary>
            /// The overtime rate is stored independently, not as a multiple of
            /// EJWRegularHourlyRate. Setting a regular rate of 20 leaves this at 0, not 30.
            /// </summary>
            public double EJWOvertimeHourlyRate
            {
                get { return _EJWOvertimeHourlyRate; }
                set { _EJWOvertimeHourlyRate = value; }
            }

            /// <summary>
            /// The overtime hours use the same seven numbered slots as the regular hours.
            /// </summary>
            public double EJWOvertimeHours1
            {
                get { return _EJWOvertimeHours1; }
                set { _EJWOvertimeHours1 = value; }
            }

            public double EJWOvertimeHours2
            {
                get { return _EJWOvertimeHours2; }
                set { _EJWOvertimeHours2 = value; }
            }

            public double EJWOvertimeHours3
            {
                get { return _EJWOvertimeHours3; }
                set { _EJWOvertimeHours3 = value; }
            }

            public double EJWOvertimeHours4
            {
                get { return _EJWOvertimeHours4; }
                set { _EJWOvertimeHours4 = value; }
            }

            public double EJWOvertimeHours5
            {
                get { return _EJWOvertimeHours5; }
                set { _EJWOvertimeHours5 = value; }
            }

            public double EJWOvertimeHours6
            {
                get { return _EJWOvertimeHours6; }
                set { _EJWOvertimeHours6 = value; }
            }

            public double EJWOvertimeHours7
            {
                get { return _EJWOvertimeHours7; }
                set { _EJWOvertimeHours7 = value; }
            }

            /// <summary>
            /// The doubletime rate is likewise a stored value, not derived from the regular rate.
            /// </summary>
            public double EJWDoubletimeHourlyRate
            {
                get { return _EJWDoubletimeHourlyRate; }
                set { _EJWDoubletimeHourlyRate = value; }
            }

            /// <summary>
            /// The doubletime hour slots default to 0 when not set.
            /// </summary>
            public double EJWDoubletimeHours1
            {
                get { return _EJWDoubletimeHours1; }
                set { _EJWDoubletimeHours1 = value; }
            }

            public double EJWDoubletimeHours2
            {
                get { return _EJWDoubletimeHours2; }
                set { _EJWDoubletimeHours2 = value; }
            }

            public double EJWDoubletimeHours3
            {
                get { return _EJWDoubletimeHours3; }
                set { _EJWDoubletimeHours3 = value; }
            }

            public double EJWDoubletimeHours4
            {
                get { return _EJWDoubletimeHours4; }
                set { _EJWDoubletimeHours4 = value; }
            }

            public double EJWDoubletimeHours5
            {
                get { return _EJWDoubletimeHours5; }
                set { _EJWDoubletimeHours5 = value; }
            }

            public double EJWDoubletimeHours6
            {
                get { return _EJWDoubletimeHours6; }
                set { _EJWDoubletimeHours6 = value; }
            }

            public double EJWDoubletimeHours7
            {
                get { return _EJWDoubletimeHours7; }
                set { _EJWDoubletimeHours7 = value; }
            }

            /// <summary>
            /// Kept alongside EJWFICA. Nothing requires EJWFICA to equal EJWSocialSecurity plus
            /// EJWMedicare, so all three must be set if all three are read.
            /// </summary>
            public double EJWSocialSecurity
            {
                get { return _EJWSocialSecurity; }
                set { _EJWSocialSecurity = value; }
            }

            public double EJWMedicare
            {
                get { return _EJWMedicare; }
                set { _EJWMedicare = value; }
            }

            /// <summary>
            /// A string with no initializer, null by default.
            /// </summary>
            public string EJWClassLevel 
            {
                get { return _EJWClassLevel; }
                set { _EJWClassLevel = value; }
            }

            /// <summary>
            /// Whole numbers only, so a value such as 87.5 cannot be stored. No 0 to 100 range is
            /// enforced.
            /// </summary>
            public int EJWClassPercent
            {
                get { return _EJWClassPercent; }
                set { _EJWClassPercent = value; }
            }

            /// <summary>
            /// The overtime cash fringe rate is independent of EJWCashFringeHourlyRate and defaults
            /// to 0.
            /// </summary>
            public double EJWCashFringeOTHourlyRate
            {
                get { return _EJWCashFringeOTHourlyRate; }
                set { _EJWCashFringeOTHourlyRate = value; }
            }

            public double EJWCashFringeDTHourlyRate
            {
                get { return _EJWCashFringeDTHourlyRate; }
                set { _EJWCashFringeDTHourlyRate = value; }
            }

            /// <summary>
            /// The fringe-benefit hour slots parallel the regular, overtime and doubletime slots
            /// but are filled on their own.
            /// </summary>
            public double EJWFringeBenefitHours1
            {
                get { return _EJWFringeBenefitHours1; }
                set { _EJWFringeBenefitHours1 = value; }
            }

            public double EJWFringeBenefitHours2
            {
                get { return _EJWFringeBenefitHours2; }
                set { _EJWFringeBenefitHours2 = value; }
            }

            public double EJWFringeBenefitHours3
            {
                get { return _EJWFringeBenefitHours3; }
                set { _EJWFringeBenefitHours3 = value; }
            }

            public double EJWFringeBenefitHours4
            {
                get { return _EJWFringeBenefitHours4; }
                set { _EJWFringeBenefitHours4 = value; }
            }

            public double EJWFringeBenefitHours5
            {
                get { return _EJWFringeBenefitHours5; }
                set { _EJWFringeBenefitHours5 = value; }
            }

            public double EJWFringeBenefitHours6
            {
                get { return _EJWFringeBenefitHours6; }
                set { _EJWFringeBenefitHours6 = value; }
            }

            public double EJWFringeBenefitHours7
            {
                get { return _EJWFringeBenefitHours7; }
                set { _EJWFringeBenefitHours7 = value; }
            }

            /// <summary>
            /// An int defaulting to 0. No check number is assigned automatically.
            /// </summary>
            public int EJWCheckNumber
            {
                get { return _EJWCheckNumber; }
                set { _EJWCheckNumber = value; }
            }

            /// <summary>
            /// The classification code sits beside the EJWWorkClassification text, and each must be
            /// set separately. Both are null by default.
            /// </summary>
            public string EJWWorkClassificationCode
            {
                get { return _EJWWorkClassificationCode; }
                set { _EJWWorkClassificationCode = value; }
            }

            /// <summary>
            /// EJWTotalHours is separate from the seven EJWTotalHours slots and is not their sum.
            /// For example, slots of 8, 8, 8, 8, 8, 0, 0 leave EJWTotalHours at 0 until 40 is
            /// assigned.
            /// </summary>
            public double EJWTotalHours
            {
                get { return _EJWTotalHours; }
                set { _EJWTotalHours = value; }
            }

            /// <summary>
            /// A string rather than a bool, with no initializer, so it reads null until set.
            /// </summary>
            public string EJWNonPrevailing
            {
                get { return _EJWNonPrevailing; }
                set { _EJWNonPrevailing = value; }
            }

            /// <summary>
            /// The per-slot totals are not computed from the regular, overtime or doubletime slots
            /// of the same number.
            /// </summary>
            public double EJWTotalHours1
            {
                get { return _EJWTotalHours1; }
                set { _EJWTotalHours1 = value; }
            }

            public double EJWTotalHours2
            {
                get { return _EJWTotalHours2; }
                set { _EJWTotalHours2 = value; }
            }

            public double EJWTotalHours3
            {
                get { return _EJWTotalHours3; }
                set { _EJWTotalHours3 = value; }
            }

            public double EJWTotalHours4
            {
                get { return _EJWTotalHours4; }
                set { _EJWTotalHours4 = value; }
            }

            public double EJWTotalHours5
            {
                get { return _EJWTotalHours5; }
                set { _EJWTotalHours5 = value; }
            }

            public double EJWTotalHours6
            {
                get { return _EJWTotalHours6; }
                set { _EJWTotalHours6 = value; }
            }

            public double EJWTotalHours7
            {
                get { return _EJWTotalHours7; }
                set { _EJWTotalHours7 = value; }
            }

            /// <summary>
            /// The union dues amount defaults to 0 and is independent of EJWOther.
            /// </summary>
            public double EJWUnionDues
            {
                get { return _EJWUnionDues; }
                set { _EJWUnionDues = value; }
            }

            /// <summary>
            /// False by default. Nothing in this class sets it from the hour or rate members, so a
            /// caller that fills earnings detail must also raise this flag itself.
            /// </summary>
            public bool EJWContainsEarningsDetail
            {
                get { return _EJWContainsEarningsDetail; }
                set { _EJWContainsEarningsDetail = value; }
            }

            /// <summary>
            /// Only these first two strings are seeded with "". The week end date, work
            /// classification and its code, class level and non-prevailing fields below stay null
            /// until set.
            /// </summary>
            private string _EJWEmployeeID = "";
            private string _EJWCheckDate = "";
            /// <summary>
            /// The numeric fields all start at 0 and the bool at false, because none has an
            /// initializer.
            /// </summary>
            private int _EJWJobID;
            private string _EJWWeekEndDate;
            private string _EJWWorkClassification;
            private double _EJWJobGross;
            private double _EJWTotalGross;
            private double _EJWFICA;
            private double _EJWFWH;
            private double _EJWSWH;
            private double _EJWSUI;
            private double _EJWSDI;
            private double _EJWOther;
            private double _EJWNet;
            private double _EJWRegularHourlyRate;
            private double _EJWCashFringeHourlyRate;
            private double _EJWRegularHours1;
            private double _EJWRegularHours2;
            private double _EJWRegularHours3;
            private double _EJWRegularHours4;
            private double _EJWRegularHours5;
            private double _EJWRegularHours6;
            private double _EJWRegularHours7;
            private double _EJWOvertimeHourlyRate;
            private double _EJWOvertimeHours1;
            private double _EJWOvertimeHours2;
            private double _EJWOvertimeHours3;
            private double _EJWOvertimeHours4;
            private double _EJWOvertimeHours5;
            private double _EJWOvertimeHours6;
            private double _EJWOvertimeHours7;
            private double _EJWDoubletimeHourlyRate;
            private double _EJWDoubletimeHours1;
            private double _EJWDoubletimeHours2;
            private double _EJWDoubletimeHours3;
            private double _EJWDoubletimeHours4;
            private double _EJWDoubletimeHours5;
            private double _EJWDoubletimeHours6;
            private double _EJWDoubletimeHours7;
            private double _EJWSocialSecurity;
            private double _EJWMedicare;
            private string _EJWClassLevel;
            private int _EJWClassPercent;
            private double _EJWCashFringeOTHourlyRate;
            private double _EJWCashFringeDTHourlyRate;
            private double _EJWFringeBenefitHours1;
            private double _EJWFringeBenefitHours2;
            private double _EJWFringeBenefitHours3;
            private double _EJWFringeBenefitHours4;
            private double _EJWFringeBenefitHours5;
            private double _EJWFringeBenefitHours6;
            private double _EJWFringeBenefitHours7;
            private int _EJWCheckNumber;
            private string _EJWWorkClassificationCode;
            private double _EJWTotalHours;
            private string _EJWNonPrevailing;
            private double _EJWTotalHours1;
            private double _EJWTotalHours2;
            private double _EJWTotalHours3;
            private double _EJWTotalHours4;
            private double _EJWTotalHours5;
            private double _EJWTotalHours6;
            private double _EJWTotalHours7;
            private double _EJWUnionDues;
            private bool _EJWContainsEarningsDetail;
        }


        /// <summary>
        /// Carries a form name, field name and item number as strings, with a numeric value, state
        /// and id. The strings start as "" and the numbers at 0.
        /// </summary>
        private class FFDData
        {
            public string FFDFormName
            {
                get { return _FFDFormName; }
                set { _FFDFormName = value; }
            }

            public string FFDFieldName
            {
                get { return _FFDFieldName; }
                set { _FFDFieldName = value; }
            }

            /// <summary>
            /// The item number is text, so a value like "12a" fits. No numeric parse occurs.
            /// </summary>
            public string FFDItemNumber
            {
                get { return _FFDItemNumber; }
                set { _FFDItemNumber = value; }
            }

            /// <summary>
            /// An unsigned whole number, so fractions are lost when a double is converted into it
            /// and negatives cannot be stored.
            /// </summary>
            public uint FFDFieldValue
            {
                get { return _FFDFieldValue; }
                set { _FFDFieldValue = value; }
            }

            /// <summary>
            /// Declared as a double, unlike the string state members of the other holders, so a
            /// state here travels as a number.
            /// </summary>
            public double FFDState
            {
                get { return _FFDState; }
                set { _FFDState = value; }
            }

            /// <summary>
            /// Also a double. An id of 0 is the default and cannot be told apart from an unset one.
            /// </summary>
            public double FFDId
            {
                get { return _FFDId; }
                set { _FFDId = value; }
            }

            private string _FFDFormName = "";
            private string _FFDFieldName = "";
            private string _FFDItemNumber = "";
            private uint _FFDFieldValue;
            private double _FFDState;
            private double _FFDId;
        }


        /// <summary>
        /// Holds a regular rate, an overtime pay value and a flag. The flag is stored independently
        /// of the rate, so RegularRate 0 with HasRegularPay true, or 18.5 with false, are both
        /// possible and the reader decides which to trust.
        /// </summary>
        private class ClassRate
        {
            public double RegularRate
            {
                get { return _regularRate; }
                set { _regularRate = value; }
            }

            /// <summary>
            /// Just another stored double. No multiple of RegularRate is applied, so a regular rate
            /// of 20 does not produce 30 here.
            /// </summary>
            public double OvertimePay
            {
                get { return _overtimePay; }
                set { _overtimePay = value; }
            }

            /// <summary>
            /// Defaults to false until set, whatever RegularRate holds.
            /// </summary>
            public bool HasRegularPay
            {
                get { return _hasRegularPay; }
                set { _hasRegularPay = value; }
            }

            private double _regularRate;
            private double _overtimePay;
            private bool _hasRegularPay;
        }

        internal sealed partial class HolidayPay
        {
            /// <summary>
            /// Readonly fields fixed by the constructor make each HolidayPay unchangeable once
            /// built, and there are no setters.
            /// </summary>
            private readonly double _holidayPayAmount;
            /// <summary>
            /// Nullable, so a holiday payment can be recorded without a date. HasValue must be
            /// checked before the date is used.
            /// </summary>
            private readonly DateTime? _holidayDate;

            /// <summary>
            /// Stores both arguments without checks, so a negative or zero amount and a null date
            /// are all accepted.
            /// </summary>
            public HolidayPay(double holidayPayAmount, DateTime? holidayDate)
            {
                _holidayPayAmount = holidayPayAmount;
                _holidayDate = holidayDate;
            }
        }
        #endregion
    }
}
