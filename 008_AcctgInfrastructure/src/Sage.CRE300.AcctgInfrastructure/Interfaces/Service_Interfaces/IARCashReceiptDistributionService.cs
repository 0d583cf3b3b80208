/*
 * Declares building a cash receipt's distribution; dist is passed by ref, so the caller's instance
 * can be replaced.
 */
using Sage.CRE300.AccountingCore.Entities;

namespace Sage.CRE300.AcctgInfrastructure.Interfaces.Service_Interfaces
{
    public interface IARCashReceiptDistributionService
    {
        ARDistribution CreateDistributionForCashReceipt(ARDepositItem depositItem, ARActivity activity, ref ARDistribution dist, double appliedAmt, string customerGLPrefix);
    }
}
