/*
 * Converts an ARCustomerAddress entity to and from the named field values of a customer record.
 * This covers identity, address, contact, status, billing and exempt-status fields. The record has
 * two lookup keys: key 0 is the customer code and key 1 is the company id. SetField and GetField
 * switch over the same names that GetFields lists. BeginLoadData and EndLoadData forward to the
 * entity when it implements INotifyLoadData. The date and time stamp fields split one
 * DateTimeStamp property between them.
 */
using System;
using System.Collections.Generic;
using Sage.CRE300.AccountingCore.Entities;
using Sage.Data.CRE;

namespace Sage.CRE300.AcctgInfrastructure.DataMappers
{
    /// <summary>
    /// Maps a <see cref="ARCustomerAddress"/> to its record (ARM_MASTER_CUSTOMER).
    /// </summary>
    public class ARCustomerAddressDataMapper : IDataMapper
    {
        /// <summary>
        /// Does nothing unless the object implements INotifyLoadData.
        /// </summary>
        public void BeginLoadData(object dataObject)
        {
            INotifyLoadData data = dataObject as INotifyLoadData;
            if (data != null)
            {
                data.BeginLoadData();
            }
        }

        /// <summary>
        /// Uses the same pass-through rule as BeginLoadData.
        /// </summary>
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
            // Builds a new list of 30 names on each call. A name without a matching case would be
            // ignored by SetField and read as null by GetField.
            return new List<string> { "CUST", "CNAME", "CTYPEA", "CSTATUS", "CADD1", "CADD2", "CCITY", "CSTATE", "CZIP", "CPHONE", "CFAX", "CEMAIL", "CCOMPID", "CGLPREF", "CSNDSTM", "CDATEEST", "CBILLFREQ", "CCUSTTYPE", "CSTTOT", "CSTLAB", "CSTMAT", "CSTSUB", "CSTEQP", "CSTOVH", "CSTOTH", "CCREDIT", "CTRADE", "COSTMP", "CDSTMP", "CTSTMP" };
        }

