using System;
using System.Collections.Generic;

namespace Sage.CRE300.AR_API
{
    /// <summary>
    /// The structure for containing the list of available customer types
    /// </summary>
    public sealed class ARCustomerTypeList
    {
        internal ARCustomerTypeList(IEnumerable<String> typeList, String defaultType)
        {
            TypeList = typeList;
            DefaultType = defaultType;
        }

        /// <summary>
        /// Gets the list of available customer types.
        /// </summary>
        public IEnumerable<String> TypeList { get; private set; }

        /// <summary>
        /// Gets the default customer type.
        /// </summary>
        public String DefaultType { get; private set; }
    }
}
