using System;

namespace Sage.CRE300.Accounting.Domain
{
    /// <summary>
    /// Represents a flat Vendor Insurance data object containing properties that map directly to the fields of the table
    /// </summary>
    public interface IVendorInsuranceFlat
    {
        ///<summary>Tells you if you have workers compensation insurance.</summary>
        bool HasWorkersCompInsurance();
        ///<summary>Tells you if you have automobile insurance.</summary>
        bool HasAutomobileInsurance();
        ///<summary>Tells you if you have general liability insurance.</summary>
        bool HasGeneralLiabilityInsurance();
        ///<summary>Tells you if you have umbrella insurance.</summary>
        bool HasUmbrellaInsurance();
        ///<summary>Tells you if you have a miscellaneous 1 insurance.</summary>
        bool HasMisc1Insurance();
        ///<summary>Tells you if you have a miscellaneous 2 insurance.</summary>
        bool HasMisc2Insurance();

        #region Data Fields
        #region Properties
        /// <summary>
        /// Date/Time Stamp of when the record was stamped by the system
        /// </summary>
        DateTime DateTimeStamp { get; set; }

        /// <summary>
        /// used for cMyWorks logic to link attachments
        /// </summary>
        System.Collections.ArrayList Links { get; set; }
        /// <summary>
        /// Notes
        /// </summary>
        string Notes { get; set; }

        /// <summary>
        /// Vendor Code
        /// </summary>
        string Vendor { get; set; }

        /// <summary>
        /// 1.0 = Contractor; 2.0 = Supplier; 3.0 = Engineer; 4.0 = Other; 4.01 = Other Party 1; 4.02 = Other Party 2
        /// </summary>
        short Type { get; set; }

        /// <summary>
        /// Receives Lein Waiver option
        /// </summary>
        bool ReceivesLienWaiver { get; set; }

        #region Property - General Liability Insurance



        /// <summary>
        /// General Liability Proof Required option
        /// </summary>
        bool GenLiabInsProofReq { get; set; }

        /// <summary>
        /// General Liability Insurance Required per Job Commitment option
        /// </summary>
        bool GenLiabInsReqPerCommitment { get; set; }

        /// <summary>
        /// General Liability Insurance Company
        /// </summary>
        string GLInsCompany { get; set; }

        /// <summary>
        /// General Liability Policy Number
        /// </summary>
        string GLInsPolicyNumber { get; set; }

        /// <summary>
        /// General Liability Date Received
        /// </summary>
        DateTime? GenLiabInsReceivedDt { get; set; }

        /// <summary>
        /// General Liability Override option
        /// </summary>
        bool GenLiabInsOverride { get; set; }

        /// <summary>
        /// General Liability Effective Date
        /// </summary>
        DateTime? GLInsEffectiveDt { get; set; }

        /// <summary>
        /// General Liability Expiration Date
        /// </summary>
        DateTime? GLInsExpirationDt { get; set; }

        /// <summary>
        /// General Liability Policy Limit
        /// </summary>
        double GLInsLimit { get; set; }

        #endregion

        #region Property - Automobile Insurance Details

        /// <summary>
        /// Automobile Insurance Proof Required option
        /// </summary>
        bool AutoInsProofReq { get; set; }

        /// <summary>
        /// Automobile Insurance Required per Job Commitment option
        /// </summary>
        bool AutoInsRequirePerCommitment { get; set; }

        /// <summary>
        /// Automobile Insurance Insurance Company
        /// </summary>
        string AutoInsCompany { get; set; }

        /// <summary>
        /// Automobile Insurance Policy Number
        /// </summary>
        string AutoInsPolicyNum { get; set; }

        /// <summary>
        /// Automobile Insurance Date Received
        /// </summary>
        DateTime? AutoInsReceivedDt { get; set; }

        /// <summary>
        /// Automobile Insurance Override option
        /// </summary>
        bool AutoInsOverride { get; set; }

        /// <summary>
        /// Automobile Insurance Effective Date
        /// </summary>
        DateTime? AutoInsEffectDt { get; set; }

        /// <summary>
        /// Automobile Insurance Expiration Date
        /// </summary>
        DateTime? AutoInsExpirDt { get; set; }

        /// <summary>
        /// Automobile Insurance Policy Limit
        /// </summary>
        double AutoInsLimit { get; set; }

        #endregion

        #region Property - Worker's Compensation Insurance Details


        /// <summary>
        /// Worker's Comp Insurance Proof Required option
        /// </summary>
        bool WorkCompInsProofReq { get; set; }

        /// <summary>
        /// Worker's Comp Insurance Required per Job Commitment option
        /// </summary>
        bool WorkCompRequirePerCommitment { get; set; }

        /// <summary>
        /// Worker's Comp Insurance Insurance Company
        /// </summary>
        string WorkCompInsCmpany { get; set; }

        /// <summary>
        /// Worker's Comp Policy Number
        /// </summary>
        string WorkCompPolicyNum { get; set; }

        /// <summary>
        /// Worker's Comp Insurance Date Received
        /// </summary>
        DateTime? WorkCompInsReceivedDt { get; set; }

