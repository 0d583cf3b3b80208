/*
 * Copies one field, TLASTRUN, between the uint LastRun property of an ARTGeneralSettings object
 * and a record that is addressed by field name. The load hooks are forwarded to objects that
 * implement INotifyLoadData.
 */
using System;
using System.Collections.Generic;
using Sage.CRE300.AccountingCore.Entities;
using Sage.Data.CRE;

namespace Sage.CRE300.AcctgInfrastructure.DataMappers
{
    /// <summary>
    /// Maps a <see cref="ARTGeneralSettings"/> to its record (ART_NEW_SETTINGS).
    /// </summary>
    public class ARTGeneralSettingsDataMapper : IDataMapper
    {
        /// <summary>
        /// Calls the object's BeginLoadData only when it implements INotifyLoadData; other objects
        /// and null are ignored.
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
            return new List<string> { "TLASTRUN" };
        }

        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            switch (keyNum)
            {
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Ignores objects of another type and unknown names. The value must be boxed as a uint, so
        /// a boxed int such as 5 throws InvalidCastException when it is unboxed.
        /// </summary>
        public void SetField(object dataObject, string fieldName, object value)
        {
            ARTGeneralSettings data = dataObject as ARTGeneralSettings;
            if (data == null)
            {
                return;
            }
            switch (fieldName)
            {
                case "TLASTRUN":
                    data.LastRun = (uint)value;
                    break;
            }
        }

        /// <summary>
        /// Returns null for an object of another type or an unknown field name; otherwise the uint
        /// comes back boxed.
        /// </summary>
        public object GetField(object dataObject, string fieldName)
        {
            ARTGeneralSettings data = dataObject as ARTGeneralSettings;
            if (data == null)
            {
                return null;
            }
            switch (fieldName)
            {
                case "TLASTRUN":
                    return data.LastRun;
                default:
                    return null;
            }
        }
    }
}