        /// <summary>
        /// Key 0 looks up by customer code and key 1 by company id, each a single field. Key 2 and
        /// above throw NotImplementedException.
        /// </summary>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            switch (keyNum)
            {
                case 0:
                    return new List<string> { "CUST" };
                case 1:
                    return new List<string> { "CCOMPID" };
                default:
                    throw new NotImplementedException();
            }
        }

        public void SetField(object dataObject, string fieldName, object value)
        {
            // A null or non-ARCustomerAddress object returns without change; unknown names are
            // ignored.
            ARCustomerAddress data = dataObject as ARCustomerAddress;
            if (data == null)
            {
                return;
            }
            switch (fieldName)
            {
                case "CUST":
                    data.Customer = (string)value;
                    break;
                case "CNAME":
                    data.Name = (string)value;
                    break;
                case "CTYPEA":
                    data.Type = (string)value;
                    break;
                case "CSTATUS":
                    // Status must be a boxed short; a boxed int throws InvalidCastException.
                    data.Status = (short)value;
                    break;
                case "CADD1":
                    data.Address1 = (string)value;
                    break;
                case "CADD2":
                    data.Address2 = (string)value;
                    break;
                case "CCITY":
                    data.City = (string)value;
                    break;
                case "CSTATE":
                    data.State = (string)value;
                    break;
                case "CZIP":
                    data.ZIPCode = (string)value;
                    break;
                case "CPHONE":
                    data.Telephone = (string)value;
                    break;
                case "CFAX":
                    data.Fax = (string)value;
                    break;
                case "CEMAIL":
                    data.EmailAddress = (string)value;
                    break;
                case "CCOMPID":
                    data.ABCompanyID = (string)value;
                    break;
                case "CGLPREF":
                    data.GLPrefix = (string)value;
                    break;
                case "CSNDSTM":
                    // SendStatement needs an actual boxed bool. A boxed number or string is not
                    // converted and throws InvalidCastException.
                    data.SendStatement = (bool)value;
                    break;
                case "CDATEEST":
                    // DBNull becomes DateTime.MinValue, and GetField returns that MinValue rather
                    // than DBNull.
                    data.DateEstablished = value is DBNull ? DateTime.MinValue : (DateTime)value;
                    break;
                case "CBILLFREQ":
                    data.BillingFreq = (string)value;
                    break;
                case "CCUSTTYPE":
                    data.CustomerType = (string)value;
                    break;
                case "CSTTOT":
                    // All seven exempt-status fields are plain strings copied unchanged, so DBNull
                    // in any of them throws InvalidCastException.
                    data.TotalBilledExemptStats = (string)value;
                    break;
                case "CSTLAB":
                    data.LaborExemptStatus = (string)value;
                    break;
                case "CSTMAT":
                    data.MaterialExemptStatus = (string)value;
                    break;
                case "CSTSUB":
                    data.SubcontractExemptStatus = (string)value;
                    break;
                case "CSTEQP":
                    data.EquipmentExemptStatus = (string)value;
                    break;
                case "CSTOVH":
                    data.OverheadExemptStatus = (string)value;
                    break;
                case "CSTOTH":
                    data.OtherExemptStatus = (string)value;
                    break;
                case "CCREDIT":
                    data.CreditRating = (string)value;
                    break;
                case "CTRADE":
                    data.Trade = (string)value;
                    break;
                case "COSTMP":
                    data.OperatorStamp = (string)value;
                    break;
                case "CDSTMP":
                    // Keeps the stamp's hour, minute and second and takes the day from the value.
                    // For example, a stamp at 11:20:05 plus day D gives day D at 11:20:05. DBNull
                    // gives 1 January of year 1, and milliseconds are dropped.
                    DateTime date = value is DBNull ? DateTime.MinValue : (DateTime)value;
                    data.DateTimeStamp = new DateTime(date.Year, date.Month, date.Day, data.DateTimeStamp.Hour, data.DateTimeStamp.Minute, data.DateTimeStamp.Second);
                    break;
                case "CTSTMP":
                    // Keeps the stamp's day and takes the hour, minute and second from the value,
                    // so CDSTMP and CTSTMP can arrive in either order. DBNull resets the time to
                    // midnight.
                    DateTime time = value is DBNull ? DateTime.MinValue : (DateTime)value;
                    data.DateTimeStamp = new DateTime(data.DateTimeStamp.Year, data.DateTimeStamp.Month, data.DateTimeStamp.Day, time.Hour, time.Minute, time.Second);
                    break;
            }
        }

        public object GetField(object dataObject, string fieldName)
        {
            // Returns null for a null or other-typed object and for an unknown name.
            ARCustomerAddress data = dataObject as ARCustomerAddress;
            if (data == null)
            {
                return null;
            }
            switch (fieldName)
            {
                case "CUST":
                    return data.Customer;
                case "CNAME":
                    return data.Name;
                case "CTYPEA":
                    return data.Type;
                case "CSTATUS":
                    return data.Status;
                case "CADD1":
                    return data.Address1;
                case "CADD2":
                    return data.Address2;
                case "CCITY":
                    return data.City;
                case "CSTATE":
                    return data.State;
                case "CZIP":
                    return data.ZIPCode;
                case "CPHONE":
                    return data.Telephone;
                case "CFAX":
                    return data.Fax;
                case "CEMAIL":
                    return data.EmailAddress;
                case "CCOMPID":
                    return data.ABCompanyID;
                case "CGLPREF":
                    return data.GLPrefix;
                case "CSNDSTM":
                    // Value-type properties such as SendStatement and Status come back boxed as
                    // their own types.
                    return data.SendStatement;
                case "CDATEEST":
                    return data.DateEstablished;
                case "CBILLFREQ":
                    return data.BillingFreq;
                case "CCUSTTYPE":
                    return data.CustomerType;
                case "CSTTOT":
                    return data.TotalBilledExemptStats;
                case "CSTLAB":
                    return data.LaborExemptStatus;
                case "CSTMAT":
                    return data.MaterialExemptStatus;
                case "CSTSUB":
                    return data.SubcontractExemptStatus;
                case "CSTEQP":
                    return data.EquipmentExemptStatus;
                case "CSTOVH":
                    return data.OverheadExemptStatus;
                case "CSTOTH":
                    return data.OtherExemptStatus;
                case "CCREDIT":
                    return data.CreditRating;
                case "CTRADE":
                    return data.Trade;
                case "COSTMP":
                    return data.OperatorStamp;
                case "CDSTMP":
                // Both stamp names return the whole combined DateTimeStamp.
                case "CTSTMP":
                    return data.DateTimeStamp;
                default:
                    return null;
            }
        }
    }
}
