/*
 * Copies one field, SLASTBATCH, between an ARMProcessingSettings object and a record that is
 * addressed by field name. GetFields names that field, and SetField and GetField move its string
 * value. The load hooks are forwarded to the object only when it implements INotifyLoadData.
 */
using System;
using System.Collections.Generic;
using Sage.CRE300.AccountingCore.Entities;
using Sage.Data.CRE;

namespace Sage.CRE300.AcctgInfrastructure.DataMappers
{
    /// <summary>
    /// Maps a <see cref="ARMProcessingSettings"/> to its record (ARM_MASTER_AR_SETTINGS).
    /// </summary>
    public class ARMProcessingSettingsDataMapper : IDataMapper
    {
        /// <summary>
        /// Calls the object's own BeginLoadData only when it implements INotifyLoadData; any other
        /// object, including null, is ignored without error.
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
            return new List<string> { "SLASTBATCH" };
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
        /// Does nothing when the object is not an ARMProcessingSettings or the field name is
        /// unknown. A DBNull value for SLASTBATCH fails the string cast with InvalidCastException.
        /// </summary>
        public void SetField(object dataObject, string fieldName, object value)
        {
            ARMProcessingSettings data = dataObject as ARMProcessingSettings;
            if (data == null)
            {
                return;
            }
            switch (fieldName)
            {
                case "SLASTBATCH":
                    data.LastBatch = (string)value;
                    break;
            }
        }

        /// <summary>
        /// Returns null both for an object of another type and for an unknown field name, so a
        /// caller cannot tell those cases apart from an empty LastBatch.
        /// </summary>
        public object GetField(object dataObject, string fieldName)
        {
            ARMProcessingSettings data = dataObject as ARMProcessingSettings;
            if (data == null)
            {
                return null;
            }
            switch (fieldName)
            {
                case "SLASTBATCH":
                    return data.LastBatch;
                default:
                    return null;
            }
        }
    }
}
