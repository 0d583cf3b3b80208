namespace Sage.CRE300.AcctgInfrastructure.Interfaces.Service_Interfaces
{
    /// <summary>
    /// Manages the atomization of operations in an SPS context
    /// </summary>
    public interface IDatabaseTransactionService
    {
        void Start();
        void Commit();
        void Rollback();
    }
}
