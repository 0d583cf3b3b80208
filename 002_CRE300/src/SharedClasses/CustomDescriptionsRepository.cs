using System.Windows.Forms;
using Sage.Data.CRE.Transactional;
using Sage.CRE300.Accounting;
using Sage.CRE300.Accounting.DAL;

namespace Sage.CRE300.Accounting
{
    /// <summary>
    /// Interface used for creating a Custom Descriptions Repository
    /// </summary>
    public interface ICustomDescriptionsRepository
    {
        string ReplaceCustomDescriptions(string source);

        int GetFieldWidth(int fieldCode, int sectionNumber);
    }

    /// <summary>
    /// Custom descriptions (terms) of the company, through the native term replacement.
    /// </summary>
    public class CustomDescriptionsRepository : ICustomDescriptionsRepository
    {
        public string ReplaceCustomDescriptions(string source)
        {
            return RepTermCodeWrapper.ReplaceCustomDescriptions(source);
        }

        public int GetFieldWidth(int fieldCode, int sectionNumber)
        {
            return RepTermCodeWrapper.GetFieldWidth(fieldCode, sectionNumber);
        }
    }
}
