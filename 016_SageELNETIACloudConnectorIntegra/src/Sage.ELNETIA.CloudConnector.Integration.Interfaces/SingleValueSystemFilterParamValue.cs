/*
 * Wraps one ReportParamValue as the value of a single-value system filter; the copy constructor
 * lets SystemFilterParamValue copy ExtensionData and apply its tuples first.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Sage.ELNETIA.CloudConnector.Integration.Interfaces.DataContracts
{
    [DataContract(Namespace = "http://contracts.example/2011/11", Name = "SingleValueSystemFilterParamValueContract")]
    public class SingleValueSystemFilterParamValue : SystemFilterParamValue
    {
        /// <summary>
        /// No check is made on the argument; null is stored as given.
        /// </summary>
        public SingleValueSystemFilterParamValue(ReportParamValue singleFilterParamValue)
        {
            SingleFilterParamValue = singleFilterParamValue;
        }

        public SingleValueSystemFilterParamValue(SingleValueSystemFilterParamValue source, IEnumerable<Utils.PropertyTuple> propertyTuples)
            : base(source, propertyTuples)
        {
            // The wrapped value is shared by reference, not cloned; tuples declared on this class,
            // applied next, can replace it.
            SingleFilterParamValue = source.SingleFilterParamValue;
			
			var properties = propertyTuples.Where(x => x.Item1.DeclaringType == typeof(SingleValueSystemFilterParamValue));
			foreach (var property in properties)
			{
				property.Item1.SetValue(this, property.Item2, null);
			}
        }

        [DataMember(Name = "SingleFilterParamValue", IsRequired = true, Order = 0)]
        public ReportParamValue SingleFilterParamValue { get; protected set; }
    }
}
