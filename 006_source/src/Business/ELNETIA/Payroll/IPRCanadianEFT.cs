using System;
using System.Runtime.InteropServices;
using Sage.Business.CRE.ElectronicFundsTransfer;

namespace Sage.Business.CRE.Payroll
{
    /// <summary>
    /// Wraps the ICanadianEFT Interface so that it is available to COM clients like PRO
    /// </summary>
    [System.CLSCompliant( false )]
    [ComVisible( true ),
    InterfaceType( ComInterfaceType.InterfaceIsDual ),
    Guid( "86D6F39A-B4A2-451E-80BF-70D00EA1BC7B" ),
    AutomationProxy( true )]
    public interface IPRCanadianEFT
    {
        /// <summary>
        /// Returns a reference to the ICanadianEFT that this object wraps
        /// </summary>
        /// <returns></returns>
        Sage.Business.CRE.ElectronicFundsTransfer.ICanadianEFT GetCanadianEFTPtr();
    }
}
