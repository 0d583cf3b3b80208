using System;
using System.Data;
using Sage.CRE300.AccountingCore.Entities;
using Sage.CRE300.AccountingCore.Interfaces;

namespace Sage.CRE300.AcctgInfrastructure.Services
{
    internal class ARDepositForCashReceiptService
    {
        #region Private Variables
        private readonly IARDepositRepository _arDepositRepository;
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor that injects all dependent repositories
        /// </summary>
        /// <param name="arDepositRepository"></param>
        public ARDepositForCashReceiptService(IARDepositRepository arDepositRepository)
        {
            _arDepositRepository = arDepositRepository;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Creates the deposit for a cash receipt.
        /// </summary>
        /// <returns>The new $depositID.  (Which can also be used as dep.item depositID for an invoice payment).</returns>
        /// <param name="deposit">The deposit.</param>
        public string CreateDepositForCashReceipt(ARDeposit deposit)
        {
            deposit.NumberOfItems = 1; //Defaulting to 1 since we allow only one invoice at a time. 
            deposit.ItemsEntered = 1; //Defaulting to 1 since we allow only one invoice at a time.  
            deposit.AmountEntered = deposit.Amount; //This will equal the invoice payment amount.
            deposit.PostStatus = ARDeposit.PostedStatus.PendingPost;
            bool iteratorControlFlag = false;
            var depositIDGenerator = new ARDepositIDGenerator();
            do
            {
                deposit.DepositId = depositIDGenerator.GenerateNextID();
                //keep generating new deposit ids until we find one that doesn't conflict with existing ones
                try
                {
                    _arDepositRepository.Add(deposit);
                    iteratorControlFlag = true;
                }
                catch (ConstraintException)
                {
                    //this happens if trying to insert an already existing record.
                    //will repeat until Id is not used.
                }
                catch (Exception) //Database was not correct,unable to create a new deposit
                {
                    throw;
                }
            } while (!iteratorControlFlag);

            return deposit.DepositId;
        }
        #endregion //end methods
    }
}
