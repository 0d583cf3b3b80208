/*
 * Declares job cost data access: job cost controls, EnableRLS and DisableRLS, job detail and
 * compliance, and commitments with their insurance and combo lists. It also covers secondary
 * vendors, certified reports, lien waivers and job misc records, each with Initialize, Add, Update
 * and Remove, where Update returns an int. These shared names are overloads, so the compiler picks
 * one by the argument's static type. Queries return IEnumerable sequences, single lookups return
 * one item, and existence checks return a bool.
 */
using System;
using Sage.BCM.DataTypes; //For AssemblyLocation type
using Sage.BCM.Security.SecurityManager;
using Sage.Data.CRE.Marshal;
using Sage.Data.CRE.Transactional;
using Sage.ELNETIA.CRESTO.Interfaces; //for STOSession
using Wrapper = Sage.ELNETIA.CRESTO.Wrapper;
using Sage.CRE300.Accounting.STOWrapper; // for the helper
using Sage.Data.CRE.Interfaces;
using Sage.CRE300.Accounting.DAL;
using Sage.CRE300.Accounting.Tools;
using Sage.CRE300.Accounting.DAL.HelperEntitites;
using Sage.CRE300.Accounting.Domain;
using Utils = Sage.CRE300.Accounting.Tools.Utils;
using System.Collections.Generic;

namespace Sage.CRE300.Accounting
{
    /// <summary>
    /// Interface used for creating an Job Cost Repository
    /// </summary>
    [System.CLSCompliant(false)]
    public interface IJCMasterRepository
    {
        /// <summary>
        /// Returns the DataFolder this repository works against; the AP invoice and payroll
        /// repositories declare the same method.
        /// </summary>
        DataFolder GetDataFolder();

        //******** JC CONTROL ******

        IJCCostControls GetJobCostControls();

        bool GetJCProhibClosedJob();

        /// <summary>
        /// EnableRLS and DisableRLS take an untyped ArrayList of file and authorization numbers, as
        /// the payroll repository's pair does, so the element layout is set by the implementation.
        /// </summary>
        void EnableRLS(System.Collections.ArrayList listOfFileAndAuthNumbers);

        void DisableRLS(System.Collections.ArrayList listOfFileAndAuthNumbers);

        //******** JOB DETAIL ******

        int GetClosedJobCount();

        System.Collections.Generic.IEnumerable<IJobComboItem> GetAllJobComboItems();

        IJobComboItem GetJobComboItemByJob(string job);

        IJobDetail GetJobDetail(string job);

        IJobCompliance GetJobCompliance(string job);

        bool JobIsInProgress(string job);

        /// <summary>
        /// Returns a System.DayOfWeek, so the result is one of Sunday through Saturday.
        /// </summary>
        DayOfWeek GetDayOfWeekEndForCertifiedReports(string job);

        /// <summary>
        /// Remove and Update with an IJobCompliance resolve by static type; a variable typed as
        /// another entity reaches that entity's overload instead.
        /// </summary>
        void Remove(IJobCompliance comp);

        int Update(IJobCompliance
            comp);

        //******** COMMITMENT DETAIL ******

        ICommitment GetCommitmentDetail(string commitment);

        //******** Commitment Insurance ********

        ICommitmentInsuranceFlat GetCommitmentInsuranceByCommitment(string commitment);

        /// <summary>
        /// Returns the concrete Domain.CommitmentInsuranceMgr for a job, whereas the
        /// single-commitment lookup above returns the flat interface.
        /// </summary>
        Domain.CommitmentInsuranceMgr GetCommitmentInsuranceForJob(string job);

        int Update(
            ICommitmentInsuranceFlat cif);

        //******** Commitment Combo List ********

        System.Collections.Generic.IEnumerable<ICommitmentComboItem> GetAllCommitmentComboItemsForVendor(string vendor);

        /// <summary>
        /// Commitment combo items can be listed by vendor, by job and vendor, or by job alone, or
        /// fetched singly by commitment.
        /// </summary>
        System.Collections.Generic.IEnumerable<ICommitmentComboItem> GetAllCommitmentComboItemsForJobAndVendor(
            string job, string vendor);

        System.Collections.Generic.IEnumerable<ICommitmentComboItem> GetAllCommitmentComboItemsForJob(string job);

        ICommitmentComboItem GetCommitmentComboItemByCommitment(string commitment);

        /// <summary>
        /// The result is nullable, so callers must handle a commitment for which no date is
        /// returned.
        /// </summary>
        DateTime? GetLastCertifiedReportGenDate(string commitment);

        DateTime? GetCommitmentStart(string commitment);

        string GetPrimaryVendor(string commitment);

        bool CommitmentIsClosed(string commitment);

        int UpdateLastCertifiedReportGenDate(string commitment, DateTime newLastGenDate);

        IEnumerable<ICommitmentItemDetail> GetAllCommitmentItemDetailForCommitment(string commitment);

        string GetVendorOnCommitment(string commitment);

