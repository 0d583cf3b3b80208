using System;
using System.Linq;


namespace Sage.CRE300.Accounting
{
    /// <summary>
    /// Attribute class used in mapping from the DTO to the physical presentation.  Used in the AbstractClasses class.
    /// Each time an abstract class is mapped it sets a fieldNum and recNum.  However, to free the records financial
    /// requires that you be concisious of section numbering.  This mapping allows us to compare based on section
    /// first, then field next, then record.
    /// </summary>
    public class UseSectionedComparerForSortAttribute : Attribute
    {
        public UseSectionedComparerForSortAttribute() : base() { }
    }
}
