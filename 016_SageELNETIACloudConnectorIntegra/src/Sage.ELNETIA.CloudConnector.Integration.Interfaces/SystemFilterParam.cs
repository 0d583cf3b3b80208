/*
 * Serves as the abstract base for system filter parameters, holding only extension data, which its
 * copy constructor copies before applying its own property tuples and before a subclass's copy
 * constructor runs.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Sage.ELNETIA.CloudConnector.Integration.Interfaces.DataContracts
{
    /// <summary>
    /// Being abstract, it is only deserialized as a listed subtype, and
    /// SingleValueSystemFilterParam is the only one listed.
    /// </summary>
    [DataContract(Namespace = "http://contracts.example/2011/11", Name = "SystemFilterParamContract")]
    [KnownType(typeof(SingleValueSystemFilterParam))]
    public abstract class SystemFilterParam : IExtensibleDataObject
    {
        public SystemFilterParam()
        {
        }

        public SystemFilterParam(SystemFilterParam source, IEnumerable<Utils.PropertyTuple> propertyTuples)
        {
            ExtensionData = source.ExtensionData;
			
			var properties = propertyTuples.Where(x => x.Item1.DeclaringType == typeof(SystemFilterParam));
			foreach (var property in properties)
			{
				property.Item1.SetValue(this, property.Item2, null);
			}
        }

        public ExtensionDataObject ExtensionData { get; set; }
    }
}