        // ***************  JC Secondary Vendor *********************************
        IEnumerable<JCSecondaryVendor> GetSecondaryVendors(string commitment);
        /// <summary>
        /// Secondary vendors are listed by commitment, job, primary vendor, or job and vendor, and
        /// fetched singly by a double ID, the same type as ICertifiedReport.SecondaryVendorId.
        /// </summary>
        IEnumerable<JCSecondaryVendor> GetSecondaryVendorsForJob(string job);
        IEnumerable<JCSecondaryVendor> GetSecondaryVendorsForPrimary(string vendor);
        IEnumerable<JCSecondaryVendor> GetSecondaryVendorsForJobAndVendor(string job, string vendor);
        JCSecondaryVendor GetSecondaryVendor(double secondaryVendorID);
        void Initialize(JCSecondaryVendor scdv);
        void Remove(JCSecondaryVendor scdv);
        int Update(JCSecondaryVendor scdv);
        void Add(JCSecondaryVendor scdv);

         //******** Certified Reports ********

        IEnumerable<string> GetJobsOnCommitment(string commitment);

        /// <summary>
        /// Certified report lists narrow by job, then by vendor with final or compliant flags; the
        /// primary vendor query takes no job.
        /// </summary>
        IEnumerable<ICertifiedReport> GetAllCertifiedReportsByJob(string job);

        IEnumerable<ICertifiedReport> GetAllCertifiedReportsByJobVendor(string job, string vendor);

        IEnumerable<ICertifiedReport> GetAllCertifiedReportsByJobVendorFinal(string job, string vendor, bool final);

        IEnumerable<ICertifiedReport> GetAllCertifiedReportsByJobCompliant(string job, bool compliant);

        IEnumerable<ICertifiedReport> GetAllCertifiedReportsByJobVendorCompliant(
                                        string job,
                                        string vendor,
                                        bool compliant);

        IEnumerable<ICertifiedReport> GetAllCertifiedReportsByPrimaryVendor(string vendor);

        void Initialize(ICertifiedReport cr);

        void Remove(ICertifiedReport cr);

        int Update(ICertifiedReport cr);

        void Add(ICertifiedReport cr);

        /// <summary>
        /// The check runs on commitment, primary vendor code, secondary vendor ID and job together.
        /// </summary>
        bool FinalCertifiedReportExists(string commitment, string primaryVendor, double secondaryVendor, string job);

        bool SecondaryVendorCertifiedReportExists(double secondaryVendorID);

        //******** Lien Waivers ********

        [System.CLSCompliant(false)]
        ILienWaiverCompliance GetLienWaiver(double lienWaiverID);

        /// <summary>
        /// Four lien waiver lists take includeVoided; GetLienWaiversByJobVendorVoided filters on
        /// the voided flag instead, and GetLienWaiversByVendor takes neither.
        /// </summary>
        IEnumerable<ILienWaiverCompliance> GetLienWaiversByJob(string job, bool includeVoided);

        IEnumerable<ILienWaiverCompliance> GetAllLienWaiversByJobVendor(string job, string vendor, bool includeVoided);

        IEnumerable<ILienWaiverCompliance> GetLienWaiversByJobVendorReceived(
                                        string job,
                                        string vendor,
                                        bool received,
                                        bool includeVoided);

        IEnumerable<ILienWaiverCompliance> GetLienWaiversByJobVendorVoided(string job, string vendor, bool voided);

        IEnumerable<ILienWaiverCompliance> GetLienWaiversByVendor(string vendor);

        IEnumerable<ILienWaiverCompliance> GetSecondaryLienWaivers(double lienWaiverId, bool includeVoided);

        /// <summary>
        /// isConditional and secondaryID are part of the check, so conditional and unconditional
        /// finals and each secondary vendor are checked separately.
        /// </summary>
        bool FinalLienWaiverExists(
                    string primaryVendor, 
                    string job,
                    string commitment,
                    bool isConditional,
                    double secondaryID);

        bool SecondaryVendorLienWaiverExists(double secondaryVendorID);

        /// <summary>
        /// The ref parameter lets the implementation assign a new instance to the caller's
        /// variable, as well as change the one passed in.
        /// </summary>
        [System.CLSCompliant(false)]
        int ReserveLienWaiverID(ref LienWaiverCompliance newLienWaiver);

        /// <summary>
        /// Update takes the ILienWaiverCompliance interface, while Initialize, Remove, Add and
        /// WriteLienWaiver take the concrete LienWaiverCompliance.
        /// </summary>
        [System.CLSCompliant(false)]
        int Update(ILienWaiverCompliance lienWaiver);

        void WriteLienWaiver(LienWaiverCompliance newLienWaiver);

        void Initialize(LienWaiverCompliance lw);

        void Remove(LienWaiverCompliance lw);

        void Add(LienWaiverCompliance lw);

        //******** Job Misc ********

        IEnumerable<IJobMisc> GetAllJobMiscByJob(string job);

        IEnumerable<IJobMisc> GetAllJobMiscByJobVendor(string job, string vendor);

        IEnumerable<IJobMisc> GetAllJobMiscByPrimaryVendor(string vendor);

        void Initialize(IJobMisc jm);

        void Remove(IJobMisc jm);

        int Update(IJobMisc jm);

        void Add(IJobMisc jm);
    }
}
