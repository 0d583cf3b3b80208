using System;
using System.Collections.Generic;
using Sage.CRE300.AcctgInfrastructure.Interfaces.Service_Interfaces;
using Sage.CRE300.AccountingCore.Entities;
using Sage.CRE300.AccountingCore.Interfaces;

namespace Sage.CRE300.AcctgInfrastructure.Services
{
    /// <summary>
    /// Employee Allocated Hours service
    /// </summary>
    public class PREmpAllocatedHoursService : IPREmpAllocatedHoursService
    {
        #region Private Fields
        /// <summary>
        /// Repository to employee allocated hours 
        /// </summary>
        private IPREmpAllocatedHoursRepository _prmEmpAllocatedHoursRepository;
        #endregion Private Fields

        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="prmEmpAllocatedHoursRepository">the employeeAllocatededHours Repositiory</param>
        /// <exception cref="ArgumentNullException">Thrown when the repository instance provided is null.</exception>
        public PREmpAllocatedHoursService(IPREmpAllocatedHoursRepository prmEmpAllocatedHoursRepository)
        {
            if (prmEmpAllocatedHoursRepository == null)
            {
                throw new ArgumentNullException("prmEmpAllocatedHoursRepository");
            }

            this._prmEmpAllocatedHoursRepository = prmEmpAllocatedHoursRepository;
        }

        #endregion Constructors

        #region Public Methods

        /// <summary>
        /// Gets all allocated hours.
        /// </summary>
        /// <returns>All employee allocated hours</returns>
        public IEnumerable<PREmpAllocatedHours> GetAllAllocatedHours()
        {
            IEnumerable<PREmpAllocatedHours> allocatedHours = this._prmEmpAllocatedHoursRepository.GetAllAllocatedHours();
            return allocatedHours;
        }

        /// <summary>
        /// Gets a list of Employee Allocated Hour for a particular employee and a year. 
        /// </summary>
        /// <param name="employee">current employee Id</param>
        /// <param name="year">current year</param>
        /// <returns>Collection of Employee Allocated Hour for a particular employee and a year.</returns>
        public IEnumerable<PREmpAllocatedHours> GetAllocatedHours(string employee, int year)
        {
            return this._prmEmpAllocatedHoursRepository.GetAllocatedHours(employee, year);
        }

        /// <summary>
        /// Create an Allocated Hour entity
        /// </summary>
        /// <param name="entity"> Allocated Hour entity to be created.</param>
        /// <returns>Returns TRUE, if operation is successful else returns FALSE.</returns>
        public bool Create(PREmpAllocatedHours entity)
        {
            return this._prmEmpAllocatedHoursRepository.Create(entity);
        }

        /// <summary>
        /// Delete an Allocated Hour
        /// </summary>
        /// <param name="key"> the key of the Allocated Hour to be deleted.</param>
        /// <returns>Returns TRUE, if operation is successful else returns FALSE.</returns>
        public bool Delete(PREmpAllocatedHoursKey key)
        {
            return this._prmEmpAllocatedHoursRepository.Delete(key);
        }

        /// <summary>
        /// Update an Allocated Hour
        /// </summary>
        /// <param name="entity">the entity to be saved.</param>
        /// <returns>Returns TRUE, if operation is successful else returns FALSE.</returns>
        public bool Update(PREmpAllocatedHours entity)
        {
            return this._prmEmpAllocatedHoursRepository.Update(entity);
        }
        #endregion Public Methods
    }
}
