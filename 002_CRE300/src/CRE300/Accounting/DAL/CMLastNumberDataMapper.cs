/*
 * Translates between a CMLastNumber and its two record fields, LNKEY and LNVALUE, one field at a
 * time, with LNKEY alone as key 0. Load notifications are forwarded only to objects that implement
 * INotifyLoadData.
 */
using System;
using System.Collections.Generic;
using Sage.CRE300.Accounting.Domain;
using Sage.Data.CRE;

namespace Sage.CRE300.Accounting.DAL
{
    /// <summary>
    /// Maps a <see cref="CMLastNumber"/> to its record (CMM_MASTER_LAST_NUMBER).
    /// </summary>
    public class CMLastNumberDataMapper : IDataMapper
    {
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
            return new List<string> { "LNKEY", "LNVALUE" };
        }

        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            switch (keyNum)
            {
                case 0:
                    return new List<string> { "LNKEY" };
                default:
                    throw new NotImplementedException();
            }
        }

        public void SetField(object dataObject, string fieldName, object value)
        {
            // Objects that are not a CMLastNumber, including null, are skipped without error, and
            // an unknown field code falls through the switch with no change.
            CMLastNumber data = dataObject as CMLastNumber;
            if (data == null)
            {
                return;
            }
            switch (fieldName)
            {
                case "LNKEY":
                    data.Key = (string)value;
                    break;
                case "LNVALUE":
                    // The cast unboxes, so the value must be exactly a boxed double: a boxed int 5
                    // or float 5f throws InvalidCastException, although either would convert if it
                    // were first unboxed as its own type.
                    data.Value = (double)value;
                    break;
            }
        }

        public object GetField(object dataObject, string fieldName)
        {
            CMLastNumber data = dataObject as CMLastNumber;
            if (data == null)
            {
                return null;
            }
            switch (fieldName)
            {
                case "LNKEY":
                    return data.Key;
                case "LNVALUE":
                    // Value is returned boxed as a double, so readers must unbox it as a double as
                    // well.
                    return data.Value;
                default:
                    return null;
            }
        }
    }
}
