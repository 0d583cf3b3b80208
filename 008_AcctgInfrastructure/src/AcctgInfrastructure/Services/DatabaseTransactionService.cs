/*
 * Opens a transaction over the current session's company data folder and exposes commit and
 * rollback of that one transaction. Start must run before Commit or Rollback, since those call
 * straight into the field Start assigns.
 */
using Sage.CRE300.AcctgInfrastructure.Interfaces.Service_Interfaces;

namespace Sage.CRE300.AcctgInfrastructure.Services
{
    public class DatabaseTransactionService : IDatabaseTransactionService
    {
        private Sage.Data.CRE.Transactional.XioTransaction _transaction;

        public void Start()
        {
            Sage.Data.CRE.CRESession session = Sage.Data.CRE.CRESessionFactory.GetCRESession();
            string dataFolder = session.CompanyDataFolder;
            Sage.Data.CRE.Transactional.DataFolder folder = new Sage.Data.CRE.Transactional.DataFolder(dataFolder, Sage.Data.CRE.Transactional.CursorMode.ReadOnly, "", "");
            _transaction = new Sage.Data.CRE.Transactional.XioTransaction(0, folder);
        }

        /// <summary>
        /// If Start has not been called, _transaction is still null and this call throws.
        /// </summary>
        public void Commit()
        {
            _transaction.Commit();
        }

        public void Rollback()
        {
            _transaction.Rollback();
        }
    }
}
