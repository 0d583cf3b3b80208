using System;
using System.Reflection;

namespace Sage.ELNETIA.CloudConnector.Integration.Interfaces.Utils
{
    /// <summary>
    /// A property and the value to give it, as the copying constructors of the data contracts take them.
    /// </summary>
    public class PropertyTuple : Tuple<PropertyInfo, object>
    {
        public PropertyTuple(PropertyInfo property, object value)
            : base(property, value)
        {
        }
    }
}
