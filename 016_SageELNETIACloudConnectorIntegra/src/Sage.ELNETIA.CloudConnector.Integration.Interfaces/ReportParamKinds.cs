// The report parameter kinds that the ReportParam contract knows; this source holds only the Boolean one. They carry
// what the base carries.
using System.Runtime.Serialization;

namespace Sage.ELNETIA.CloudConnector.Integration.Interfaces.DataContracts
{
    /// <summary>
    /// The serializer writes and matches this Name, not the class name, so renaming the class keeps
    /// serialized parameters readable but changing Name or Namespace does not.
    /// </summary>
    [DataContract(Namespace = "http://contracts.example/2011/11", Name = "DateMonthDayReportParamContract")]
    public class DateMonthDayReportParam : ReportParam
    {
        /// <summary>
        /// Passes the four values unchanged to ReportParam; the kind of parameter is carried by the
        /// type alone, since no kind value reaches the base.
        /// </summary>
        public DateMonthDayReportParam(string name, string displayText, bool isRequired, string premiseMetadata)
            : base(name, displayText, isRequired, premiseMetadata)
        {
        }
    }

    /// <summary>
    /// Differs from the month-and-day kind only in its type and contract name, and a reader needs
    /// both to tell the two apart.
    /// </summary>
    [DataContract(Namespace = "http://contracts.example/2011/11", Name = "DateMonthYearReportParamContract")]
    public class DateMonthYearReportParam : ReportParam
    {
        /// <summary>
        /// Nothing is checked here: a null name, display text or metadata goes to the base as
        /// given.
        /// </summary>
        public DateMonthYearReportParam(string name, string displayText, bool isRequired, string premiseMetadata)
            : base(name, displayText, isRequired, premiseMetadata)
        {
        }
    }

    /// <summary>
    /// Declares no data members of its own, so a serialized instance holds only what the base marks
    /// for serialization.
    /// </summary>
    [DataContract(Namespace = "http://contracts.example/2011/11", Name = "PhoneNumberReportParamContract")]
    public class PhoneNumberReportParam : ReportParam
    {
        public PhoneNumberReportParam(string name, string displayText, bool isRequired, string premiseMetadata)
            : base(name, displayText, isRequired, premiseMetadata)
        {
        }
    }

    /// <summary>
    /// Single and multi select kinds take the same four values; no list of choices is declared in
    /// this type.
    /// </summary>
    [DataContract(Namespace = "http://contracts.example/2011/11", Name = "SingleSelectReportParamContract")]
    public class SingleSelectReportParam : ReportParam
    {
        public SingleSelectReportParam(string name, string displayText, bool isRequired, string premiseMetadata)
            : base(name, displayText, isRequired, premiseMetadata)
        {
        }
    }

    /// <summary>
    /// Every kind in this group shares one contract namespace; a type put in another namespace
    /// would be a different contract to the serializer.
    /// </summary>
    [DataContract(Namespace = "http://contracts.example/2011/11", Name = "DecimalReportParamContract")]
    public class DecimalReportParam : ReportParam
    {
        public DecimalReportParam(string name, string displayText, bool isRequired, string premiseMetadata)
            : base(name, displayText, isRequired, premiseMetadata)
        {
        }
    }

    /// <summary>
    /// The data contract serializer does not run this constructor when it reads an instance back,
    /// so logic added here would be skipped for received parameters.
    /// </summary>
    [DataContract(Namespace = "http://contracts.example/2011/11", Name = "TimeOfDayReportParamContract")]
    public class TimeOfDayReportParam : ReportParam
    {
        public TimeOfDayReportParam(string name, string displayText, bool isRequired, string premiseMetadata)
            : base(name, displayText, isRequired, premiseMetadata)
        {
        }
    }

    /// <summary>
    /// Where a member is typed as ReportParam, the serializer can produce this subtype only if it
    /// is among its known types.
    /// </summary>
    [DataContract(Namespace = "http://contracts.example/2011/11", Name = "CurrencyReportParamContract")]
    public class CurrencyReportParam : ReportParam
    {
        public CurrencyReportParam(string name, string displayText, bool isRequired, string premiseMetadata)
            : base(name, displayText, isRequired, premiseMetadata)
        {
        }
    }

