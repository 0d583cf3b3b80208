/*
 * Translates between a CNContractDescription object and its record's two columns, the contract and
 * its description, with the contract column alone as the key. SetField and GetField move one named
 * column at a time and quietly skip objects of any other type. The load notifications go only to
 * objects that implement INotifyLoadData.
 */
using System;
using System.Collections.Generic;
using Sage.CRE300.AccountingCore.Entities;
using Sage.Data.CRE;

namespace Sage.CRE300.AcctgInfrastructure.DataMappers
{
    /// <summary>
    /// Maps a <see cref="CNContractDescription"/> to its record (CNC_CONTRACT_DESCRIPTION).
    /// </summary>
    public class CNContractDescriptionDataMapper : IDataMapper
    {
        /// <summary>
        /// Objects that do not implement INotifyLoadData get no call, here or in EndLoadData.
        /// </summary>
        public void BeginLoadData(object dataObject)
        {
            INotifyLoadData data = dataObject as INotifyLoadData;
            if (data != null)
            {
                data.BeginLoadData();
            }
        }

        public void EndLoadData(object dataObject)
        {
            INotifyLoadData data = dataObject as INotifyLoadData;
            if (data != null)
            {
                data.EndLoadData();
            }
        }

        public IEnumerable<string> GetFields()
        {
            return new List<string> { "CCONTRACT", "CDESC" };
        }

        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            switch (keyNum)
            {
                case 0:
                    return new List<string> { "CCONTRACT" };
                default:
                    // Only key 0 is defined; asking for any other key throws
                    // NotImplementedException.
                    throw new NotImplementedException();
            }
        }

        public void SetField(object dataObject, string fieldName, object value)
        {
            CNContractDescription data = dataObject as CNContractDescription;
            if (data == null)
            {
                return;
            }
            switch (fieldName)
            {
                case "CCONTRACT":
                    // Values must be strings or null; any other type, DBNull included, fails the
                    // cast.
                    data.Contract = (string)value;
                    break;
                case "CDESC":
                    data.Description = (string)value;
                    break;
            }
        }

        public object GetField(object dataObject, string fieldName)
        {
            CNContractDescription data = dataObject as CNContractDescription;
            if (data == null)
            {
                return null;
            }
            switch (fieldName)
            {
                case "CCONTRACT":
                    return data.Contract;
                case "CDESC":
                    return data.Description;
                // Unknown column names give null, as do other-typed objects.
                default:
                    return null;
            }
        }
    }
}
