/*
 * Looks up a contract's description by its number and returns an empty string when no record is
 * found. The typed repository is kept as the generic IRepository form for its Get method.
 */
using Sage.CRE300.AccountingCore.Entities;
using Sage.CRE300.AccountingCore.Interfaces;
using Sage.CRE300.AcctgInfrastructure.Interfaces.Service_Interfaces;

namespace Sage.CRE300.AcctgInfrastructure.Services
{
    public class CNContractDescriptionService : ICNContractDescriptionService
    {
        private readonly ICNContractDescriptionRepository _cnContractDescriptionRepository;
        private readonly IRepository<CNContractDescription, string> _baseCNContractDescriptionRepository;

        public CNContractDescriptionService(ICNContractDescriptionRepository cnContractDescriptionRepository)
        {
            _cnContractDescriptionRepository = cnContractDescriptionRepository;
            // The as-cast yields null if the repository does not implement
            // IRepository<CNContractDescription, string>; the later Get call then throws
            // NullReferenceException.
            _baseCNContractDescriptionRepository = _cnContractDescriptionRepository as IRepository<CNContractDescription, string>;
        }

        /// <summary>
        /// Method to retrieve the Contract record from the contract number provided.
        /// </summary>
        /// <param name="contract">Construction Contract  Number</param>
        /// <returns>Description of the Contract.</returns>
        public string GetContractDescriptionByContract(string contract)
        {
            var contractDescription = _baseCNContractDescriptionRepository.Get(contract);
            // An empty string rather than null for a missing contract.
            return contractDescription != null ? contractDescription.Description : string.Empty;
        }
    }
}
