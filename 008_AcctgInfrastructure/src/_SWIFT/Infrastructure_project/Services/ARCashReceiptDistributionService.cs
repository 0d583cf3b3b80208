using System;
using Sage.CRE300.AcctgInfrastructure.Interfaces.Service_Interfaces;
using Sage.CRE300.AccountingCore;
using Sage.CRE300.AccountingCore.Entities;
using Sage.CRE300.AccountingCore.Interfaces;
using Sage.Business.CRE;

namespace Sage.CRE300.AcctgInfrastructure.Services
{
    public class ARCashReceiptDistributionService : IARCashReceiptDistributionService
    {
        // used to add the distribution record
        private readonly IARDistributionRepository _arDistributionRepository;
        
        private readonly ICompanyInfo _companyInfo;

        //new additions from the AR-AP Subledger Interface
        private readonly ICMBankAccountService _cmBankAccountService;
        private readonly IARGLAccountService _arGLAccountService;

        public ARCashReceiptDistributionService(IARDistributionRepository arDistributionRepository,
            ICompanyInfo companyInfo,
            ICMBankAccountService cmBankAccountService,
            IARGLAccountService arGLAccountService)
        {
            if (cmBankAccountService == null)
                throw new ArgumentNullException("cmBankAccountService");
            if (arGLAccountService == null)
                throw new ArgumentNullException("arGLAccountService");

            _arDistributionRepository = arDistributionRepository;
            _companyInfo = companyInfo;
            _cmBankAccountService = cmBankAccountService;
            _arGLAccountService = arGLAccountService;
        }

        /// <summary>
        /// This is seperate because Cash receipts distributionss have different rules than other A/R Distributions.
        /// </summary>
        /// <param name="depositItem"></param>
        /// <param name="activity"></param>
        /// <returns>Created distribution, if any.  Returns null by default if CreateCashReceiptDistribution determines the payment amount is zero.</returns>
        public ARDistribution CreateDistributionForCashReceipt(ARDepositItem depositItem, ARActivity activity, ref ARDistribution dist, double appliedAmt, string customerGLPrefix)
        {
            if (appliedAmt == 0)
                return null;

            dist.ActvtySeq = activity.ActvtySeq;
            dist.Amount = -appliedAmt;
            dist.Retainage = 0;
            dist.RetainageAccount = string.Empty;
            dist.Taxable = 0;
            dist.TaxRetainageAccount = string.Empty;
            dist.Units = 0;
            dist.AccountingDate = depositItem.DepositDate;

            string cashGLAccount = string.Empty;
            string creditReceivablesAccount = string.Empty;
            string creditCashAccount = string.Empty;

            //Determine the G/L accounts to be used ( ICM-AR-AP if interface is on, G/L prefix if off).
            if(_arGLAccountService.ARToGLInterfaceActive())
            {
                cashGLAccount = _cmBankAccountService.GetARGLAccountByARBank(depositItem.BankAccount);
                _arGLAccountService.GetGLAccounts(customerGLPrefix, ref creditReceivablesAccount, ref creditCashAccount);
            }
            else
            {
                dist.CreditAccountAccrual = string.Empty;
                dist.DebitAccountAccrual = string.Empty;

                dist.CreditAccountCash = string.Empty;
                dist.DebitAccountCash = string.Empty;
            }


            if (dist.AmountType == (short)Constants.ARDistributionAmountType.CustomerSide)
            {
                dist.Customer = activity.Customer;
                dist.StatusType = activity.StatusType;
                dist.StatusDate = activity.StatusDate;
                dist.StatusSeq = activity.StatusSeq;
                dist.DistSeq = Convert.ToUInt16(1);

                if (AccountingMethod != AccountingMethodEnum.CashOnly)
                {
                    dist.CreditAccountAccrual = creditReceivablesAccount;
                    dist.DebitAccountAccrual = cashGLAccount;
                }
                if (AccountingMethod != AccountingMethodEnum.Accrual)
                {
                    dist.CreditAccountCash = creditCashAccount;
                    dist.DebitAccountCash = cashGLAccount;
                }
            }
            else
            {
                //other source distribution type -> it is assumed that dist argument's GL accounts are already
                //good and filled in.
                if (AccountingMethod != AccountingMethodEnum.CashOnly)
                {
                    dist.CreditAccountAccrual = dist.DebitAccountAccrual;
                    dist.DebitAccountAccrual = cashGLAccount;
                }
                if (AccountingMethod != AccountingMethodEnum.Accrual)
                {
                    dist.CreditAccountCash = dist.DebitAccountCash;
                    //special rule: if the other distributions are used for this cash receipt, the 
                    // cash receivable accounts might not be on the distribution for those because
                    // that was not part of those requirements.  In that case, we need to set the
                    // distribution credit account to the customer receviables account.
                    if (String.IsNullOrEmpty(dist.CreditAccountCash))
                        dist.CreditAccountCash = creditCashAccount;

                    dist.DebitAccountCash = cashGLAccount;
                }
            }
            
            _arDistributionRepository.Add(dist);
            return dist;
        }

        private AccountingMethodEnum AccountingMethod
        {
            get { return _companyInfo.AccountingMethod; }
        }
    }
}
