using System.Windows.Forms;
using Sage.Data.CRE.Transactional;
using Sage.CRE300.Accounting;
using Sage.CRE300.Accounting.DAL;


namespace Sage.CRE300.Accounting
{
    /// <summary>
    /// Interface used for creating an Job Cost Transaction Repository
    /// </summary>
    interface IJCTransactionRepository
    {
        //*** Total by Commitment ***
        double GetTransactionsTotalForCommitment(string commitment);
    }
}
