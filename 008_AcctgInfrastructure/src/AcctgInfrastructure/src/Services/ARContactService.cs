using Sage.CRE300.AccountingCore.Entities;
using Sage.CRE300.AccountingCore.Interfaces;
using Sage.CRE300.AcctgInfrastructure.Interfaces.Service_Interfaces;

namespace Sage.CRE300.AcctgInfrastructure.Services
{
    public class ARContactService : IARContactService
    {
        private IARContactRepository _arContactRepository;

        /// <summary>
        /// Constructor of ARContactService.
        /// </summary>
        /// <param name="arContactRepository">Required: Instance of an ARContactRepository implementing the IARContactRepository interface</param>
        public ARContactService(IARContactRepository arContactRepository)
        {
            _arContactRepository = arContactRepository;
        }

        /// <summary>
        /// Wrapper method to return the full ARContact list.
        /// </summary>
        /// <returns>An IEnumerable of all ARContact records</returns>
        public System.Collections.Generic.IEnumerable<ARContact> GetAllARContacts()
        {
            return _arContactRepository.GetAllARContacts();
        }
    }
}
