/*
 * Declares an internal AP invoice repository. It returns its DataFolder and manages lien waiver
 * quick receive records for a vendor and invoice: it lists them, and it can Initialize, Add,
 * Update or Remove one, with Update returning an int.
 */
using System.Collections.Generic;
using Sage.ELNETIA.CRESTO.Interfaces;
using Sage.CRE300.Accounting.DAL;
using Sage.CRE300.Accounting.DAL.HelperEntitites;
using Sage.CRE300.Accounting.Tools;
using Sage.CRE300.Accounting.Domain;
using Sage.Data.CRE.Marshal;
using Sage.Data.CRE.Transactional;

namespace Sage.CRE300.Accounting
{
    /// <summary>
    /// Interface used for creating an AP Invoice Repository
    /// </summary>
    internal interface IAPInvoiceRepository
    {
        DataFolder GetDataFolder();

        IEnumerable<LienWaiverQuickReceive> GetQuickReceiveLienWaiversByVendorInvoice(string vendor, string invoice);

        void Initialize(LienWaiverQuickReceive lwqr);

        void Remove(LienWaiverQuickReceive lwqr);

        int Update(LienWaiverQuickReceive lwqr);

        void Add(LienWaiverQuickReceive lwqr);

    }
}
