using System;
using System.Collections.Generic;
using Sage.CRE300.AccountingCore.Entities;

namespace Sage.CRE300.AccountingCore.Interfaces
{
    /// <summary>
    /// The repository of <see cref="ABAddress"/> records (ABAddressRepository).
    /// </summary>
    public interface IABAddressRepository : IRepository<ABAddress, ABAddressKey>
    {
        void OpenSession(string dataFolder, int fileNum);

        void Upsert(ABAddress entity);
    }

    /// <summary>
    /// The repository of <see cref="APVendor"/> records (APVendorRepository).
    /// </summary>
    public interface IAPVendorRepository : IRepository<APVendor, string>
    {
        void OpenSession(string dataFolder, int fileNum);

        APVendor GetVendorFromABContact(string abCompanyGuid);

        void Upsert(APVendor entity);
    }

    /// <summary>
    /// The repository of <see cref="ARActivity"/> records (ARActivityRepository).
    /// </summary>
    public interface IARActivityRepository : IRepository<ARActivity, ARActivityKey>
    {
        void OpenSession(string dataFolder, int fileNum);
    }

    /// <summary>
    /// The repository of <see cref="ARBatch"/> records (ARBatchRepository).
    /// </summary>
    public interface IARBatchRepository : IRepository<ARBatch, ARBatchKey>
    {
        void OpenSession(string dataFolder, int fileNum);

        IEnumerable<ARBatch> GetItemsForDeposit(ARDepositKey deposit);
    }

    /// <summary>
    /// The repository of <see cref="ARContact"/> records (ARContactRepository).
    /// </summary>
    public interface IARContactRepository : IRepository<ARContact, string>
    {
        void OpenSession(string dataFolder, int fileNum);

        IEnumerable<ARContact> GetAllARContacts();
    }

    /// <summary>
    /// The repository of <see cref="JCStandaryCategory"/> records (JCStandaryCategoryRepository).
    /// </summary>
    public interface IJCStandaryCategoryRepository : IRepository<JCStandaryCategory, string>
    {
        void OpenSession(string dataFolder, int fileNum);
    }

    /// <summary>
    /// The repository of <see cref="JobAllFields"/> records (JobAllFieldsRepository).
    /// </summary>
    public interface IJobAllFieldsRepository : IRepository<JobAllFields, string>
    {
        void OpenSession(string dataFolder, int fileNum);
    }

    /// <summary>
    /// The repository of <see cref="ARTransaction"/> records (ARTransactionRepository).
    /// </summary>
    public interface IARTransactionRepository : IRepository<ARTransaction, ARTransactionKey>
    {
        void OpenSession(string dataFolder, int fileNum);

        IEnumerable<ARTransaction> GetItemsForDeposit(ARDepositKey deposit);
    }

    /// <summary>
    /// The repository of <see cref="BLInvoiceFormat"/> records (BLInvoiceFormatRepository).
    /// </summary>
    public interface IBLInvoiceFormatRepository : IRepository<BLInvoiceFormat, BLInvoiceFormatKey>
    {
        void OpenSession(string dataFolder, int fileNum);

        IEnumerable<BLInvoiceFormat> GetAll();
    }

    /// <summary>
    /// The repository of <see cref="CMPendingDeposit"/> records (CMPendingDepositRepository).
    /// </summary>
    public interface ICMPendingDepositRepository : IRepository<CMPendingDeposit, CMPendingDepositKey>
    {
        void OpenSession(string dataFolder, int fileNum);
    }

    /// <summary>
    /// The repository of <see cref="CNContractDescription"/> records (CNContractDescriptionRepository).
    /// </summary>
    public interface ICNContractDescriptionRepository : IRepository<CNContractDescription, string>
    {
        void OpenSession(string dataFolder, int fileNum);
    }

    /// <summary>
    /// The repository of <see cref="JCJobDescription"/> records (JCJobDescriptionRepository).
    /// </summary>
    public interface IJCJobDescriptionRepository : IRepository<JCJobDescription, string>
    {
        void OpenSession(string dataFolder, int fileNum);
    }

    /// <summary>
    /// The repository of <see cref="JCStandardCostCode"/> records (JCStandardCostCodeRepository).
    /// </summary>
    public interface IJCStandardCostCodeRepository : IRepository<JCStandardCostCode, string>
    {
        void OpenSession(string dataFolder, int fileNum);
    }

    /// <summary>
    /// The repository of <see cref="ARCustomerAddress"/> records (ARCustomerAddressRepository).
    /// </summary>
    public interface IARCustomerAddressRepository : IRepository<ARCustomerAddress, string>
    {
        void OpenSession(string dataFolder, int fileNum);

        ARCustomerAddress GetCustomerFromABContact(string abCompanyGuid);
    }

