/*
 * Describes a report parameter holding a nullable boolean default, extending ReportParam with one
 * serialized member; its copy constructor chains to ReportParam's, so base values are copied and
 * patched first, then this class copies and patches its own.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Sage.ELNETIA.CloudConnector.Integration.Interfaces.DataContracts
{
    [DataContract(Namespace = "http://contracts.example/2011/11", Name = "BooleanReportParamContract")]
    public class BooleanReportParam : ReportParam
    {
        public BooleanReportParam(string name, string displayText, bool isRequired, string premiseMetadata, EntityTypeTag entityType, bool? defaultValue) 
            : base(name, displayText, isRequired, premiseMetadata, entityType)
        {
            DefaultValue = defaultValue;
        }
        
        public BooleanReportParam(string name, string displayText, bool isRequired, string premiseMetadata, bool? defaultValue) 
            : base(name, displayText, isRequired, premiseMetadata)
        {
            DefaultValue = defaultValue;
        }
        
        public BooleanReportParam(BooleanReportParam source, IEnumerable<Utils.PropertyTuple> propertyTuples)
            : base(source, propertyTuples)
        {
            DefaultValue      = source.DefaultValue;

            // Only tuples whose property is declared on this class apply here, and they run after
            // the copy, so a tuple of DefaultValue and true turns a copied null into true.
            var properties = propertyTuples.Where(x => x.Item1.DeclaringType == typeof(BooleanReportParam));
            foreach (var property in properties)
            {
                property.Item1.SetValue(this, property.Item2, null);
            }
        }

        [DataMember(Name = "DefaultValue", IsRequired = true, Order = 0)]
        public bool? DefaultValue { get; protected set; }
    }
}
