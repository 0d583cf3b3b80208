/*
 * Serves as the abstract base for system filter values: it holds only extension data, which its
 * copy constructor takes from the source before applying tuples declared on
 * SystemFilterParamValue.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Sage.ELNETIA.CloudConnector.Integration.Interfaces.DataContracts
{
    [DataContract(Namespace = "http://contracts.example/2011/11", Name = "SystemFilterParamValueContract")]
    [KnownType(typeof(SingleValueSystemFilterParamValue))]
    public abstract class SystemFilterParamValue : IExtensibleDataObject
    {
        public SystemFilterParamValue()
        {
        }

        public SystemFilterParamValue(SystemFilterParamValue source, IEnumerable<Utils.PropertyTuple> propertyTuples)
        {
            ExtensionData = source.ExtensionData;
			
			// Tuples for subclass properties pass through untouched here and are applied by the
			// subclass constructor.
			var properties = propertyTuples.Where(x => x.Item1.DeclaringType == typeof(SystemFilterParamValue));
			foreach (var property in properties)
			{
				property.Item1.SetValue(this, property.Item2, null);
			}
        }

        public ExtensionDataObject ExtensionData { get; set; }
    }
}
