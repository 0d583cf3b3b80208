/*
 * Declares vendor setup operations. Each initializer and the lookup return their vendor through an
 * out parameter, and creation also takes the task security service.
 */
using System;
using Sage.CRE300.AccountingCore.Entities;

namespace Sage.CRE300.AcctgInfrastructure.Interfaces.Service_Interfaces
{
    public interface IAPVendorService
    {
        void InitializeVendorFromAB(Guid abCompanyGuid, out APVendor emptyVendor);
        void InitializeVendor(out APVendor emptyVendor);
        void CreateVendor(APVendor vendorToCreate, ITaskSecurityService securityService);
        void LookupVendor(string vendorID, out APVendor outVendor);
    }
}
