using System;
using System.Collections.Generic;
using Sage.CRE300.AcctgInfrastructure.Interfaces.Service_Interfaces;
using Sage.CRE300.AccountingCore.Entities;
using Sage.CRE300.AccountingCore.Interfaces;

namespace Sage.CRE300.AcctgInfrastructure.Services
{
    /// <summary>
    /// Employee List Service/
    /// </summary>
    public class PREmployeeService : IPREmployeeService
    {
        #region Private Fields
        /// <summary>
        /// PR Employee Repository
        /// </summary>
        private IPREmployeeRepository _prmEmployeeRepository;
        #endregion Private Fields
        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="prmEmployeeRepository">the employee Repositiory</param>
        /// <exception cref="ArgumentNullException">Thrown when the repository instance provided is null.</exception>
        public PREmployeeService(IPREmployeeRepository prmEmployeeRepository)
        {
            if (prmEmployeeRepository == null)
            {
                throw new ArgumentNullException("prmEmployeeRepository");
            }

            this._prmEmployeeRepository = prmEmployeeRepository;
        }
        #endregion Constructors

        #region Public Methods
        /// <summary>
        /// Gets all employees.
        /// </summary>
        /// <returns>All employees</returns>
        /// <param name="defaultSettings">The current payroll settings.</param>
        /// <param name="selectedYear">The current tax year.</param>
        /// <param name="includeTerminated">true to include terminated employees.</param>
        public IEnumerable<PREmployee> GetAllEmployees(PRMasterSettings defaultSettings, int selectedYear, bool includeTerminated)
        {
            IEnumerable<PREmployee> employees = this._prmEmployeeRepository.GetEmployees(defaultSettings, selectedYear, includeTerminated);

            return employees;
        }

        /// <summary>
        /// Gets an employee.
        /// </summary>
        /// <param name="defaultSettings">The current payroll settings.</param>
        /// <param name="employeeID">the current employee</param>
        /// <returns> An employee</returns>
        public IEnumerable<PREmployee> GetEmployee(PRMasterSettings defaultSettings, string employeeID)
        {
            return this._prmEmployeeRepository.GetEmployee(defaultSettings, employeeID);
        }

        /// <summary>
        /// Gets a list of employee ACA Coverage Codes.
        /// </summary>
        /// <returns>The list of employee ACA Coverage Codes.</returns>
        public List<string> GetEmployeeACACoverageCodes()
        {
            return this._prmEmployeeRepository.GetEmployeeACACoverageCodes();
        }

        /// <summary>
        /// Gets a list of employee ACA safe harbor codes.
        /// </summary>
        /// <returns>The list of ACA safe harbor codes.</returns>
        public List<string> GetEmployeeACASafeHarborCodes()
        {
            return this._prmEmployeeRepository.GetEmployeeACASafeHarborCodes();
        }
        #endregion Public Methods
    }
}
