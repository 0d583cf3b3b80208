/*
 * Maps an accounts-payable invoice record to and from an IAPInvoice object by field name. A reader
 * calls BeginLoadData, then SetField for each column of a row, then EndLoadData. When writing,
 * GetField reads each named value back off the object. GetFields lists every name the mapper
 * accepts, and GetKeyFields gives the columns of the single supported key. Nullable date columns
 * arrive as DBNull and become null. One DateTimeStamp property is built from two columns: one
 * supplies the date part and the other the time part.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sage.Data.CRE;
using Sage.CRE300.Accounting.Domain;

namespace Sage.CRE300.Accounting.DAL
{
	/// <summary>
	/// APInvoiceDataMapper Data Mapper class.  DO NOT MODIFY - will be replaced with generated class.
	/// </summary>
	public class APInvoiceDataMapper : IDataMapper
	{

		/// <summary>
		/// Called by the <see cref="CREDataReader{T}"/> before a row of data is read.
		/// </summary>
		/// <param name="dataObject">Object being loaded.</param>
		public void BeginLoadData(object dataObject)
		{
			// The "as" cast gives null for an object that does not implement INotifyLoadData, so
			// such objects are loaded without any begin notification instead of causing an error.
			INotifyLoadData notifyObject = dataObject as INotifyLoadData;
			if (notifyObject != null)
			{
				// Pairs with EndLoadData: the reader calls this before the row's SetField calls
				// and calls EndLoadData after them, so the object can tell that a load is in
				// progress.
				notifyObject.BeginLoadData();
			}
		}

		/// <summary>
		/// Called by the <see cref="CREDataReader{T}"/> after a row of data is read.
		/// </summary>
		/// <param name="dataObject">Object being loaded.</param>
		public void EndLoadData(object dataObject)
		{
			// As in BeginLoadData, objects without INotifyLoadData are skipped silently.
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
			// A new list is built on every call, so a caller may change what it gets back without
			// affecting later calls. Each name must match a case label in SetField and GetField
			// character for character. A listed name with no matching case would be read and
			// written as nothing, with no error.
			return new List<string>() { "OIVND", "OIINV", "OIDESC", "OISTAT", "OIAMT", "OITAX", "OIDSC", "OIRET", "OIMDED", "OIAMTPD", "OITAXPD", "OIDSCT", "OIDSCL", "OIRETH", "OIRETPD", "OIMDEDA", "OIPPSD", "OIDATE", "OIDTRCV", "OIDSCDT", "OIPMTDT", "OIACCDT", "OICRTBY", "OIAPPL", "OIBATCH", "OISRC", "OIDPLOC", "OIDPMAP", "OIRUN", "OISEQ", "OIPNDNG", "OISESSN", "OIDUEDT", "OICMPLT", "OIAPRVD", "OICODE1", "OICODE2", "OIOJRN", "OISNAME", "OISADR1", "OISADR2", "OISCITY", "OISST", "OISZIP", "OIGENDT", "OIHOLD", "OIINCLD", "OIPAMT", "OIPRETP", "OIPDSC", "OIPRETH", "OIPMDED", "OIMEMO", "OISAMTV", "OIOSTMP", "OIDSTMP", "OITSTMP" };
		}

		/// <summary>
		/// Called to get the key field names for a specified key number. Multiple keys will be used when a file as more than one key and especially when the file has key segments (not supported in this implementation).
		/// </summary>
		/// <param name="keyNum">Key number to get field names for.</param>
		/// <returns>Enumeration of field names.</returns>
		public IEnumerable<string> GetKeyFields(int keyNum)
		{
			// The list is filled per call and returned only for supported key numbers.
			List<string> fields = new List<string>();
			switch (keyNum)
			{
				case 0:
					// Key 0 is a two-part key, vendor followed by invoice, in that order.
					fields.Add("OIVND");
					fields.Add("OIINV");
					break;
				default:
					// Any key number other than 0 throws, so callers must look records up by key 0
					// only.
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
			// A data object that is not an IAPInvoice is ignored, and so is a field name with no
			// case below. In both situations the call returns without setting anything.
			IAPInvoice theIAPInvoice = dataObject as IAPInvoice;
			if(theIAPInvoice != null)
			{
				switch (fieldName)
				{
					case "OIVND":
						// Every cast below unboxes or converts directly, so the value must arrive
						// as exactly the named type. A string cast accepts null, but unboxing null
						// to a value type throws NullReferenceException.
						theIAPInvoice.Vendor = (System.String)value;
						break;
					case "OIINV":
						theIAPInvoice.Invoice = (System.String)value;
						break;
					case "OIDESC":
						theIAPInvoice.Description = (System.String)value;
						break;
					case "OISTAT":
						// Unboxing needs the exact boxed type: a boxed Int32 here would throw
						// InvalidCastException even when its value fits in an Int16.
						theIAPInvoice.Status = (System.Int16)value;
						break;
					case "OIAMT":
						theIAPInvoice.Amount = (System.Double)value;
						break;
					case "OITAX":
						theIAPInvoice.Tax = (System.Double)value;
						break;
					case "OIDSC":
						theIAPInvoice.DiscountOffered = (System.Double)value;
						break;
					case "OIRET":
						theIAPInvoice.Retainage = (System.Double)value;
						break;
					case "OIMDED":
						theIAPInvoice.WorkersComp = (System.Double)value;
						break;
					case "OIAMTPD":
						theIAPInvoice.AmountPaid = (System.Double)value;
						break;
					case "OITAXPD":
						theIAPInvoice.TaxPaid = (System.Double)value;
						break;
					case "OIDSCT":
						theIAPInvoice.DiscountTaken = (System.Double)value;
						break;
					case "OIDSCL":
						theIAPInvoice.DiscountLost = (System.Double)value;
						break;
					case "OIRETH":
						theIAPInvoice.RetainageHeld = (System.Double)value;
						break;
					case "OIRETPD":
						theIAPInvoice.RetainagePaid = (System.Double)value;
						break;
					case "OIMDEDA":
						theIAPInvoice.WorkersCompApplied = (System.Double)value;
						break;
					case "OIPPSD":
						theIAPInvoice.MiscDeduction2Deducted = (System.Double)value;
						break;
					case "OIDATE":
						// Calling GetType on a null value throws, so a missing date must come in
						// as DBNull, which becomes null. Any other value must be a boxed DateTime;
						// unboxing it to DateTime? yields that date.
						theIAPInvoice.InvoiceDate = value.GetType() == typeof(System.DBNull) ? null : (System.DateTime?)value;
						break;
					case "OIDTRCV":
						theIAPInvoice.DateReceived = value.GetType() == typeof(System.DBNull) ? null : (System.DateTime?)value;
						break;
					case "OIDSCDT":
						theIAPInvoice.DiscountDate = value.GetType() == typeof(System.DBNull) ? null : (System.DateTime?)value;
						break;
					case "OIPMTDT":
						theIAPInvoice.PaymentDate = value.GetType() == typeof(System.DBNull) ? null : (System.DateTime?)value;
						break;
					case "OIACCDT":
						theIAPInvoice.AccountingDate = value.GetType() == typeof(System.DBNull) ? null : (System.DateTime?)value;
						break;
					case "OICRTBY":
						theIAPInvoice.Createdby = (System.String)value;
						break;
					case "OIAPPL":
						theIAPInvoice.ApplofOrigin = (System.String)value;
						break;
					case "OIBATCH":
						theIAPInvoice.Batch = (System.String)value;
						break;
					case "OISRC":
						theIAPInvoice.BatchSource = (System.Int16)value;
						break;
					case "OIDPLOC":
						theIAPInvoice.DPLocation = (System.String)value;
						break;
					case "OIDPMAP":
						theIAPInvoice.DPMapID = (System.String)value;
						break;
					case "OIRUN":
						// Must arrive as a boxed UInt32; the same exact-type rule applies to the
						// Sequence, Byte and Boolean fields that follow.
						theIAPInvoice.Run = (System.UInt32)value;
						break;
					case "OISEQ":
						theIAPInvoice.Sequence = (System.UInt32)value;
						break;
					case "OIPNDNG":
						theIAPInvoice.PendingInvoice = (System.Boolean)value;
						break;
					case "OISESSN":
						theIAPInvoice.Session = (System.String)value;
						break;
					case "OIDUEDT":
						theIAPInvoice.DueBackDate = value.GetType() == typeof(System.DBNull) ? null : (System.DateTime?)value;
						break;
					case "OICMPLT":
						theIAPInvoice.Completed = (System.Boolean)value;
						break;
					case "OIAPRVD":
						theIAPInvoice.Approved = (System.Boolean)value;
						break;
					case "OICODE1":
						theIAPInvoice.InvoiceCode1 = (System.String)value;
						break;
					case "OICODE2":
						theIAPInvoice.InvoiceCode2 = (System.String)value;
						break;
					case "OIOJRN":
						theIAPInvoice.Journal = (System.Byte)value;
						break;
					case "OISNAME":
						theIAPInvoice.SmryPayeeName = (System.String)value;
						break;
					case "OISADR1":
						theIAPInvoice.SmryPayeeAddress1 = (System.String)value;
						break;
					case "OISADR2":
						theIAPInvoice.SmryPayeeAddress2 = (System.String)value;
						break;
					case "OISCITY":
						theIAPInvoice.SmryPayeeCity = (System.String)value;
						break;
					case "OISST":
						theIAPInvoice.SmryPayeeState = (System.String)value;
						break;
					case "OISZIP":
						theIAPInvoice.SmryPayeeZIP = (System.String)value;
						break;
					case "OIGENDT":
						theIAPInvoice.GenerateDate = value.GetType() == typeof(System.DBNull) ? null : (System.DateTime?)value;
						break;
					case "OIHOLD":
						theIAPInvoice.OnholdStatus = (System.Byte)value;
						break;
					case "OIINCLD":
						theIAPInvoice.IncludedforPmt = (System.Boolean)value;
						break;
					case "OIPAMT":
						theIAPInvoice.PmtAmount = (System.Double)value;
						break;
					case "OIPRETP":
						theIAPInvoice.PmtRetainagetoPay = (System.Double)value;
						break;
					case "OIPDSC":
						theIAPInvoice.PmtDisctoApply = (System.Double)value;
						break;
					case "OIPRETH":
						theIAPInvoice.PmtRetainagetoHold = (System.Double)value;
						break;
					case "OIPMDED":
						theIAPInvoice.PmtWorkersCompDeduct = (System.Double)value;
						break;
					case "OIMEMO":
						theIAPInvoice.PaymentMemo = (System.String)value;
						break;
					case "OISAMTV":
						theIAPInvoice.SkipAmountVerifications = (System.Boolean)value;
						break;
					case "OIOSTMP":
						theIAPInvoice.OperatorStamp = (System.String)value;
						break;
					case "OIDSTMP":
						// OIDSTMP and OITSTMP both write the single DateTimeStamp property. This
						// case replaces only the year, month and day and keeps the hour, minute
						// and second already there. For example, if the stamp holds 14:05:30 and
						// this column brings some day at 00:00:00, the result is that day at
						// 14:05:30. Milliseconds become zero and the DateTime kind becomes
						// Unspecified.
						DateTime dsTmp = (DateTime)value;
						theIAPInvoice.DateTimeStamp = new DateTime(dsTmp.Year, dsTmp.Month, dsTmp.Day, theIAPInvoice.DateTimeStamp.Hour, theIAPInvoice.DateTimeStamp.Minute, theIAPInvoice.DateTimeStamp.Second);
						break;
					case "OITSTMP":
						DateTime dtStmp = (DateTime)value;
						// This case keeps the stamp's existing date and takes only the hour,
						// minute and second from the column. Because each of the two cases
						// replaces only its own part, the combined stamp comes out the same
						// whichever of the two columns is set first.
						theIAPInvoice.DateTimeStamp = new DateTime(theIAPInvoice.DateTimeStamp.Year, theIAPInvoice.DateTimeStamp.Month, theIAPInvoice.DateTimeStamp.Day, dtStmp.Hour, dtStmp.Minute, dtStmp.Second);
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
			IAPInvoice theIAPInvoice = dataObject as IAPInvoice;
			// Stays null for a non-IAPInvoice object or an unknown field name, so a caller cannot
			// tell those cases apart from a property whose value really is null.
			object returnValue = null;
			if(theIAPInvoice != null)
			{
				switch (fieldName)
				{
					case "OIVND":
						returnValue = theIAPInvoice.Vendor;
						break;
					case "OIINV":
						returnValue = theIAPInvoice.Invoice;
						break;
					case "OIDESC":
						returnValue = theIAPInvoice.Description;
						break;
					case "OISTAT":
						returnValue = theIAPInvoice.Status;
						break;
					case "OIAMT":
						returnValue = theIAPInvoice.Amount;
						break;
					case "OITAX":
						returnValue = theIAPInvoice.Tax;
						break;
					case "OIDSC":
						returnValue = theIAPInvoice.DiscountOffered;
						break;
					case "OIRET":
						returnValue = theIAPInvoice.Retainage;
						break;
					case "OIMDED":
						returnValue = theIAPInvoice.WorkersComp;
						break;
					case "OIAMTPD":
						returnValue = theIAPInvoice.AmountPaid;
						break;
					case "OITAXPD":
						returnValue = theIAPInvoice.TaxPaid;
						break;
					case "OIDSCT":
						returnValue = theIAPInvoice.DiscountTaken;
						break;
					case "OIDSCL":
						returnValue = theIAPInvoice.DiscountLost;
						break;
					case "OIRETH":
						returnValue = theIAPInvoice.RetainageHeld;
						break;
					case "OIRETPD":
						returnValue = theIAPInvoice.RetainagePaid;
						break;
					case "OIMDEDA":
						returnValue = theIAPInvoice.WorkersCompApplied;
						break;
					case "OIPPSD":
						returnValue = theIAPInvoice.MiscDeduction2Deducted;
						break;
					case "OIDATE":
						// A DateTime? boxes to null when it has no value, not to DBNull. Writers
						// therefore receive null for a missing date, even though SetField expects
						// DBNull when reading.
						returnValue = theIAPInvoice.InvoiceDate;
						break;
					case "OIDTRCV":
						returnValue = theIAPInvoice.DateReceived;
						break;
					case "OIDSCDT":
						returnValue = theIAPInvoice.DiscountDate;
						break;
					case "OIPMTDT":
						returnValue = theIAPInvoice.PaymentDate;
						break;
					case "OIACCDT":
						returnValue = theIAPInvoice.AccountingDate;
						break;
					case "OICRTBY":
						returnValue = theIAPInvoice.Createdby;
						break;
					case "OIAPPL":
						returnValue = theIAPInvoice.ApplofOrigin;
						break;
					case "OIBATCH":
						returnValue = theIAPInvoice.Batch;
						break;
					case "OISRC":
						returnValue = theIAPInvoice.BatchSource;
						break;
					case "OIDPLOC":
						returnValue = theIAPInvoice.DPLocation;
						break;
					case "OIDPMAP":
						returnValue = theIAPInvoice.DPMapID;
						break;
					case "OIRUN":
						returnValue = theIAPInvoice.Run;
						break;
					case "OISEQ":
						returnValue = theIAPInvoice.Sequence;
						break;
					case "OIPNDNG":
						returnValue = theIAPInvoice.PendingInvoice;
						break;
					case "OISESSN":
						returnValue = theIAPInvoice.Session;
						break;
					case "OIDUEDT":
						returnValue = theIAPInvoice.DueBackDate;
						break;
					case "OICMPLT":
						returnValue = theIAPInvoice.Completed;
						break;
					case "OIAPRVD":
						returnValue = theIAPInvoice.Approved;
						break;
					case "OICODE1":
						returnValue = theIAPInvoice.InvoiceCode1;
						break;
					case "OICODE2":
						returnValue = theIAPInvoice.InvoiceCode2;
						break;
					case "OIOJRN":
						returnValue = theIAPInvoice.Journal;
						break;
					case "OISNAME":
						returnValue = theIAPInvoice.SmryPayeeName;
						break;
					case "OISADR1":
						returnValue = theIAPInvoice.SmryPayeeAddress1;
						break;
					case "OISADR2":
						returnValue = theIAPInvoice.SmryPayeeAddress2;
						break;
					case "OISCITY":
						returnValue = theIAPInvoice.SmryPayeeCity;
						break;
					case "OISST":
						returnValue = theIAPInvoice.SmryPayeeState;
						break;
					case "OISZIP":
						returnValue = theIAPInvoice.SmryPayeeZIP;
						break;
					case "OIGENDT":
						returnValue = theIAPInvoice.GenerateDate;
						break;
					case "OIHOLD":
						returnValue = theIAPInvoice.OnholdStatus;
						break;
					case "OIINCLD":
						returnValue = theIAPInvoice.IncludedforPmt;
						break;
					case "OIPAMT":
						returnValue = theIAPInvoice.PmtAmount;
						break;
					case "OIPRETP":
						returnValue = theIAPInvoice.PmtRetainagetoPay;
						break;
					case "OIPDSC":
						returnValue = theIAPInvoice.PmtDisctoApply;
						break;
					case "OIPRETH":
						returnValue = theIAPInvoice.PmtRetainagetoHold;
						break;
					case "OIPMDED":
						returnValue = theIAPInvoice.PmtWorkersCompDeduct;
						break;
					case "OIMEMO":
						returnValue = theIAPInvoice.PaymentMemo;
						break;
					case "OISAMTV":
						returnValue = theIAPInvoice.SkipAmountVerifications;
						break;
					case "OIOSTMP":
						returnValue = theIAPInvoice.OperatorStamp;
						break;
					case "OIDSTMP":
						// Both stamp fields return the whole DateTimeStamp; whoever writes the
						// column has to take the date part from it.
						returnValue = theIAPInvoice.DateTimeStamp;
						break;
					case "OITSTMP":
						// Same full value as OIDSTMP; for this column the time part is the one
						// that matters.
						returnValue = theIAPInvoice.DateTimeStamp;
						break;
				}
			}
			return returnValue;
		}
	}
}
