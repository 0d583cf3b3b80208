using System;
using System.Data;
using Sage.CRE300.AccountingCore;
using Sage.CRE300.AccountingCore.Entities;
using Sage.CRE300.AccountingCore.Interfaces;

namespace Sage.CRE300.AcctgInfrastructure.Services
{
    internal class ARActivityForCashReceiptService
    {
        private const string NOT_USED_DESCRIPTION = "Not Used";//Alias for AdjustmentType.
        private readonly IARActivityRepository _arActivityRepository;

        #region Constructor
        /// <summary>
        /// Constructor that injects all dependent repositories
        /// </summary>
        /// <param name="arActivityRepository"></param>
        public ARActivityForCashReceiptService(IARActivityRepository arActivityRepository)
        {
            _arActivityRepository = arActivityRepository;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Creates the activity for an invoice or customer cash receipt.
        /// </summary>
        /// <param name="cashReceiptStatusEntity">The ARStatus for the invoice/cash receipt generated. The parameter is passed by value.</param>
        /// <param name="cashReceiptDepositItemEntity">The ARDepositItem for the invoice/cash receipt generated. The parameter is passed by value.</param>
        /// <param name="activityAmt">The amount being applied for the cash receipt. The parameter is passed by value.</param>
        public ARActivity CreateActivityForCashReceipt(ARStatus cashReceiptStatusEntity, ARDepositItem cashReceiptDepositItemEntity, double activityAmt)
        {
            var activity = new ARActivity();

            //From Status
            activity.Customer = cashReceiptStatusEntity.Customer;
            activity.StatusType = cashReceiptStatusEntity.StatusType;
            activity.StatusDate = cashReceiptStatusEntity.StatusDate;
            activity.StatusSeq = cashReceiptStatusEntity.StatusSeq;

            //From 1st activity for this Status
            var activityKey = new ARActivityKey
                {
                    Customer = cashReceiptStatusEntity.Customer,
                    StatusType = cashReceiptStatusEntity.StatusType,
                    StatusDate = cashReceiptStatusEntity.StatusDate,
                    StatusSeq = cashReceiptStatusEntity.StatusSeq,
                    ActvtySeq = 1
                };

            ARActivity inv1stActivity = _arActivityRepository.Get(activityKey);
            if (inv1stActivity != null)
            {
                activity.ActvtySeq = cashReceiptStatusEntity.LastActvtySeq; 
                activity.CashReceiptType = (short)ARDefs.ARCrTypes.Invoice;

                activity.Invoice = inv1stActivity.Invoice;
                activity.Draw = inv1stActivity.Draw;
                activity.InvoiceDate = inv1stActivity.InvoiceDate;
                activity.DueDate = inv1stActivity.DueDate;
                activity.DiscountDate = inv1stActivity.DiscountDate;
                activity.Contract = inv1stActivity.Contract;
                activity.ContractItem = inv1stActivity.ContractItem;
                activity.Job = inv1stActivity.Job;
                activity.Extra = inv1stActivity.Extra;
                activity.CostCode = inv1stActivity.CostCode;
            }
            else
            {
                activity.ActvtySeq = 0;
                activity.CashReceiptType = (short)ARDefs.ARCrTypes.CustomerCredit;
            }

            //Deposit Item
            activity.ActivityDate = cashReceiptDepositItemEntity.DepositDate;
            activity.BankAccount = cashReceiptDepositItemEntity.BankAccount;
            activity.DepositDate = cashReceiptDepositItemEntity.DepositDate;
            activity.DepositId = cashReceiptDepositItemEntity.DepositId;
            activity.DepositItem = cashReceiptDepositItemEntity.DepositItem;
            activity.CashReceipt = cashReceiptDepositItemEntity.CashReceiptId;
            if (string.IsNullOrEmpty(activity.Reference))
                activity.Reference = cashReceiptDepositItemEntity.Reference;

            if (string.IsNullOrEmpty(activity.Description))
                activity.Description = cashReceiptDepositItemEntity.Description;
            

            activity.AdjustmentType = NOT_USED_DESCRIPTION;
            activity.TypeAdjusted = (short)ARDefs.ARAdjTypes.Manual1;
            activity.ActivityType = (short)ARDefs.ARActivityType.MiscReceipt;
            activity.ActivityStatus = (short)ARDefs.ARActivityStatus.Normal;

            //CStatus Table can have DueDate with Null.
            var keys = activity.DueDate;
            if (!keys.HasValue || keys.Value.Year < 1900)
            {
                if (cashReceiptDepositItemEntity.DepositDate.Year >= 1900)
                {
                    activity.DueDate = cashReceiptDepositItemEntity.DepositDate;
                }
                else
                {
                    //Older records may have an invalid DepositDate; use activity.ActivityDate.
                    activity.DueDate = activity.ActivityDate;
                }
            }

            activity.Amount = -activityAmt;

            bool iteratorControlFlag = false;
            while (!iteratorControlFlag)
            {
                activity.ActvtySeq += 1;

                try
                {
                     _arActivityRepository.Add(activity);
                    iteratorControlFlag = true; // control flag to ensure one activity is added.
                }
                catch (ConstraintException)
                {
                    //this happens if trying to insert an already existing record. Keys are CSCUST, TCSTYPE, DCSTAT, STATSE, AACTVT
                }
                catch (Exception) //Database was not correct,unable to create a new activity
                {
                    throw;
                }
            }
            return activity;
        }
        #endregion
    }
}
