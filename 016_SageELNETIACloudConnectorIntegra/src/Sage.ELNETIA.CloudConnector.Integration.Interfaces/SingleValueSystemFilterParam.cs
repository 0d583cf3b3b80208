/*
 * Wraps one ReportParam as a system filter, serialized under the SystemFilterParam contract; the
 * copy constructor chains to the base for ExtensionData before copying the wrapped parameter.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Sage.ELNETIA.CloudConnector.Integration.Interfaces.DataContracts
{
    [DataContract(Namespace = "http://contracts.example/2011/11", Name = "SingleValueSystemFilterParamContract")]
    public class SingleValueSystemFilterParam : SystemFilterParam
    {
        /// <summary>
        /// The parameterless base constructor leaves ExtensionData null.
        /// </summary>
        public SingleValueSystemFilterParam(ReportParam singleFilterParam)
        {
            SingleFilterParam = singleFilterParam;
        }

        public SingleValueSystemFilterParam(SingleValueSystemFilterParam source, IEnumerable<Utils.PropertyTuple> propertyTuples)
            : base(source, propertyTuples)
        {
            // Copies the reference, so copy and source share one ReportParam until a tuple
            // declared on this class replaces it.
            SingleFilterParam = source.SingleFilterParam;
			
			var properties    = propertyTuples.Where(x => x.Item1.DeclaringType == typeof(SingleValueSystemFilterParam));
			foreach (var property in properties)
			{
				property.Item1.SetValue(this, property.Item2, null);
			}
        }

        [DataMember(Name = "SingleFilterParam", IsRequired = true, Order = 0)]
        public ReportParam SingleFilterParam { get; protected set; }
    }
}
