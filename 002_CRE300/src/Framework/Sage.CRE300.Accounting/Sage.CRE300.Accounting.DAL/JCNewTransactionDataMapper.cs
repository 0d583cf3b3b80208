using System;
using System.Collections.Generic;
using System.Linq;
using Sage.Data.CRE;
using Sage.CRE300.Accounting.Domain;

namespace Sage.CRE300.Accounting.DAL
{
	/// <summary>
	/// JCNewTransactionDataMapper Data Mapper class.  DO NOT MODIFY - will be replaced with generated class.
	/// </summary>
	public class JCNewTransactionDataMapper : IDataMapper
	{

		/// <summary>
		/// Called by the <see cref="CREDataReader{T}"/> before a row of data is read.
		/// </summary>
		/// <param name="dataObject">Object being loaded.</param>
		public void BeginLoadData(object dataObject)
		{
			INotifyLoadData notifyObject = dataObject as INotifyLoadData;
			if (notifyObject != null)
			{
				notifyObject.BeginLoadData();
			}
		}

		/// <summary>
		/// Called by the <see cref="CREDataReader{T}"/> after a row of data is read.
		/// </summary>
		/// <param name="dataObject">Object being loaded.</param>
		public void EndLoadData(object dataObject)
		{
			INotifyLoadData notifyObject = dataObject as INotifyLoadData;
			if (notifyObject != null)
			{
				notifyObject.EndLoadData();
			}
		}

		/// <summary>
		/// Called to get the fieldnames that this mapper uses.  For a field to be read it must be in this list.  For a field to be written, it must be in this list and also specified in the <see cref="DataFileAttribute"/> list of write fields.
		/// </summary>
		/// <returns>List of field names.</returns>
		public IEnumerable<string> GetFields()
		{
			return new List<string>() { "TJOB", "TEXTRA", "TPHASE", "TCAT", "TRANTYP", "TRUN", "TSEQ", "TRANDAT", "TACTDAT", "TDESC", "TUNITS", "TUNTCST", "TAMOUNT", "TVENDOR", "TINV", "TDSEQ", "TCCTYPE", "TSUB", "TSITEM", "TCO", "TSUBCO", "TPMTID", "TPTYPE", "TBANK", "TCHECK", "TDSTAMP", "TTSTAMP" };
		}

		/// <summary>
		/// Called to get the key field names for a specified key number. Multiple keys will be used when a file as more than one key and especially when the file has key segments (not supported in this implementation).
		/// </summary>
		/// <param name="keyNum">Key number to get field names for.</param>
		/// <returns>Enumeration of field names.</returns>
		public IEnumerable<string> GetKeyFields(int keyNum)
		{
			List<string> fields = new List<string>();
			switch (keyNum)
			{
				case 0:
					fields.Add("TJOB");
					fields.Add("TEXTRA");
					fields.Add("TPHASE");
					fields.Add("TCAT");
					fields.Add("TRANTYP");
					fields.Add("TRUN");
					fields.Add("TSEQ");
					break;
				case 4:
					fields.Add("TSUB");
					fields.Add("TSITEM");
					fields.Add("TRANTYP");
					break;
				default:
					throw new NotImplementedException();
			}
			return fields;
		}

