/*
 * Serves two fixed fee records from an in-memory lookup class instead of a data file. Get and
 * GetAll build a new lookup on each call, so each call returns new objects. Add, Remove and Update
 * throw NotImplementedException, while OpenSession and Initialize do nothing.
 */
using System;
using System.Collections.Generic;
using Sage.CRE300.AccountingCore.Entities;
using Sage.CRE300.AccountingCore.Interfaces;

namespace Sage.CRE300.AcctgInfrastructure.Repositories
{
    public class SPSFeeRepository : RepositoryBase<SPSFee, string>, ISPSFeeRepository
    {
        #region Implementation of ISPSFeeRepository

        private const string _qualifiedName = "Sage.CRE300.AcctgInfrastructure.Repositories.SPSFeeRepository";

        public void OpenSession(string dataFolder, int fileNum)
        {
            // no data, no logic
        }

        public override void Add(SPSFee entity)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// An unknown key yields null, and a null key throws NullReferenceException from
        /// key.Equals.
        /// </summary>
        public override SPSFee Get(string key)
        {
            var _records = new _TempSPSFeeRepository();
            return _records.Get(key);
        }

        public override void Remove(string key)
        {
            throw new NotImplementedException();
        }

        public override void Update(SPSFee entity)
        {
            throw new NotImplementedException();
        }

        public override void Initialize(SPSFee entity)
        {
            // no data, no logic
        }

        public override string QualifiedName
        {
            get { return _qualifiedName; }
        }

        public IEnumerable<SPSFee> GetAll()
        {
            var _records = new _TempSPSFeeRepository();
            // Asks for exactly the two keys that the lookup recognises, so the list has two
            // non-null items.
            return new List<SPSFee> { _records.Get("1"), _records.Get("2") };
        }
        #endregion
    }

    internal class _TempSPSFeeRepository
    {
        public SPSFee Get(string key)
        {
            var returnFee = new SPSFee();
            // The comparison ignores case, but the keys are digits, so only the exact strings "1"
            // and "2" match.
            if (key.Equals("1", StringComparison.InvariantCultureIgnoreCase))
            {
                returnFee.Id = "1";
                returnFee.MerchantId = "1";
                returnFee.SPSPaymentTypeId = "1";
                // Fee "1" sets only its ids, so FeePercent, FlatFee and GLAccount keep their
                // defaults.
                return returnFee;
            }

            if (key.Equals("2", StringComparison.InvariantCultureIgnoreCase))
            {
                returnFee.Id = "2";
                returnFee.MerchantId = "1";
                returnFee.SPSPaymentTypeId = "2";
                // Fee "2" is the only record that carries a percentage, a flat amount and a GL
                // account.
                returnFee.FeePercent = 1.05;
                returnFee.FlatFee = 1.5;
                returnFee.GLAccount = "101900";
                return returnFee;
            }
            // Any other key, including an empty string, returns null.
            return null;
        }
    }
}
