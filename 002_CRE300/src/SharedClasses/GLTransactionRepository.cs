using Sage.Data.CRE.Transactional;


namespace Sage.CRE300.Accounting
{
    /// <summary>
    /// Interface used for creating a General Ledger Transaction Repository
    /// </summary>
    public interface IGLTransactionRepository
    {
        //*** Record Count ***
        int GetTransactionCount();
    }
}
