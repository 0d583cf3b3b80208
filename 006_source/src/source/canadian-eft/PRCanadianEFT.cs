/*
 * Reads Canadian EFT settings for payroll and hands them to a COM-callable EFT object.
 * PRCanadianEFTSettings.Load opens the payroll master data file through _Init, copies the company
 * name and the stored EFT settings into its properties, and then closes the file again.
 * PRCanadianEFT.GetCanadianEFTPtr creates a CanadianEFT, sets payroll-specific wording on it and
 * attaches a new settings instance.
 */
using System;
using System.Runtime.InteropServices;
using Sage.Business.CRE.ElectronicFundsTransfer;
using Sage.ELNETIA.Payroll.Public;
using Sage.CRE300.Accounting;

namespace Sage.Business.CRE.Payroll
{
	/// <summary>
	/// Canadian EFT settings loaded from the payroll master file.
	/// </summary>
    [CLSCompliant(false)]
    public class PRCanadianEFTSettings: ICanadianEFTSettings
    {
        /// <summary>
        /// Fixed value copied into DefaultTransactionType on every successful Load, whatever the
        /// stored settings hold.
        /// </summary>
        private const ushort _defaultTransactionType = 200;

		#region Constructor

		public PRCanadianEFTSettings()
		{
		}

		#endregion

		#region private members
		private Sage.Data.CRE.FileOpenerUtility _fileOpener = new Sage.Data.CRE.FileOpenerUtility();
        private PRMasterRepository _prMasterRepository;
		private short _prmFileNum;
		/// <summary>
		/// Creates the repository, opens the master "prm" data file and binds the repository
		/// session to the current company's data folder. Any exception is swallowed and reported as
		/// false, so Load stops before any property is set.
		/// </summary>
		private bool _Init()
		{
			try
			{
                _prMasterRepository = new PRMasterRepository();
                _prmFileNum = _fileOpener.OpenDataFile("master", "prm");
                _prMasterRepository.OpenSession(Sage.Data.CRE.CRESessionFactory.GetCRESession().CompanyDataFolder, _prmFileNum);
            }
			catch(Exception)
			{
				return false;
			}
			return true;
		}

		#endregion

        /// <summary>
        /// On failure, returns false and leaves every property at its previous value. On success,
        /// it fills the properties from company info and the repository's EFT settings and returns
        /// true.
        /// </summary>
        public bool Load()
        {
            if (!_Init())
                return false;
            ICompanyInfo companyInfo = new CompanyInfoServices().GetCompanyInfo(); 
            CompanyName = companyInfo.CompanyName;
            Sage.CRE300.Accounting.Domain.IPREFTSettings preftSettings = _prMasterRepository.GetPREFTSettings();
            OriginatorsID = preftSettings.OriginatorsID;
            DestinationDataCentre = preftSettings.DestinationDataCentre;

            ReturnsInstitutionID = preftSettings.ReturnsInstitutionID;
            ReturnsBranchRoutingNumber = preftSettings.ReturnsBranchRoutingNumber;
            ReturnsAccountNumber = preftSettings.ReturnsAccountNumber;

            SettlementInstitutionID = preftSettings.SettlementInstitutionID;
            SettlementBranchRoutingNumber = preftSettings.SettlementBranchRoutingNumber;
            SettlementAccountNumber = preftSettings.SettlementAccountNumber;
            SettlementAccountNumber = preftSettings.SettlementAccountNumber;
            IncludeOptionalHardReturn = preftSettings.IncludeOptionalHardReturn;
            IncludeItemTrace = preftSettings.IncludeItemTrace;

            DefaultTransactionType = _defaultTransactionType;

            // Releases the file handle opened in _Init, so each successful Load opens and closes
            // the master file once.
            _fileOpener.CloseDataFile(_prmFileNum);
            return true;
        }

        #region Properties

        public string CompanyName { get; set; }
        public string OriginatorsID { get; set; }

        public uint DestinationDataCentre { get; set; }

        public ushort ReturnsInstitutionID { get; set; }

        public uint ReturnsBranchRoutingNumber { get; set; }

        public string ReturnsAccountNumber { get; set; }

        public ushort SettlementInstitutionID { get; set; }
        public uint SettlementBranchRoutingNumber { get; set; }

        public string SettlementAccountNumber { get; set; }

        public bool IncludeOptionalHardReturn { get; set; }

        public bool IncludeItemTrace { get; set; }

        public ushort DefaultTransactionType { get; set; }

        #endregion
    }
    /// <summary>
    /// COM-visible provider of the Canadian EFT object for payroll.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), CLSCompliant(false), ComVisible(true), ProgId("PRCanadianEFT")]
	[GuidAttribute("CB267A68-D893-41F6-A2E3-33FE86CCA3A1")]
    public class PRCanadianEFT : IPRCanadianEFT
    {
        private const string electronicFilePathText = "direct deposit";
        private const string settingsLocationText = "Direct Deposit Options window";

		/// <summary>
		/// Builds a new EFT object with payroll wording for its file path and settings location
		/// text. The settings instance is attached without calling Load here.
		/// </summary>
		public ICanadianEFT GetCanadianEFTPtr()
		{
			ICanadianEFT t = new CanadianEFT();
            PRCanadianEFTSettings settings = new PRCanadianEFTSettings();
			
			t.ElectronicFilePathText = electronicFilePathText;
			t.SettingsLocationText = settingsLocationText;
			t.SetEFTSettings(settings);

			return t;
		}
	}
}
