/*
 * Carries the nullable boolean value supplied for a report parameter, adding one serialized member
 * to ReportParamValue and a copy constructor that chains to the base copy.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Sage.ELNETIA.CloudConnector.Integration.Interfaces.DataContracts
{
    [DataContract(Namespace = "http://contracts.example/2011/11", Name = "BooleanReportParamValueContract")]
    public class BooleanReportParamValue : ReportParamValue
    {
        public BooleanReportParamValue(string name, string premiseMetadata, EntityTypeTag entityType, bool? value) :
            base(name, premiseMetadata, entityType)
        {
            Value = value;
        }

        public BooleanReportParamValue(string name, string premiseMetadata, bool? value)
            : base(name, premiseMetadata)
        {
            Value = value;
        }

        public BooleanReportParamValue(BooleanReportParamValue source, IEnumerable<Utils.PropertyTuple> propertyTuples)
            : base(source, propertyTuples)
        {
            Value   = source.Value;
			// Tuples for properties declared on this class are applied after Value is copied, so
			// they override it; propertyTuples is enumerated again at each class level of the
			// chain.
			var properties = propertyTuples.Where(x => x.Item1.DeclaringType == typeof(BooleanReportParamValue));
			foreach (var property in properties)
			{
				property.Item1.SetValue(this, property.Item2, null);
			}        
		}

        [DataMember(Name = "Value", IsRequired = true, Order = 0)]
        public bool? Value { get; protected set; }
    }
}
