namespace Sage.Business.CRE.ElectronicFundsTransfer
{
    /// <summary>
    /// The settings of a Canadian electronic funds transfer (CPA standard 005) file.
    /// </summary>
    [System.CLSCompliant(false)]
    public interface ICanadianEFTSettings
    {
        /// <summary>
        /// Reads the settings from where the application keeps them.
        /// </summary>
        bool Load();

        string CompanyName { get; set; }

        string OriginatorsID { get; set; }

        uint DestinationDataCentre { get; set; }

        ushort ReturnsInstitutionID { get; set; }

        uint ReturnsBranchRoutingNumber { get; set; }

        string ReturnsAccountNumber { get; set; }

        ushort SettlementInstitutionID { get; set; }

        uint SettlementBranchRoutingNumber { get; set; }

        string SettlementAccountNumber { get; set; }

        bool IncludeOptionalHardReturn { get; set; }

        bool IncludeItemTrace { get; set; }

        ushort DefaultTransactionType { get; set; }
    }

    /// <summary>
    /// A Canadian EFT file writer as an application hands it out: the texts it shows and the settings it writes with.
    /// </summary>
    [System.CLSCompliant(false)]
    public interface ICanadianEFT
    {
        string ElectronicFilePathText { get; set; }

        string SettingsLocationText { get; set; }

        void SetEFTSettings(ICanadianEFTSettings settings);

        ICanadianEFTSettings Settings { get; }
    }

    /// <summary>
    /// The Canadian EFT object of the applications.
    /// </summary>
    [System.CLSCompliant(false)]
    public class CanadianEFT : ICanadianEFT
    {
        public string ElectronicFilePathText { get; set; }

        public string SettingsLocationText { get; set; }

        public ICanadianEFTSettings Settings { get; private set; }

        public void SetEFTSettings(ICanadianEFTSettings settings)
        {
            Settings = settings;
        }
    }
}