		/// <summary>
		/// Called by the <see cref="CREDataReader{T}"/> to set the specified field and value.
		/// </summary>
		/// <param name="dataObject">Object to set value on.</param>
		/// <param name="fieldName">Name of the field the value applies to.</param>
		/// <param name="value">Value of the field.</param>
		public void SetField(Object dataObject, string fieldName, Object value)
		{
			IJCNewTransaction theIJCNewTransaction = dataObject as IJCNewTransaction;
			if(theIJCNewTransaction != null)
			{
				switch (fieldName)
				{
					case "TJOB":
						theIJCNewTransaction.Job = (System.String)value;
						break;
					case "TEXTRA":
						theIJCNewTransaction.Extra = (System.String)value;
						break;
					case "TPHASE":
						theIJCNewTransaction.CostCode = (System.String)value;
						break;
					case "TCAT":
						theIJCNewTransaction.Category = (System.String)value;
						break;
					case "TRANTYP":
						theIJCNewTransaction.TransactionType = (System.Int16)value;
						break;
					case "TRUN":
						theIJCNewTransaction.Run = (System.UInt32)value;
						break;
					case "TSEQ":
						theIJCNewTransaction.Sequence = (System.UInt32)value;
						break;
					case "TRANDAT":
						theIJCNewTransaction.TransactionDate = value.GetType() == typeof(System.DBNull) ? null : (System.DateTime?)value;
						break;
					case "TACTDAT":
						theIJCNewTransaction.AccountingDate = value.GetType() == typeof(System.DBNull) ? null : (System.DateTime?)value;
						break;
					case "TDESC":
						theIJCNewTransaction.Description = (System.String)value;
						break;
					case "TUNITS":
						theIJCNewTransaction.Units = (System.Double)value;
						break;
					case "TUNTCST":
						theIJCNewTransaction.UnitCost = (System.Double)value;
						break;
					case "TAMOUNT":
						theIJCNewTransaction.Amount = (System.Double)value;
						break;
					case "TVENDOR":
						theIJCNewTransaction.Vendor = (System.String)value;
						break;
					case "TINV":
						theIJCNewTransaction.Invoice = (System.String)value;
						break;
					case "TDSEQ":
						theIJCNewTransaction.DistSequence = (System.UInt16)value;
						break;
					case "TCCTYPE":
						theIJCNewTransaction.CommitmentType = (System.Int16)value;
						break;
					case "TSUB":
						theIJCNewTransaction.Commitment = (System.String)value;
						break;
					case "TSITEM":
						theIJCNewTransaction.CommitmentLineItem = (System.UInt16)value;
						break;
					case "TCO":
						theIJCNewTransaction.ChangeOrder = (System.String)value;
						break;
					case "TSUBCO":
						theIJCNewTransaction.CommitmentCO = (System.String)value;
						break;
					case "TPMTID":
						theIJCNewTransaction.APPaymentID = (System.Double)value;
						break;
					case "TPTYPE":
						theIJCNewTransaction.PaymentType = (System.Int16)value;
						break;
					case "TBANK":
						theIJCNewTransaction.BankAccount = (System.String)value;
						break;
					case "TCHECK":
						theIJCNewTransaction.Check = (System.UInt32)value;
						break;
					case "TDSTAMP":
						DateTime dsTmp = (DateTime)value;
						theIJCNewTransaction.DateTimeStamp = new DateTime(dsTmp.Year, dsTmp.Month, dsTmp.Day, theIJCNewTransaction.DateTimeStamp.Hour, theIJCNewTransaction.DateTimeStamp.Minute, theIJCNewTransaction.DateTimeStamp.Second);
						break;
					case "TTSTAMP":
						DateTime dtStmp = (DateTime)value;
						theIJCNewTransaction.DateTimeStamp = new DateTime(theIJCNewTransaction.DateTimeStamp.Year, theIJCNewTransaction.DateTimeStamp.Month, theIJCNewTransaction.DateTimeStamp.Day, dtStmp.Hour, dtStmp.Minute, dtStmp.Second);
						break;
				}
			}
		}

		/// <summary>
		/// Called to get a value for the specified field name from the provided object.
		/// </summary>
		/// <param name="dataObject">Object to get value from.</param>
		/// <param name="fieldName">Field name to get value for.</param>
		/// <returns>The value of the field in the object.</returns>
		public object GetField(Object dataObject, string fieldName)
		{
			IJCNewTransaction theIJCNewTransaction = dataObject as IJCNewTransaction;
			object returnValue = null;
			if(theIJCNewTransaction != null)
			{
				switch (fieldName)
				{
					case "TJOB":
						returnValue = theIJCNewTransaction.Job;
						break;
					case "TEXTRA":
						returnValue = theIJCNewTransaction.Extra;
						break;
					case "TPHASE":
						returnValue = theIJCNewTransaction.CostCode;
						break;
					case "TCAT":
						returnValue = theIJCNewTransaction.Category;
						break;
					case "TRANTYP":
						returnValue = theIJCNewTransaction.TransactionType;
						break;
					case "TRUN":
						returnValue = theIJCNewTransaction.Run;
						break;
					case "TSEQ":
						returnValue = theIJCNewTransaction.Sequence;
						break;
					case "TRANDAT":
						returnValue = theIJCNewTransaction.TransactionDate;
						break;
					case "TACTDAT":
						returnValue = theIJCNewTransaction.AccountingDate;
						break;
					case "TDESC":
						returnValue = theIJCNewTransaction.Description;
						break;
					case "TUNITS":
						returnValue = theIJCNewTransaction.Units;
						break;
					case "TUNTCST":
						returnValue = theIJCNewTransaction.UnitCost;
						break;
					case "TAMOUNT":
						returnValue = theIJCNewTransaction.Amount;
						break;
					case "TVENDOR":
						returnValue = theIJCNewTransaction.Vendor;
						break;
					case "TINV":
						returnValue = theIJCNewTransaction.Invoice;
						break;
					case "TDSEQ":
						returnValue = theIJCNewTransaction.DistSequence;
						break;
					case "TCCTYPE":
						returnValue = theIJCNewTransaction.CommitmentType;
						break;
					case "TSUB":
						returnValue = theIJCNewTransaction.Commitment;
						break;
					case "TSITEM":
						returnValue = theIJCNewTransaction.CommitmentLineItem;
						break;
					case "TCO":
						returnValue = theIJCNewTransaction.ChangeOrder;
						break;
					case "TSUBCO":
						returnValue = theIJCNewTransaction.CommitmentCO;
						break;
					case "TPMTID":
						returnValue = theIJCNewTransaction.APPaymentID;
						break;
					case "TPTYPE":
						returnValue = theIJCNewTransaction.PaymentType;
						break;
					case "TBANK":
						returnValue = theIJCNewTransaction.BankAccount;
						break;
					case "TCHECK":
						returnValue = theIJCNewTransaction.Check;
						break;
					case "TDSTAMP":
						returnValue = theIJCNewTransaction.DateTimeStamp;
						break;
					case "TTSTAMP":
						returnValue = theIJCNewTransaction.DateTimeStamp;
						break;
				}
			}
			return returnValue;
		}
	}
}
