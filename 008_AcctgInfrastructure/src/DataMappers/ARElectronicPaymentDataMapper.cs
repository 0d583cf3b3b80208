/*
 * Copies values both ways between a ReceivableElectronicPayment object and the named columns of
 * its record, for code that drives entities through the IDataMapper contract. GetFields supplies
 * the column list and GetKeyFields the single supported key. SetField and GetField switch over the
 * same names to write and read each property. The payment date, payment time and deposit date are
 * nullable and round-trip DBNull, while the operator date and time stamp columns are merged into
 * one DateTimeStamp property. BeginLoadData and EndLoadData only forward to objects that implement
 * INotifyLoadData.
 */
using System;
using System.Collections.Generic;
using Sage.CRE300.AccountingCore.Entities;
using Sage.Data.CRE;

namespace Sage.CRE300.AcctgInfrastructure.DataMappers
{
    /// <summary>
    /// Maps a <see cref="ReceivableElectronicPayment"/> to its record (ARA_ACTIVITY_ELECTRONIC_PAYMENT).
    /// </summary>
    public class ARElectronicPaymentDataMapper : IDataMapper
    {
        /// <summary>
        /// Objects without INotifyLoadData get no notification and no error.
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
            // The list is built anew on each call. Every name needs a matching case in both
            // SetField and GetField, since either switch ignores names it does not list.
            return new List<string> { "EPID", "EBANK", "ECUST", "EMERCH", "EMERCHKEY", "ETRANSID", "EVANREF", "EAUTH", "EAVS", "ECVV", "ELAST4", "EPMTTYPE", "EPMTNAME", "EPMTDESC", "EAMT", "ETAXAMT", "ESHIPAMT", "EPMTDATE", "EPMTTIME", "EREF", "EPAYER", "EFIRST", "EMI", "ELAST", "EADD1", "EADD2", "ECITY", "ESTATE", "EZIP", "ECOUNTRY", "EEMAIL", "EPHONE", "EFAX", "ENOTES", "EVOIDED", "ELINKED", "EDEPDATE", "EDEPID", "EDEPITEM", "EOSTMP", "EDSTMP", "ETSTMP" };
        }

        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            switch (keyNum)
            {
                case 0:
                    // The payment id alone is key 0; every other key number throws
                    // NotImplementedException.
                    return new List<string> { "EPID" };
                default:
                    throw new NotImplementedException();
            }
        }

        public void SetField(object dataObject, string fieldName, object value)
        {
            ReceivableElectronicPayment data = dataObject as ReceivableElectronicPayment;
            if (data == null)
            {
                // Any other object type is skipped without error, and so is any unlisted field
                // name.
                return;
            }
            switch (fieldName)
            {
                case "EPID":
                    // Each case unboxes the value to the property's exact type, so a string column
                    // holding DBNull throws InvalidCastException. Only the three nullable dates
                    // and the two stamp columns check for DBNull.
                    data.ElectronicPaymentID = (string)value;
                    break;
                case "EBANK":
                    data.BankAccount = (string)value;
                    break;
                case "ECUST":
                    data.Customer = (string)value;
                    break;
                case "EMERCH":
                    data.MerchantID = (string)value;
                    break;
                case "EMERCHKEY":
                    data.MerchantKey = (string)value;
                    break;
                case "ETRANSID":
                    data.TransactionID = (string)value;
                    break;
                case "EVANREF":
                    data.VANReference = (string)value;
                    break;
                case "EAUTH":
                    data.AuthCode = (string)value;
                    break;
                case "EAVS":
                    data.AVSResult = (string)value;
                    break;
                case "ECVV":
                    data.CVVResult = (string)value;
                    break;
                case "ELAST4":
                    data.AccountLastFour = (string)value;
                    break;
                case "EPMTTYPE":
                    data.PaymentTypeID = (string)value;
                    break;
                case "EPMTNAME":
                    data.PaymentType = (string)value;
                    break;
                case "EPMTDESC":
                    data.PaymentDescription = (string)value;
                    break;
                case "EAMT":
                    // Amounts must arrive boxed as double; a boxed decimal or float throws instead
                    // of converting.
                    data.Amount = (double)value;
                    break;
                case "ETAXAMT":
                    data.TaxAmount = (double)value;
                    break;
                case "ESHIPAMT":
                    data.ShippingAmount = (double)value;
                    break;
                case "EPMTDATE":
                    // A database null becomes a null PaymentDate rather than DateTime.MinValue, so
                    // an absent date stays distinguishable from a real one.
                    data.PaymentDate = value is DBNull ? (DateTime?)null : (DateTime)value;
                    break;
                case "EPMTTIME":
                    // PaymentTime is its own nullable column and is stored as a whole DateTime,
                    // unlike the stamp columns, which are merged into one property.
                    data.PaymentTime = value is DBNull ? (DateTime?)null : (DateTime)value;
                    break;
                case "EREF":
                    data.Reference1 = (string)value;
                    break;
                case "EPAYER":
                    data.PayerName = (string)value;
                    break;
                case "EFIRST":
                    data.FirstName = (string)value;
                    break;
                case "EMI":
                    data.MiddleInitial = (string)value;
                    break;
                case "ELAST":
                    data.LastName = (string)value;
                    break;
                case "EADD1":
                    data.Address1 = (string)value;
                    break;
                case "EADD2":
                    data.Address2 = (string)value;
                    break;
                case "ECITY":
                    data.City = (string)value;
                    break;
                case "ESTATE":
                    data.State = (string)value;
                    break;
                case "EZIP":
                    data.Zip = (string)value;
                    break;
                case "ECOUNTRY":
                    data.Country = (string)value;
                    break;
                case "EEMAIL":
                    data.EmailAddress = (string)value;
                    break;
                case "EPHONE":
                    data.Telephone = (string)value;
                    break;
                case "EFAX":
                    data.Fax = (string)value;
                    break;
                case "ENOTES":
                    data.Notes = (string)value;
                    break;
                case "EVOIDED":
                    // Voided and Linked unbox to bool, so a numeric flag such as a boxed 0 or 1
                    // throws InvalidCastException.
                    data.Voided = (bool)value;
                    break;
                case "ELINKED":
                    data.Linked = (bool)value;
                    break;
                case "EDEPDATE":
                    // DepositDate is nullable here and follows the same DBNull-to-null rule as the
                    // payment dates.
                    data.DepositDate = value is DBNull ? (DateTime?)null : (DateTime)value;
                    break;
                case "EDEPID":
                    data.DepositId = (string)value;
                    break;
                case "EDEPITEM":
                    // Unboxes to ushort, so a boxed int throws rather than narrowing.
                    data.DepositItem = (ushort)value;
                    break;
                case "EOSTMP":
                    data.OperatorStamp = (string)value;
                    break;
                case "EDSTMP":
                    DateTime date = value is DBNull ? DateTime.MinValue : (DateTime)value;
                    // Takes year, month and day from the column and keeps the hour, minute and
                    // second already in DateTimeStamp, dropping fractions of a second. Setting
                    // EDSTMP and ETSTMP in either order gives the same result: for example, ETSTMP
                    // of 16:05:30 followed by EDSTMP yields the EDSTMP date at 16:05:30. A DBNull
                    // date gives the date part of DateTime.MinValue.
                    data.DateTimeStamp = new DateTime(date.Year, date.Month, date.Day, data.DateTimeStamp.Hour, data.DateTimeStamp.Minute, data.DateTimeStamp.Second);
                    break;
                case "ETSTMP":
                    DateTime time = value is DBNull ? DateTime.MinValue : (DateTime)value;
                    // Keeps the stamp's current date and replaces only the time of day, with
                    // DBNull giving 00:00:00.
                    data.DateTimeStamp = new DateTime(data.DateTimeStamp.Year, data.DateTimeStamp.Month, data.DateTimeStamp.Day, time.Hour, time.Minute, time.Second);
                    break;
            }
        }

        public object GetField(object dataObject, string fieldName)
        {
            ReceivableElectronicPayment data = dataObject as ReceivableElectronicPayment;
            if (data == null)
            {
                // Null is returned both for a wrong object type and for an unknown field name.
                return null;
            }
            switch (fieldName)
            {
                case "EPID":
                    return data.ElectronicPaymentID;
                case "EBANK":
                    return data.BankAccount;
                case "ECUST":
                    return data.Customer;
                case "EMERCH":
                    return data.MerchantID;
                case "EMERCHKEY":
                    return data.MerchantKey;
                case "ETRANSID":
                    return data.TransactionID;
                case "EVANREF":
                    return data.VANReference;
                case "EAUTH":
                    return data.AuthCode;
                case "EAVS":
                    return data.AVSResult;
                case "ECVV":
                    return data.CVVResult;
                case "ELAST4":
                    return data.AccountLastFour;
                case "EPMTTYPE":
                    return data.PaymentTypeID;
                case "EPMTNAME":
                    return data.PaymentType;
                case "EPMTDESC":
                    return data.PaymentDescription;
                case "EAMT":
                    return data.Amount;
                case "ETAXAMT":
                    return data.TaxAmount;
                case "ESHIPAMT":
                    return data.ShippingAmount;
                case "EPMTDATE":
                    // Nullable dates come back as DBNull.Value when empty and as a boxed DateTime
                    // otherwise, reversing the DBNull-to-null mapping in SetField.
                    return data.PaymentDate.HasValue ? (object)data.PaymentDate.Value : DBNull.Value;
                case "EPMTTIME":
                    return data.PaymentTime.HasValue ? (object)data.PaymentTime.Value : DBNull.Value;
                case "EREF":
                    return data.Reference1;
                case "EPAYER":
                    return data.PayerName;
                case "EFIRST":
                    return data.FirstName;
                case "EMI":
                    return data.MiddleInitial;
                case "ELAST":
                    return data.LastName;
                case "EADD1":
                    return data.Address1;
                case "EADD2":
                    return data.Address2;
                case "ECITY":
                    return data.City;
                case "ESTATE":
                    return data.State;
                case "EZIP":
                    return data.Zip;
                case "ECOUNTRY":
                    return data.Country;
                case "EEMAIL":
                    return data.EmailAddress;
                case "EPHONE":
                    return data.Telephone;
                case "EFAX":
                    return data.Fax;
                case "ENOTES":
                    return data.Notes;
                case "EVOIDED":
                    return data.Voided;
                case "ELINKED":
                    return data.Linked;
                case "EDEPDATE":
                    // DepositDate follows the same null-to-DBNull rule as the payment date and
                    // time.
                    return data.DepositDate.HasValue ? (object)data.DepositDate.Value : DBNull.Value;
                case "EDEPID":
                    return data.DepositId;
                case "EDEPITEM":
                    return data.DepositItem;
                case "EOSTMP":
                    return data.OperatorStamp;
                case "EDSTMP":
                case "ETSTMP":
                    // EDSTMP and ETSTMP both return the full DateTimeStamp, date and time
                    // together.
                    return data.DateTimeStamp;
                default:
                    return null;
            }
        }
    }
}
