/*
 * Converts an ARCustomerFieldsForSPS entity to and from a customer record's named field values. It
 * covers name, primary address, billing address, email, GL prefix and the stamps. Unlike
 * ARCustomerAddressDataMapper, it has no status, type or exempt fields and supports only key 0.
 * BeginLoadData and EndLoadData forward to the entity when it implements INotifyLoadData. The date
 * and time stamp fields each set one half of a single DateTimeStamp property.
 */
using System;
using System.Collections.Generic;
using Sage.CRE300.AccountingCore.Entities;
using Sage.Data.CRE;

namespace Sage.CRE300.AcctgInfrastructure.DataMappers
{
    /// <summary>
    /// Maps a <see cref="ARCustomerFieldsForSPS"/> to its record (ARM_MASTER_CUSTOMER).
    /// </summary>
    public class ARCustomerFieldsForSPSDataMapper : IDataMapper
    {
        /// <summary>
        /// Ignores any object that does not implement INotifyLoadData, including null.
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
            // Builds a new list of 20 names on each call; the billing fields CBADD1 through
            // CBEMAIL appear only in this mapper.
            return new List<string> { "CUST", "CNAME", "CADD1", "CADD2", "CCITY", "CSTATE", "CZIP", "CPHONE", "CFAX", "CEMAIL", "CBADD1", "CBADD2", "CBCITY", "CBSTATE", "CBZIP", "CBEMAIL", "CGLPREF", "COSTMP", "CDSTMP", "CTSTMP" };
        }

        /// <summary>
        /// Only key 0, the customer code, is supported. Key 1 throws NotImplementedException here
        /// even though ARCustomerAddressDataMapper maps it to the company id.
        /// </summary>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            switch (keyNum)
            {
                case 0:
                    return new List<string> { "CUST" };
                default:
                    throw new NotImplementedException();
            }
        }

        public void SetField(object dataObject, string fieldName, object value)
        {
            ARCustomerFieldsForSPS data = dataObject as ARCustomerFieldsForSPS;
            if (data == null)
            {
                return;
            }
            // A null or other-typed object has already returned, and unknown names are ignored.
            // Every non-stamp case casts to string, so DBNull or a non-string value throws
            // InvalidCastException.
            switch (fieldName)
            {
                case "CUST":
                    data.Customer = (string)value;
                    break;
                case "CNAME":
                    data.Name = (string)value;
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
                // The billing address fields set their own properties, separate from CADD1 through
                // CEMAIL; nothing copies a value between the two sets when one is empty.
                case "CBADD1":
                    data.BillingAddress1 = (string)value;
                    break;
                case "CBADD2":
                    data.BillingAddress2 = (string)value;
                    break;
                case "CBCITY":
                    data.BillingCity = (string)value;
                    break;
                case "CBSTATE":
                    data.BillingState = (string)value;
                    break;
                case "CBZIP":
                    data.BillingZIPCode = (string)value;
                    break;
                case "CBEMAIL":
                    data.BillingEmailAddress = (string)value;
                    break;
                case "CGLPREF":
                    data.GLPrefix = (string)value;
                    break;
                case "COSTMP":
                    data.OperatorStamp = (string)value;
                    break;
                case "CDSTMP":
                    // Takes the day from the value and keeps the stamp's time of day, so a stamp
                    // at 07:10:40 plus day D gives day D at 07:10:40. DBNull gives 1 January of
                    // year 1, and milliseconds are lost.
                    DateTime date = value is DBNull ? DateTime.MinValue : (DateTime)value;
                    data.DateTimeStamp = new DateTime(date.Year, date.Month, date.Day, data.DateTimeStamp.Hour, data.DateTimeStamp.Minute, data.DateTimeStamp.Second);
                    break;
                case "CTSTMP":
                    // Takes the hour, minute and second from the value and keeps the stamp's day,
                    // so the two stamp fields can be set in either order.
                    DateTime time = value is DBNull ? DateTime.MinValue : (DateTime)value;
                    data.DateTimeStamp = new DateTime(data.DateTimeStamp.Year, data.DateTimeStamp.Month, data.DateTimeStamp.Day, time.Hour, time.Minute, time.Second);
                    break;
            }
        }

        public object GetField(object dataObject, string fieldName)
        {
            // Returns null for a null or other-typed object and for an unknown name, so a caller
            // cannot tell these cases from a null string property.
            ARCustomerFieldsForSPS data = dataObject as ARCustomerFieldsForSPS;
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
                case "CBADD1":
                    return data.BillingAddress1;
                case "CBADD2":
                    return data.BillingAddress2;
                case "CBCITY":
                    return data.BillingCity;
                case "CBSTATE":
                    return data.BillingState;
                case "CBZIP":
                    return data.BillingZIPCode;
                case "CBEMAIL":
                    return data.BillingEmailAddress;
                case "CGLPREF":
                    return data.GLPrefix;
                case "COSTMP":
                    return data.OperatorStamp;
                case "CDSTMP":
                case "CTSTMP":
                    // Both stamp names return the full DateTimeStamp, with its date and its time
                    // together.
                    return data.DateTimeStamp;
                default:
                    return null;
            }
        }
    }
}
