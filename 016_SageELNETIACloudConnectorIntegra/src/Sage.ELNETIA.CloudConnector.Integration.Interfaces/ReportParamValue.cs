/*
 * Carries the value chosen for one report parameter as a serialized data contract: name, metadata
 * and entity type, with each typed value subclass registered as a known type. Its copy constructor
 * copies the source's members, then applies only the property tuples declared on ReportParamValue;
 * subclass constructors apply theirs afterwards.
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
    /// Subclasses absent from this list cannot be deserialized where ReportParamValue is declared.
    /// </summary>
    [DataContract(Namespace = "http://contracts.example/2011/11", Name = "ReportParamValueContract")]
    [KnownType(typeof(SingleSelectReportParamValue))]
    [KnownType(typeof(DateMonthDayReportParamValue))]
    [KnownType(typeof(DateMonthYearReportParamValue))]
    [KnownType(typeof(PhoneNumberReportParamValue))]
    [KnownType(typeof(DecimalReportParamValue))]
    [KnownType(typeof(TimeOfDayReportParamValue))]
    [KnownType(typeof(BooleanReportParamValue))]
    [KnownType(typeof(CurrencyReportParamValue))]
    [KnownType(typeof(DateReportParamValue))]
    [KnownType(typeof(DateTimeReportParamValue))]
    [KnownType(typeof(MultiSelectReportParamValue))]
    [KnownType(typeof(PercentageReportParamValue))]
    [KnownType(typeof(SocialSecurityNumberReportParamValue))]
    [KnownType(typeof(StringReportParamValue))]
    [KnownType(typeof(TimeElapsedReportParamValue))]
    public class ReportParamValue : IExtensibleDataObject
    {
        public ReportParamValue(string name,
                                string premiseMetadata,
                                EntityTypeTag entityType)
        {
            Name            = name;
            PremiseMetadata = premiseMetadata;
            EntityType      = entityType;
        }

        /// <summary>
        /// EntityType is null here, yet its data member is required, so it is emitted as nil.
        /// </summary>
        public ReportParamValue(string name,
                                string premiseMetadata)
        {
            Name            = name;
            PremiseMetadata = premiseMetadata;
            EntityType      = null;
        }
        
        /// <summary>
        /// The conditional SuppressMessage survives because CODE_ANALYSIS is defined at the top; it
        /// concerns setting the virtual ExtensionData during construction.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public ReportParamValue(ReportParamValue source, IEnumerable<Utils.PropertyTuple> propertyTuples)
        {
            Name            = source.Name;
            PremiseMetadata = source.PremiseMetadata;
            // ExtensionData is shared by reference with the source, so both hold the same unknown
            // elements.
            ExtensionData   = source.ExtensionData;
            EntityType      = source.EntityType;

			var properties = propertyTuples.Where(x => x.Item1.DeclaringType == typeof(ReportParamValue));
			foreach (var property in properties)
			{
				property.Item1.SetValue(this, property.Item2, null);
			}
		}

        /// <summary>
        /// The length limit is enforced only by a DataAnnotations validator, not by the setter.
        /// </summary>
        [StringLength(100, ErrorMessage = "Name can't be more than 100 characters")]
        [DataMember(Name = "Name", IsRequired = true, Order = 0)]
        public string Name { get; protected set; }

        [DataMember(Name = "PremiseMetadata", IsRequired = true, Order = 1)]
        public string PremiseMetadata { get; protected set; }

        [DataMember(Name = "EntityType", IsRequired = true, Order = 2)]
        public EntityTypeTag EntityType { get; protected set; }

        public virtual ExtensionDataObject ExtensionData { get; set; }
    }
}
