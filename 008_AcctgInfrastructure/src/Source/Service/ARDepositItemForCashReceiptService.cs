using Sage.CRE300.AccountingCore.Entities;
using Sage.CRE300.AccountingCore.Interfaces;
using Sage.CRE300.AcctgInfrastructure.Repositories;

namespace Sage.CRE300.AcctgInfrastructure.Services
{
    /// <summary>
    /// Class provides methods for creating an ARDepositItem to be used for a cash receipt.
    /// </summary>
    internal class ARDepositItemForCashReceiptService
    {
        private readonly IARDepositItemRepository _arDepositItemRepository;

        public ARDepositItemForCashReceiptService(IARDepositItemRepository arDepositItemRepository)
        {
            _arDepositItemRepository = arDepositItemRepository;
        }

        /// <summary>
        /// Creates a cash receipt deposit item for the given deposit.
        /// </summary>
        public void CreateDepositItemForCashReceipt(ARDepositItem depositItem, string depositId)
        {
            depositItem.DepositId = depositId;
            depositItem.DepositItem = 1;
            depositItem.MiscellaneousCashReceipt = false;
            depositItem.NSFBankChargeAmount = 0.0;
            _arDepositItemRepository.Add(depositItem);
        }
    }
}
