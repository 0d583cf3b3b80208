/*
 * Plain data holder: one item's code, text fields and tax ID list, with no logic beyond
 * construction.
 */
using System;
using System.Collections.Generic;

namespace PRUtility
{
    class AatrixItem
    {
        public UInt16 Code;
        public String Description;
        public String State;
        public String FullIdentifier;
        public String KeyIdentifier;
        public String CalcType;
        public List<String> TaxIds;

        public AatrixItem()
        {
            // Starts empty rather than null, so callers can add IDs right away.
            TaxIds = new List<String>();
        }
    }
}
