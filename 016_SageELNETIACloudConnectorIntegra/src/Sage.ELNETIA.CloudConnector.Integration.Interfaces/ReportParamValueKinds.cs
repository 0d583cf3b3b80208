// The report parameter value kinds that the ReportParamValue contract knows; this source holds only the Boolean one. They carry
// what the base carries.
using System.Runtime.Serialization;

namespace Sage.ELNETIA.CloudConnector.Integration.Interfaces.DataContracts
{
    /// <summary>
    /// Matches SingleSelectReportParam in kind but is a separate contract, as its Name ends in
    /// ValueContract, so a parameter and a value are never read as each other.
    /// </summary>
    [DataContract(Namespace = "http://contracts.example/2011/11", Name = "SingleSelectReportParamValueContract")]
    public class SingleSelectReportParamValue : ReportParamValue
    {
        /// <summary>
        /// Takes only the name and metadata and passes both to ReportParamValue; no value argument
        /// reaches this type.
        /// </summary>
        public SingleSelectReportParamValue(string name, string premiseMetadata)
            : base(name, premiseMetadata)
        {
        }
    }

    /// <summary>
    /// The serializer writes and matches this Name, not the class name; changing Name or Namespace
    /// changes what serialized values must carry.
    /// </summary>
    [DataContract(Namespace = "http://contracts.example/2011/11", Name = "DateMonthDayReportParamValueContract")]
    public class DateMonthDayReportParamValue : ReportParamValue
    {
        public DateMonthDayReportParamValue(string name, string premiseMetadata)
            : base(name, premiseMetadata)
        {
        }
    }

    /// <summary>
    /// Declares no data members, so serialized instances hold only what ReportParamValue marks.
    /// </summary>
    [DataContract(Namespace = "http://contracts.example/2011/11", Name = "DateMonthYearReportParamValueContract")]
    public class DateMonthYearReportParamValue : ReportParamValue
    {
        public DateMonthYearReportParamValue(string name, string premiseMetadata)
            : base(name, premiseMetadata)
        {
        }
    }

    /// <summary>
    /// The serializer does not run this constructor when reading a value back, so logic added here
    /// would be skipped for received instances.
    /// </summary>
    [DataContract(Namespace = "http://contracts.example/2011/11", Name = "PhoneNumberReportParamValueContract")]
    public class PhoneNumberReportParamValue : ReportParamValue
    {
        public PhoneNumberReportParamValue(string name, string premiseMetadata)
            : base(name, premiseMetadata)
        {
        }
    }

    /// <summary>
    /// Where a member is typed as ReportParamValue, this subtype is produced only if the serializer
    /// has it among its known types.
    /// </summary>
    [DataContract(Namespace = "http://contracts.example/2011/11", Name = "DecimalReportParamValueContract")]
    public class DecimalReportParamValue : ReportParamValue
    {
        public DecimalReportParamValue(string name, string premiseMetadata)
            : base(name, premiseMetadata)
        {
        }
    }

    /// <summary>
    /// Every value kind has the same shape, so a reader tells them apart only through the type name
    /// written with each instance.
    /// </summary>
    [DataContract(Namespace = "http://contracts.example/2011/11", Name = "TimeOfDayReportParamValueContract")]
    public class TimeOfDayReportParamValue : ReportParamValue
    {
        public TimeOfDayReportParamValue(string name, string premiseMetadata)
            : base(name, premiseMetadata)
        {
        }
    }

    [DataContract(Namespace = "http://contracts.example/2011/11", Name = "CurrencyReportParamValueContract")]
    public class CurrencyReportParamValue : ReportParamValue
    {
        public CurrencyReportParamValue(string name, string premiseMetadata)
            : base(name, premiseMetadata)
        {
        }
    }

    /// <summary>
    /// Date, DateTime, DateMonthDay and DateMonthYear values are four distinct contracts, and a
    /// reader handling dates must accept each one.
    /// </summary>
    [DataContract(Namespace = "http://contracts.example/2011/11", Name = "DateReportParamValueContract")]
    public class DateReportParamValue : ReportParamValue
    {
        public DateReportParamValue(string name, string premiseMetadata)
            : base(name, premiseMetadata)
        {
        }
    }

    [DataContract(Namespace = "http://contracts.example/2011/11", Name = "DateTimeReportParamValueContract")]
    public class DateTimeReportParamValue : ReportParamValue
    {
        public DateTimeReportParamValue(string name, string premiseMetadata)
            : base(name, premiseMetadata)
        {
        }
    }

    /// <summary>
    /// The Name and Namespace pair must stay unique across the value kinds; a copied attribute left
    /// unchanged would make two types claim one contract.
    /// </summary>
    [DataContract(Namespace = "http://contracts.example/2011/11", Name = "MultiSelectReportParamValueContract")]
    public class MultiSelectReportParamValue : ReportParamValue
    {
        public MultiSelectReportParamValue(string name, string premiseMetadata)
            : base(name, premiseMetadata)
        {
        }
    }

    [DataContract(Namespace = "http://contracts.example/2011/11", Name = "PercentageReportParamValueContract")]
    public class PercentageReportParamValue : ReportParamValue
    {
        public PercentageReportParamValue(string name, string premiseMetadata)
            : base(name, premiseMetadata)
        {
        }
    }

    /// <summary>
    /// Nothing in this type checks or formats the name or metadata; both go to the base as given,
    /// null included.
    /// </summary>
    [DataContract(Namespace = "http://contracts.example/2011/11", Name = "SocialSecurityNumberReportParamValueContract")]
    public class SocialSecurityNumberReportParamValue : ReportParamValue
    {
        public SocialSecurityNumberReportParamValue(string name, string premiseMetadata)
            : base(name, premiseMetadata)
        {
        }
    }

    [DataContract(Namespace = "http://contracts.example/2011/11", Name = "StringReportParamValueContract")]
    public class StringReportParamValue : ReportParamValue
    {
        public StringReportParamValue(string name, string premiseMetadata)
            : base(name, premiseMetadata)
        {
        }
    }

    [DataContract(Namespace = "http://contracts.example/2011/11", Name = "TimeElapsedReportParamValueContract")]
    public class TimeElapsedReportParamValue : ReportParamValue
    {
        /// <summary>
        /// Like every kind in this group, adds no state: its two arguments end up in the base.
        /// </summary>
        public TimeElapsedReportParamValue(string name, string premiseMetadata)
            : base(name, premiseMetadata)
        {
        }
    }
}