    /// <summary>
    /// The repository of <see cref="ARDepositItem"/> records (ARDepositItemRepository).
    /// </summary>
    public interface IARDepositItemRepository : IRepository<ARDepositItem, ARDepositItemKey>
    {
        void OpenSession(string dataFolder, int fileNum);

        IEnumerable<ARDepositItem> GetItemsForDeposit(ARDepositKey deposit);

        IEnumerable<ARDepositItem> GetItemsForCustomerAndAmount(string customer, double amount);

        IEnumerable<ARDepositItem> GetLinkedItemsForCustomerAndAmount(string customer, double amount);

        IEnumerable<ARDepositItem> GetUnlinkedItemsForCustomerAndAmount(string customer, double amount);
    }

    /// <summary>
    /// The repository of <see cref="ARDeposit"/> records (ARDepositRepository).
    /// </summary>
    public interface IARDepositRepository : IRepository<ARDeposit, ARDepositKey>
    {
        void OpenSession(string dataFolder, int fileNum);

        IEnumerable<ARDeposit> GetDepositsForBankAccountAndDepositDateRange(string bankAccount, DateTime depositFromDate, DateTime depositToDate);
    }

    /// <summary>
    /// The repository of <see cref="PREmployee"/> records (PREmployeeRepository).
    /// </summary>
    public interface IPREmployeeRepository : IRepository<PREmployee, string>
    {
        void OpenSession(string dataFolder, int fileNum);

        IEnumerable<PREmployee> GetEmployees(PRMasterSettings defaultSettings);

        IEnumerable<PREmployee> GetEmployees(PRMasterSettings defaultSettings, int selectedYear, bool includeTerminated);

        IEnumerable<PREmployee> GetEmployee(PRMasterSettings defaultSettings, string employeeID);

        List<string> GetEmployeeACACoverageCodes();

        List<string> GetEmployeeACASafeHarborCodes();
    }

    /// <summary>
    /// The repository of <see cref="PRMasterSettings"/> records (PRMasterSettingsRepository).
    /// </summary>
    public interface IPRMasterSettingsRepository : IRepository<PRMasterSettings, short>
    {
        void OpenSession(string dataFolder, int fileNum);

        PRMasterSettings GetSettings();

        List<string> GetMasterACACoverageCodes();

        List<string> GetMasterACASafeHarborCodes();

        List<string> GetMasterACAStatusList();
    }

    /// <summary>
    /// The repository of <see cref="SPSFee"/> records (SPSFeeRepository).
    /// </summary>
    public interface ISPSFeeRepository : IRepository<SPSFee, string>
    {
        void OpenSession(string dataFolder, int fileNum);

        IEnumerable<SPSFee> GetAll();

        SPSFee Get(string key);
    }

    /// <summary>
    /// The repository of <see cref="SPSPaymentType"/> records (SPSPaymentTypeRepository).
    /// </summary>
    public interface ISPSPaymentTypeRepository : IRepository<SPSPaymentType, string>
    {
        void OpenSession(string dataFolder, int fileNum);

        IEnumerable<SPSPaymentType> GetAll();

        SPSPaymentType Get(string key);
    }

    /// <summary>
    /// The repository of <see cref="ReceivableElectronicPayment"/> records (ARElectronicPaymentRepository).
    /// </summary>
    public interface IReceivableElectronicPaymentRepository : IRepository<ReceivableElectronicPayment, string>
    {
        void OpenSession(string dataFolder, int fileNum);

        IEnumerable<ReceivableElectronicPayment> GetAllLinkedGTKey(string key, int take);

        IEnumerable<ReceivableElectronicPayment> GetAllUnlinkedGTKey(string key, int take);
    }

    /// <summary>
    /// The repository of <see cref="PJMasterSettings"/> records (PJMasterSettingsRepository).
    /// </summary>
    public interface IPJMasterSettingsRepository : IRepository<PJMasterSettings, short>
    {
        void OpenSession(string dataFolder, int fileNum);
    }

    /// <summary>
    /// The repository of <see cref="PREmpAllocatedHours"/> records (PREmpAllocatedHoursRepository).
    /// </summary>
    public interface IPREmpAllocatedHoursRepository : IRepository<PREmpAllocatedHours, PREmpAllocatedHoursKey>
    {
        void OpenSession(string dataFolder, int fileNum);

        IEnumerable<PREmpAllocatedHours> GetAllAllocatedHours();

        IEnumerable<PREmpAllocatedHours> GetAllocatedHours(string employee, int year);

        bool Create(PREmpAllocatedHours entity);

        bool Delete(PREmpAllocatedHoursKey key);

        bool Update(PREmpAllocatedHours entity);
    }