    /// <summary>
    /// Date, DateTime and DateMonthYear are separate contracts with the same shape; a reader tells
    /// them apart only by which one it receives.
    /// </summary>
    [DataContract(Namespace = "http://contracts.example/2011/11", Name = "DateReportParamContract")]
    public class DateReportParam : ReportParam
    {
        public DateReportParam(string name, string displayText, bool isRequired, string premiseMetadata)
            : base(name, displayText, isRequired, premiseMetadata)
        {
        }
    }

    [DataContract(Namespace = "http://contracts.example/2011/11", Name = "DateTimeReportParamContract")]
    public class DateTimeReportParam : ReportParam
    {
        public DateTimeReportParam(string name, string displayText, bool isRequired, string premiseMetadata)
            : base(name, displayText, isRequired, premiseMetadata)
        {
        }
    }

    [DataContract(Namespace = "http://contracts.example/2011/11", Name = "InformationalTextReportParamContract")]
    public class InformationalTextReportParam : ReportParam
    {
        public InformationalTextReportParam(string name, string displayText, bool isRequired, string premiseMetadata)
            : base(name, displayText, isRequired, premiseMetadata)
        {
        }
    }

    /// <summary>
    /// Name and Namespace together must stay unique among these kinds; two classes with one Name
    /// here would claim the same contract.
    /// </summary>
    [DataContract(Namespace = "http://contracts.example/2011/11", Name = "MultiSelectReportParamContract")]
    public class MultiSelectReportParam : ReportParam
    {
        public MultiSelectReportParam(string name, string displayText, bool isRequired, string premiseMetadata)
            : base(name, displayText, isRequired, premiseMetadata)
        {
        }
    }

    /// <summary>
    /// Number, Decimal, Currency and Percentage are four distinct contracts, and a reader has to
    /// handle each of them.
    /// </summary>
    [DataContract(Namespace = "http://contracts.example/2011/11", Name = "NumberReportParamContract")]
    public class NumberReportParam : ReportParam
    {
        public NumberReportParam(string name, string displayText, bool isRequired, string premiseMetadata)
            : base(name, displayText, isRequired, premiseMetadata)
        {
        }
    }

    [DataContract(Namespace = "http://contracts.example/2011/11", Name = "PercentageReportParamContract")]
    public class PercentageReportParam : ReportParam
    {
        public PercentageReportParam(string name, string displayText, bool isRequired, string premiseMetadata)
            : base(name, displayText, isRequired, premiseMetadata)
        {
        }
    }

    [DataContract(Namespace = "http://contracts.example/2011/11", Name = "SocialSecurityNumberReportParamContract")]
    public class SocialSecurityNumberReportParam : ReportParam
    {
        /// <summary>
        /// premiseMetadata is passed through as a plain string; nothing here reads or checks it.
        /// </summary>
        public SocialSecurityNumberReportParam(string name, string displayText, bool isRequired, string premiseMetadata)
            : base(name, displayText, isRequired, premiseMetadata)
        {
        }
    }

    /// <summary>
    /// A reader that knows only the base contract picks this subtype from the type name written
    /// with the instance, which comes from this Name.
    /// </summary>
    [DataContract(Namespace = "http://contracts.example/2011/11", Name = "StringReportParamContract")]
    public class StringReportParam : ReportParam
    {
        public StringReportParam(string name, string displayText, bool isRequired, string premiseMetadata)
            : base(name, displayText, isRequired, premiseMetadata)
        {
        }
    }

    [DataContract(Namespace = "http://contracts.example/2011/11", Name = "TimeElapsedReportParamContract")]
    public class TimeElapsedReportParam : ReportParam
    {
        /// <summary>
        /// Like the rest, adds no state: all four arguments end up in the base.
        /// </summary>
        public TimeElapsedReportParam(string name, string displayText, bool isRequired, string premiseMetadata)
            : base(name, displayText, isRequired, premiseMetadata)
        {
        }
    }
}
