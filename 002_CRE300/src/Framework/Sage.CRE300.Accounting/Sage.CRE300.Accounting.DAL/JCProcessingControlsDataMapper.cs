using System;
using System.Collections.Generic;
using System.Linq;
using Sage.Data.CRE;
using Sage.CRE300.Accounting.Domain;

namespace Sage.CRE300.Accounting.DAL
{
	/// <summary>
	/// JCProcessingControlsDataMapper Data Mapper class.  DO NOT MODIFY - will be replaced with generated class.
	/// </summary>
	public class JCProcessingControlsDataMapper : IDataMapper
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
			return new List<string>() { "LASTBAT", "LASTADJ", "NDOCID", "LASTLW", "LASTCR", "LASTJMC", "LAST2DV" };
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
				default:
					throw new NotImplementedException();
			}
		}

		/// <summary>
		/// Called by the <see cref="CREDataReader{T}"/> to set the specified field and value.
		/// </summary>
		/// <param name="dataObject">Object to set value on.</param>
		/// <param name="fieldName">Name of the field the value applies to.</param>
		/// <param name="value">Value of the field.</param>
		public void SetField(Object dataObject, string fieldName, Object value)
		{
			IJCProcessingControls theIJCProcessingControls = dataObject as IJCProcessingControls;
			if(theIJCProcessingControls != null)
			{
				switch (fieldName)
				{
					case "LASTBAT":
						theIJCProcessingControls.LastBatch = (System.String)value;
						break;
					case "LASTADJ":
						theIJCProcessingControls.LastAdjustmentID = (System.UInt32)value;
						break;
					case "NDOCID":
						theIJCProcessingControls.NextDocID = (System.Double)value;
						break;
					case "LASTLW":
						theIJCProcessingControls.LastLienWaiver = (System.Double)value;
						break;
					case "LASTCR":
						theIJCProcessingControls.LastCertifiedReport = (System.Double)value;
						break;
					case "LASTJMC":
						theIJCProcessingControls.LastJobMiscCompliance = (System.Double)value;
						break;
					case "LAST2DV":
						theIJCProcessingControls.LastSecondaryVendor = (System.Double)value;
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
			IJCProcessingControls theIJCProcessingControls = dataObject as IJCProcessingControls;
			object returnValue = null;
			if(theIJCProcessingControls != null)
			{
				switch (fieldName)
				{
					case "LASTBAT":
						returnValue = theIJCProcessingControls.LastBatch;
						break;
					case "LASTADJ":
						returnValue = theIJCProcessingControls.LastAdjustmentID;
						break;
					case "NDOCID":
						returnValue = theIJCProcessingControls.NextDocID;
						break;
					case "LASTLW":
						returnValue = theIJCProcessingControls.LastLienWaiver;
						break;
					case "LASTCR":
						returnValue = theIJCProcessingControls.LastCertifiedReport;
						break;
					case "LASTJMC":
						returnValue = theIJCProcessingControls.LastJobMiscCompliance;
						break;
					case "LAST2DV":
						returnValue = theIJCProcessingControls.LastSecondaryVendor;
						break;
				}
			}
			return returnValue;
		}
	}
}
