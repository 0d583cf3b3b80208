/*
 * Serves four fixed payment types from an in-memory lookup class instead of a data file. Get and
 * GetAll build a new lookup on each call, so results are new objects every time. Add, Remove and
 * Update throw NotImplementedException, while OpenSession and Initialize do nothing.
 */
using System;
using System.Collections.Generic;
using Sage.CRE300.AccountingCore.Entities;
using Sage.CRE300.AccountingCore.Interfaces;

namespace Sage.CRE300.AcctgInfrastructure.Repositories
{
    public class SPSPaymentTypeRepository : RepositoryBase<SPSPaymentType, string>, ISPSPaymentTypeRepository
    {
        #region Implementation of ISPSPaymentTypeRepository

        private const string _qualifiedName = "Sage.CRE300.AcctgInfrastructure.Repositories.SPSPaymentTypeRepository";

        /// <summary>
        /// No file is read, so the folder and file number are ignored.
        /// </summary>
        public void OpenSession(string dataFolder, int fileNum)
        {
            // no data, no logic
        }

        public override void Add(SPSPaymentType entity)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Keys "1" to "4" map to types, any other string gives null, and a null key throws
        /// NullReferenceException.
        /// </summary>
        public override SPSPaymentType Get(string key)
        {
            var _records = new _TempSPSPaymentTypeRepository();
            return _records.Get(key);
        }

        public override void Remove(string key)
        {
            throw new NotImplementedException();
        }

        public override void Update(SPSPaymentType entity)
        {
            throw new NotImplementedException();
        }

        public override void Initialize(SPSPaymentType entity)
        {
            // no data, no logic
        }

        public override string QualifiedName
        {
            get { return _qualifiedName; }
        }

        public IEnumerable<SPSPaymentType> GetAll()
        {
            var _records = new _TempSPSPaymentTypeRepository();
            // Requests keys "1" to "4" in order, so the list is Visa, Master Card, American
            // Express, ACH and contains no nulls.
            return new List<SPSPaymentType> {_records.Get("1"), _records.Get("2"), _records.Get("3"), _records.Get("4")};
        }
        #endregion
    }

    internal class _TempSPSPaymentTypeRepository
    {
        public SPSPaymentType Get(string key)
        {
            // One object is created up front and filled only by the branch whose key matches.
            var returnType = new SPSPaymentType();
            if (key.Equals("1", StringComparison.InvariantCultureIgnoreCase))
            {
                // For each known type, Id and Number hold the same string as the key.
                returnType.Id = "1";
                returnType.PaymentName = "Visa";
                returnType.Number = "1";
                return returnType;
            }
            if (key.Equals("2", StringComparison.InvariantCultureIgnoreCase))
            {
                returnType.Id = "2";
                returnType.PaymentName = "Master Card";
                returnType.Number = "2";
                return returnType;
            }
            if (key.Equals("3", StringComparison.InvariantCultureIgnoreCase))
            {
                returnType.Id = "3";
                returnType.PaymentName = "American Express";
                returnType.Number = "3";
                return returnType;
            }
            if (key.Equals("4", StringComparison.InvariantCultureIgnoreCase))
            {
                returnType.Id = "4";
                returnType.PaymentName = "ACH";
                returnType.Number = "4";
                return returnType;
            }
            // Reached for keys outside "1" to "4"; the unused object is discarded.
            return null;
        }
    }
}
