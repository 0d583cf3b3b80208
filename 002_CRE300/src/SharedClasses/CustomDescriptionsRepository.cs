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
}
