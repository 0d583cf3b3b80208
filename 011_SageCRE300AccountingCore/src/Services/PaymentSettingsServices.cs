/*
 * Declares two services and implements each as a thin layer over a repository.
 * SagePaymentSettingsService reads merchants straight from its repository and passes new merchants
 * to the repository's Initialize. It saves a list of entities that the caller builds through a
 * unit of work, and it registers the merchant repository with that unit of work when it is
 * constructed. ARDepositService passes a bank account and a date range straight to its repository.
 */
using System;
using System.Collections.Generic;
using Sage.CRE300.AccountingCore.Entities;
using Sage.CRE300.AccountingCore.Interfaces;

namespace Sage.CRE300.AccountingCore.Interfaces
{
    /// <summary>
    /// The merchant accounts of the payment service, by bank account.
    /// </summary>
    public interface ISagePaymentSettingsService
    {
        IEnumerable<MerchantAccount> GetAllMerchants();

        IEnumerable<MerchantAccount> GetAllMerchantsInBankAccountOrder();

        void InitializeNewMerchant(MerchantAccount merchant);

        void SaveChanges(List<IEntityBase> entities);
    }

    /// <summary>
    /// The AR deposits the electronic payments window works with.
    /// </summary>
    public interface IARDepositService
    {
        IEnumerable<ARDeposit> GetDeposits(string bankAccount, DateTime depositFromDate, DateTime depositToDate);
    }
}

namespace Sage.CRE300.AccountingCore.Services
{
    /// <summary>
    /// Reads the merchant accounts and saves the changed ones in one unit of work.
    /// </summary>
    public class SagePaymentSettingsService : ISagePaymentSettingsService
    {
        private readonly IMerchantAccountRepository _merchantAccountRepository;
        private readonly IRepositoryUnitOfWork _unitOfWork;

        public SagePaymentSettingsService(IMerchantAccountRepository merchantAccountRepository, IRepositoryUnitOfWork unitOfWork)
        {
            _merchantAccountRepository = merchantAccountRepository;
            _unitOfWork = unitOfWork;
            // The unit of work gets the merchant repository at construction, so SaveChanges can
            // send merchant entities through it. Because of the explicit cast, the repository
            // passed in must also implement IRepository, or construction throws
            // InvalidCastException.
            _unitOfWork.RegisterRepository((IRepository)merchantAccountRepository);
        }

        public IEnumerable<MerchantAccount> GetAllMerchants()
        {
            return _merchantAccountRepository.GetAll();
        }

        public IEnumerable<MerchantAccount> GetAllMerchantsInBankAccountOrder()
        {
            return _merchantAccountRepository.GetAllInBankAccountOrder();
        }

        public void InitializeNewMerchant(MerchantAccount merchant)
        {
            _merchantAccountRepository.Initialize(merchant);
        }

        public void SaveChanges(List<IEntityBase> entities)
        {
            // Saves whatever entities the caller collected in one call to the unit of work.
            // Nothing here filters the list or limits it to merchants.
            _unitOfWork.Save(entities);
        }
    }

    /// <summary>
    /// The AR deposits the electronic payments window works with.
    /// </summary>
    public class ARDepositService : IARDepositService
    {
        private readonly IARDepositRepository _arDepositRepository;

        public ARDepositService(IARDepositRepository arDepositRepository)
        {
            _arDepositRepository = arDepositRepository;
        }

        public IEnumerable<ARDeposit> GetDeposits(string bankAccount, DateTime depositFromDate, DateTime depositToDate)
        {
            return _arDepositRepository.GetDepositsForBankAccountAndDepositDateRange(bankAccount, depositFromDate, depositToDate);
        }
    }
}
