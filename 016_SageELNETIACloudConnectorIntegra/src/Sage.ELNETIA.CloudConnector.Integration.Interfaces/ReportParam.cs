/*
 * Describes one report parameter as a serialized data contract: name, display text, a required
 * flag, metadata and an entity type, with subtype parameters registered as known types so they
 * pass where ReportParam is declared. The copy constructor takes a source and property tuples;
 * each class in the chain copies its own values and then applies the tuples whose property it
 * declares, base first.
 */
#define CODE_ANALYSIS

using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.Serialization;

namespace Sage.ELNETIA.CloudConnector.Integration.Interfaces.DataContracts
{
    /// <summary>
    /// Any new subclass sent where ReportParam is expected must be listed here, or
    /// DataContractSerializer rejects it while deserializing.
    /// </summary>
    [DataContract(Namespace = "http://contracts.example/2011/11", Name = "ReportParamContract")]
    [KnownType(typeof(DateMonthDayReportParam))]
    [KnownType(typeof(DateMonthYearReportParam))]
    [KnownType(typeof(PhoneNumberReportParam))]
    [KnownType(typeof(SingleSelectReportParam))]
    [KnownType(typeof(DecimalReportParam))]
    [KnownType(typeof(TimeOfDayReportParam))]
    [KnownType(typeof(BooleanReportParam))]
    [KnownType(typeof(CurrencyReportParam))]
    [KnownType(typeof(DateReportParam))]
    [KnownType(typeof(DateTimeReportParam))]
    [KnownType(typeof(InformationalTextReportParam))]
    [KnownType(typeof(MultiSelectReportParam))]
    [KnownType(typeof(NumberReportParam))]
    [KnownType(typeof(PercentageReportParam))]
    [KnownType(typeof(SocialSecurityNumberReportParam))]
    [KnownType(typeof(StringReportParam))]
    [KnownType(typeof(TimeElapsedReportParam))]
    public class ReportParam : IExtensibleDataObject
    {
        public ReportParam(string name,
                           string displayText,
                           bool isRequired,
                           string premiseMetadata,
                           EntityTypeTag entityType)
        {
            Name            = name;
            DisplayText     = displayText;
            IsRequired      = isRequired;
            PremiseMetadata = premiseMetadata;
            EntityType      = entityType;
        }

        /// <summary>
        /// EntityType is left null; its data member is still required, so it is written as a nil
        /// element.
        /// </summary>
        public ReportParam(string name,
                           string displayText,
                           bool isRequired,
                           string premiseMetadata)
        {
            Name            = name;
            DisplayText     = displayText;
            IsRequired      = isRequired;
            PremiseMetadata = premiseMetadata;
            EntityType      = null;
        }
        
        /// <summary>
        /// CODE_ANALYSIS defined at the top keeps this conditional attribute; it covers setting the
        /// virtual ExtensionData, which runs before any subclass constructor body.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public ReportParam(ReportParam source, IEnumerable<Utils.PropertyTuple> propertyTuples)
        {
            Name            = source.Name;
            DisplayText     = source.DisplayText;
            IsRequired      = source.IsRequired;
            PremiseMetadata = source.PremiseMetadata;
            ExtensionData   = source.ExtensionData;
            EntityType      = source.EntityType;

            // Example: a tuple of Name and "Total" gives the copy that name whatever the source
            // had; tuples for subclass properties are skipped here and applied by the subclass
            // constructor.
            var properties = propertyTuples.Where(x => x.Item1.DeclaringType == typeof(ReportParam));
            foreach (var property in properties)
            {
                property.Item1.SetValue(this, property.Item2, null);
            }
        }

        /// <summary>
        /// StringLength is only checked by DataAnnotations validation; assigning a longer name is
        /// not stopped here.
        /// </summary>
        [StringLength(100, ErrorMessage = "Name can't be more than 100 characters")]
        [DataMember(Name = "Name", IsRequired = true, Order = 0)]
        public string Name { get; protected set; }

        [DataMember(Name = "DisplayText", IsRequired = true, Order = 1)]
        [StringLength(255, ErrorMessage = "DisplayText can't be more than 255 characters")]
        public string DisplayText { get; protected set; }

        [DataMember(Name = "IsRequired", IsRequired = true, Order = 2)]
        public bool IsRequired { get; protected set; }

        [DataMember(Name = "PremiseMetadata", IsRequired = true, Order = 3)]
        public string PremiseMetadata { get; protected set; }

        [DataMember(Name = "EntityType", IsRequired = true, Order = 4)]
        public EntityTypeTag EntityType { get; protected set; }

        /// <summary>
        /// Keeps elements unknown to this contract when deserializing so they survive
        /// reserialization; the copy constructor shares the source's object rather than cloning it.
        /// </summary>
        public virtual ExtensionDataObject ExtensionData { get; set; }
    }
}