        /// <summary>
        /// Worker's Comp Insurance Override option
        /// </summary>
        bool WorkCompInsOverride { get; set; }

        /// <summary>
        /// Worker's Comp Insurance Effective Date
        /// </summary>
        DateTime? WorkCompEffectDt { get; set; }

        /// <summary>
        /// Worker's Comp Insurance Expiration Date
        /// </summary>
        DateTime? WorkCompExpirDt { get; set; }

        /// <summary>
        /// Worker's Comp Policy Limit
        /// </summary>
        double WorkCompInsLimit { get; set; }

        #endregion

        #region Property - Umbrella Insurance Details


        /// <summary>
        /// Umbrella Insurance Proof Required option
        /// </summary>
        bool UmbrellaInsProofReq { get; set; }

        /// <summary>
        /// Umbrella Insurance Required per Job Commitment option
        /// </summary>
        bool UmbRequirePerCommitment { get; set; }

        /// <summary>
        /// Umbrella Insurance Insurance Company
        /// </summary>
        string UmbrellaInsCompany { get; set; }

        /// <summary>
        /// Umbrella Insurance Policy Number
        /// </summary>
        string UmbInsPolicyNum { get; set; }

        /// <summary>
        /// Umbrella Insurance Date Received
        /// </summary>
        DateTime? UmbInsReceivedDt { get; set; }

        /// <summary>
        /// Umbrella Insurance Override option
        /// </summary>
        bool UmbrellaInsOverride { get; set; }

        /// <summary>
        /// Umbrella Insurance Effective Date
        /// </summary>
        DateTime? UmbInsEffectiveDt { get; set; }

        /// <summary>
        /// Umbrella Insurance Expiration Date
        /// </summary>
        DateTime? UmbInsExpirDt { get; set; }

        /// <summary>
        /// Umbrella Policy Limit
        /// </summary>
        double UmbrellaInsLimit { get; set; }

        #endregion

        #region Property - Other Insurance Details


        /// <summary>
        /// AB Company ID
        /// </summary>
        string ABCompanyID { get; set; }

        #endregion

        #region Property - Miscellaneous 1 Insurance Details


        /// <summary>
        /// Miscellaneous 1 Insurance Proof Required option
        /// </summary>
        bool Miscellanes1InsPrfReq { get; set; }

        /// <summary>
        /// Miscellaneous 1 Insurance Required per Job Commitment option
        /// </summary>
        bool Misclln1InsReqperCmp { get; set; }

        /// <summary>
        /// Miscellaneous 1 Insurance Insurance Company
        /// </summary>
        string Miscellaneous1InsCmpny { get; set; }

        /// <summary>
        /// Miscellaneous 1 Policy Number
        /// </summary>
        string Miscellns1InsPolcyNum { get; set; }

        /// <summary>
        /// Miscellaneous 1 Insurance Date Received
        /// </summary>
        DateTime? Miscellans1InsRecvdDt { get; set; }

        /// <summary>
        /// Miscellaneous 1 Insurance Override option
        /// </summary>
        bool Miscellaneous1InsOvrrd { get; set; }

        /// <summary>
        /// Miscellaneous 1 Insurance Effective Date
        /// </summary>
        DateTime? Miscellns1InsEffctvDt { get; set; }

        /// <summary>
        /// Miscellaneous 1 Insurance Expiration Date
        /// </summary>
        DateTime? Miscellanes1InsExprDt { get; set; }

        /// <summary>
        /// Miscellaneous 1 Policy Limit
        /// </summary>
        double Miscellaneous1InsLimit { get; set; }

        #endregion

        #region Property - Miscellaneous 2 Insurance Details


        /// <summary>
        /// Miscellaneous 2 Insurance Proof Required option
        /// </summary>
        bool Miscellanes2InsPrfReq { get; set; }

        /// <summary>
        /// Miscellaneous 2 Insurance Required per Job Commitment option
        /// </summary>
        bool Misclln2InsReqperCmp { get; set; }

        /// <summary>
        /// Miscellaneous 2 Insurance Insurance Company
        /// </summary>
        string Miscellaneous2InsCmpny { get; set; }

        /// <summary>
        /// Miscellaneous 2 Policy Number
        /// </summary>
        string Miscellns2InsPolcyNum { get; set; }

        /// <summary>
        /// Miscellaneous 2 Insurance Date Received
        /// </summary>
        DateTime? Miscellans2InsRecvdDt { get; set; }

        /// <summary>
        /// Miscellaneous 2 Insurance Override option
        /// </summary>
        bool Miscellaneous2InsOvrrd { get; set; }

        /// <summary>
        /// Miscellaneous 2 Insurance Effective Date
        /// </summary>
        DateTime? Miscellns2InsEffctvDt { get; set; }

        /// <summary>
        /// Miscellaneous 2 Insurance Expiration Date
        /// </summary>
        DateTime? Miscellanes2InsExprDt { get; set; }

        /// <summary>
        /// Miscellaneous 2 Policy Limit
        /// </summary>
        double Miscellaneous2InsLimit { get; set; }

        #endregion


        #endregion
        #endregion
    }
}