    /// <summary>
    /// The repository of <see cref="PREmpDependents"/> records (PREmpDependentsRepository).
    /// </summary>
    public interface IPREmpDependentsRepository : IRepository<PREmpDependents, PREmpDependentsKey>
    {
        void OpenSession(string dataFolder, int fileNum);

        IEnumerable<PREmpDependents> GetEmployeeDependents(string employeeId);

        bool Create(PREmpDependents entity);

        bool Delete(PREmpDependentsKey key);

        bool Update(PREmpDependents entity);

        ushort GetNameLength();
    }

    /// <summary>
    /// The repository of <see cref="ABCompany"/> records (ABCompanyRepository).
    /// </summary>
    public interface IABCompanyRepository : IRepository<ABCompany, string>
    {
        void OpenSession(string dataFolder, int fileNum);

        void Upsert(ABCompany entity);
    }

    /// <summary>
    /// The repository of <see cref="ABContact"/> records (ABContactRepository).
    /// </summary>
    public interface IABContactRepository : IRepository<ABContact, string>
    {
        void OpenSession(string dataFolder, int fileNum);

        void Upsert(ABContact entity);
    }

    /// <summary>
    /// The repository of <see cref="ABGroupMember"/> records (ABGroupMemberRepository).
    /// </summary>
    public interface IABGroupMemberRepository : IRepository<ABGroupMember, ABGroupMemberKey>
    {
        void OpenSession(string dataFolder, int fileNum);

        IEnumerable<ABGroupMember> GetByContactID(Guid contactID);
    }

    /// <summary>
    /// The repository of <see cref="JobListFields"/> records (JobListFieldsRepository).
    /// </summary>
    public interface IJobListFieldsRepository : IRepository<JobListFields, string>
    {
        void OpenSession(string dataFolder, int fileNum);

        IEnumerable<JobListFields> GetAllOpenJobs();

        IEnumerable<JobListFields> GetAllOpenJobsGTJob(string job, int take);

        IEnumerable<JobListFields> GetAllClosedJobsGTJob(string job, int take);

        IEnumerable<JobListFields> GetAllJobsGTJob(string job, int take);
    }

    /// <summary>
    /// The repository of <see cref="MerchantAccount"/> records (MerchantAccountRepository).
    /// </summary>
    public interface IMerchantAccountRepository : IRepository<MerchantAccount, string>
    {
        void OpenSession(string dataFolder, int fileNum);

        IEnumerable<MerchantAccount> GetAll();

        IEnumerable<MerchantAccount> GetAllInBankAccountOrder();

        MerchantAccount GetByBankAccount(string bankAccount);
    }

    /// <summary>
    /// The repository of <see cref="ARCustomerFieldsForSPS"/> records (ARCustomerFieldsForSPSRepository).
    /// </summary>
    public interface IARCustomerFieldsForSPSRepository : IRepository<ARCustomerFieldsForSPS, string>
    {
        void OpenSession(string dataFolder, int fileNum);

        IEnumerable<ARCustomerFieldsForSPS> GetAllARCustomerDetail();
    }

    /// <summary>
    /// The repository of <see cref="ARDistribution"/> records (ARDistributionRepository).
    /// </summary>
    public interface IARDistributionRepository : IRepository<ARDistribution, ARDistributionKey>
    {
        void OpenSession(string dataFolder, int fileNum);

        IEnumerable<ARDistribution> GetAllDistributionsForInvoice(ARStatusKey invoiceKey);

        IList<string> GetItemAlphaList(string fieldName);
    }

    /// <summary>
    /// The repository of <see cref="ARMProcessingSettings"/> records (ARMProcessingSettingsRepository).
    /// </summary>
    public interface IARMProcessingSettingsRepository : IRepository<ARMProcessingSettings, short>
    {
        void OpenSession(string dataFolder, int fileNum);

        string IncrementAndReturnLastBatch();
    }

    /// <summary>
    /// The repository of <see cref="ARMSettings"/> records (ARMSettingsRepository).
    /// </summary>
    public interface IARMSettingsRepository : IRepository<ARMSettings, short>
    {
        void OpenSession(string dataFolder, int fileNum);

        ARMSettings GetSettings();
    }

    /// <summary>
    /// The repository of <see cref="ARStatus"/> records (ARStatusRepository).
    /// </summary>
    public interface IARStatusRepository : IRepository<ARStatus, ARStatusKey>
    {
        void OpenSession(string dataFolder, int fileNum);

        IEnumerable<ARStatus> GetAllOpenInvoicesForCustomer(string customer);
    }

    /// <summary>
    /// The repository of <see cref="ARTGeneralSettings"/> records (ARTGeneralSettingsRepository).
    /// </summary>
    public interface IARTGeneralSettingsRepository : IRepository<ARTGeneralSettings, short>
    {
        void OpenSession(string dataFolder, int fileNum);

        uint IncrementAndReturnLastRun();
    }
}
