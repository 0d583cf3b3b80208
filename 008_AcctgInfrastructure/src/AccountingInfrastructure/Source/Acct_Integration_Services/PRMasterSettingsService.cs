using System;
using System.Collections.Generic;
using Sage.CRE300.AcctgInfrastructure.Interfaces.Service_Interfaces;
using Sage.CRE300.AccountingCore.Entities;
using Sage.CRE300.AccountingCore.Interfaces;

namespace Sage.CRE300.AcctgInfrastructure.Services
{
    /// <summary>
    /// Payroll Master Settings Service
    /// </summary>
    public class PRMasterSettingsService : IPRMasterSettingsService
    {
        #region Private Fields
        /// <summary>
        /// PR Master Settings Repository
        /// </summary>
        private IPRMasterSettingsRepository _prmSettingsRepository;
        #endregion Private Fields

        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        /// <exception cref="ArgumentNullException">Thrown when the repository instance provided is null.</exception>
        /// <param name="prmSettingsRepository">the Settings Repository</param>
        public PRMasterSettingsService(IPRMasterSettingsRepository prmSettingsRepository)
        {
            if (prmSettingsRepository == null)
            {
                throw new ArgumentNullException("prmSettingsRepository");
            }

            this._prmSettingsRepository = prmSettingsRepository;
        }

        #endregion Constructors

        #region Public Methods
        /// <summary>
        /// returns current year for PR
        /// </summary>
        /// <returns>Current year</returns>
        public DateTime? GetCurrentPRYear()
        {
            PRMasterSettings masterSettings = this._prmSettingsRepository.GetSettings();
            return masterSettings.CurrentYear;
        }

        /// <summary>
        /// returns ACA Coverage Code List
        /// </summary>
        /// <returns>ACA Coverage Code List</returns>
        public List<string> GetACACoverageCodeList()
        {
            return this._prmSettingsRepository.GetMasterACACoverageCodes();
        }

        /// <summary>
        /// returns ACA Safe Harbor Code List
        /// </summary>
        /// <returns>ACA Safe Harbor Code List</returns>
        public List<string> GetACASafeHarborCodeList()
        {
            return this._prmSettingsRepository.GetMasterACASafeHarborCodes();
        }

        /// <summary>
        /// returns ACA Status List
        /// </summary>
        /// <returns>ACA Status List</returns>
        public List<string> GetACAStatusList()
        {
            return this._prmSettingsRepository.GetMasterACAStatusList();
        }

        /// <summary>
        /// Returns the ACA Defaults.
        /// </summary>
        /// <returns>The ACA Defaults.</returns>
        public PRMasterSettings GetACADefaults()
        {
            return this._prmSettingsRepository.GetSettings();
        }

        #endregion Public Methods
    }
}
