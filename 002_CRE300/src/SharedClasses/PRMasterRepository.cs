using System;
using Sage.Data.CRE.Transactional;
using Sage.CRE300.Accounting.Domain;

namespace Sage.CRE300.Accounting
{
    /// <summary>
    /// Interface used for creating an Payroll Repository
    /// </summary>
    [System.CLSCompliant(false)]
    public interface IPRMasterRepository
    {
        //******** PR EFT ******

        IPREFTSettings GetPREFTSettings();

    }
}
