using System.Windows.Forms;
using Sage.ELNETIA.CRESTO.Wrapper; //For STO session Wrapper info
using Sage.BCM.DataTypes; //For AssemblyLocation type
using Sage.Data.CRE.Transactional;
using Sage.Data.CRE.Marshal;
using Sage.CRE300.Accounting;
using Sage.CRE300.Accounting.DAL;
using Sage.Data.CRE.Interfaces;
using Sage.CRE300.Accounting.Tools;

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
