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
            return new List<string> { "EPID", "EBANK", "ELINKED", "EDEPDATE", "EDEPID", "EDEPITEM", "ECUST", "EAMT", "ETRANSID", "EVANREF", "EAUTH", "ELAST4", "EPMTTYPE", "EPMTDESC", "ETRANDATE", "EREF", "ESTATUS", "EMERCH", "EOSTMP", "EDSTMP", "ETSTMP" };
        }

        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            switch (keyNum)
            {
                case 0:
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
                return;
            }
            switch (fieldName)
            {
                case "EPID":
                    data.ElectronicPaymentID = (string)value;
                    break;
                case "EBANK":
                    data.BankAccount = (string)value;
                    break;
                case "ELINKED":
                    data.Linked = (bool)value;
                    break;
                case "EDEPDATE":
                    data.DepositDate = value is DBNull ? (DateTime?)null : (DateTime)value;
                    break;
                case "EDEPID":
                    data.DepositId = (string)value;
                    break;
                case "EDEPITEM":
                    data.DepositItem = (ushort)value;
                    break;
                case "ECUST":
                    data.Customer = (string)value;
                    break;
                case "EAMT":
                    data.Amount = (double)value;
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
                case "ELAST4":
                    data.Last4 = (string)value;
                    break;
                case "EPMTTYPE":
                    data.PaymentTypeID = (string)value;
                    break;
                case "EPMTDESC":
                    data.PaymentDescription = (string)value;
                    break;
                case "ETRANDATE":
                    data.TransactionDate = value is DBNull ? (DateTime?)null : (DateTime)value;
                    break;
                case "EREF":
                    data.Reference1 = (string)value;
                    break;
                case "ESTATUS":
                    data.Status = (short)value;
                    break;
                case "EMERCH":
                    data.MerchantID = (string)value;
                    break;
                case "EOSTMP":
                    data.OperatorStamp = (string)value;
                    break;
                case "EDSTMP":
                    DateTime date = value is DBNull ? DateTime.MinValue : (DateTime)value;
                    data.DateTimeStamp = new DateTime(date.Year, date.Month, date.Day, data.DateTimeStamp.Hour, data.DateTimeStamp.Minute, data.DateTimeStamp.Second);
                    break;
                case "ETSTMP":
                    DateTime time = value is DBNull ? DateTime.MinValue : (DateTime)value;
                    data.DateTimeStamp = new DateTime(data.DateTimeStamp.Year, data.DateTimeStamp.Month, data.DateTimeStamp.Day, time.Hour, time.Minute, time.Second);
                    break;
            }
        }

        public object GetField(object dataObject, string fieldName)
        {
            ReceivableElectronicPayment data = dataObject as ReceivableElectronicPayment;
            if (data == null)
            {
                return null;
            }
            switch (fieldName)
            {
                case "EPID":
                    return data.ElectronicPaymentID;
                case "EBANK":
                    return data.BankAccount;
                case "ELINKED":
                    return data.Linked;
                case "EDEPDATE":
                    return data.DepositDate.HasValue ? (object)data.DepositDate.Value : DBNull.Value;
                case "EDEPID":
                    return data.DepositId;
                case "EDEPITEM":
                    return data.DepositItem;
                case "ECUST":
                    return data.Customer;
                case "EAMT":
                    return data.Amount;
                case "ETRANSID":
                    return data.TransactionID;
                case "EVANREF":
                    return data.VANReference;
                case "EAUTH":
                    return data.AuthCode;
                case "ELAST4":
                    return data.Last4;
                case "EPMTTYPE":
                    return data.PaymentTypeID;
                case "EPMTDESC":
                    return data.PaymentDescription;
                case "ETRANDATE":
                    return data.TransactionDate.HasValue ? (object)data.TransactionDate.Value : DBNull.Value;
                case "EREF":
                    return data.Reference1;
                case "ESTATUS":
                    return data.Status;
                case "EMERCH":
                    return data.MerchantID;
                case "EOSTMP":
                    return data.OperatorStamp;
                case "EDSTMP":
                case "ETSTMP":
                    return data.DateTimeStamp;
                default:
                    return null;
            }
        }
    }
}
