using System;
using System.Collections.Generic;
using Sage.CRE300.AcctgInfrastructure.Interfaces.Service_Interfaces;
using Sage.CRE300.AccountingCore.Entities;
using Sage.CRE300.AccountingCore.Interfaces;

namespace Sage.CRE300.AcctgInfrastructure.Services
{
    /// <summary>
    /// Employee Dependent service
    /// </summary>
    public class PREmpDependentsService : IPREmpDependentsService
    {
        #region Private Fields
        /// <summary>
        /// Repository to employee Dependents 
        /// </summary>
        private IPREmpDependentsRepository _prmEmpDependentsRepository;
        #endregion Private Fields

        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="prmEmpDependentsRepository">the employeeDependeneds Repositiory</param>
        /// <exception cref="ArgumentNullException">Thrown when the repository instance provided is null.</exception>
        public PREmpDependentsService(IPREmpDependentsRepository prmEmpDependentsRepository)
        {
            if (prmEmpDependentsRepository == null)
            {
                throw new ArgumentNullException("prmEmpDependentsRepository");
            }

            this._prmEmpDependentsRepository = prmEmpDependentsRepository;
        }

        #endregion Constructors

        #region Public Methods

        /// <summary>
        /// Gets all dependents for an employee.
        /// </summary>
        /// <returns>Employee Dependents</returns>
        public IEnumerable<PREmpDependents> GetEmployeeDependents(string employeeId)
        {
            IEnumerable<PREmpDependents> dependents = this._prmEmpDependentsRepository.GetEmployeeDependents(employeeId);

            return dependents;
        }

        /// <summary>
        /// Create an Dependent entity
        /// </summary>
        /// <param name="entity">  Dependent entity to be created.</param>
        /// <returns>Returns TRUE, if operation is successful else returns FALSE.</returns>
        public bool Create(PREmpDependents entity)
        {
            return this._prmEmpDependentsRepository.Create(entity);
        }

        /// <summary>
        /// Delete an Dependent
        /// </summary>
        /// <param name="key"> the key of the Dependent to be deleted.</param>
        /// <returns>Returns TRUE, if operation is successful else returns FALSE.</returns>
        public bool Delete(PREmpDependentsKey key)
        {
            return this._prmEmpDependentsRepository.Delete(key);
        }

        /// <summary>
        /// Update an Dependent
        /// </summary>
        /// <param name="entity">the entity to be saved.</param>
        /// <returns>Returns TRUE, if operation is successful else returns FALSE.</returns>
        public bool Update(PREmpDependents entity)
        {
            return this._prmEmpDependentsRepository.Update(entity);
        }

        /// <summary>
        /// Gets the Length of a dependent name.
        /// </summary>
        /// <returns> the Length of a dependent name.</returns>
        public ushort GetNameLength()
        {
            return this._prmEmpDependentsRepository.GetNameLength();
        } 
        #endregion Public Methods
    }
}
