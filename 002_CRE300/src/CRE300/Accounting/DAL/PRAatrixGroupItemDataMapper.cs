using System;
using System.Collections.Generic;
using Sage.Data.CRE;
using Sage.CRE300.Accounting.Domain;

namespace Sage.CRE300.Accounting.DAL
{
	/// <summary>
	/// PRAatrixGroupItemDataMapper Data Mapper class.
	/// </summary>
	public class PRAatrixGroupItemDataMapper : IDataMapper
	{

		/// <summary>
		/// Called before a row of data is read.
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
		/// Called after a row of data is read.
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
		/// Called to get the fieldnames that this mapper uses.
		/// </summary>
		/// <returns>List of field names.</returns>
		public IEnumerable<string> GetFields()
		{
			return new List<string>() { "AIGRPID", "AIPRID", "AILEVEL" };
		}

		/// <summary>
		/// Called to get the key field names for a specified key number.
		/// </summary>
		/// <param name="keyNum">Key number to get field names for.</param>
		/// <returns>Enumeration of field names.</returns>
		public IEnumerable<string> GetKeyFields(int keyNum)
		{
			List<string> fields = new List<string>();
			switch (keyNum)
			{
				case 0:
					fields.Add(PRAatrixGroupItemCol.AIGRPID);
					fields.Add(PRAatrixGroupItemCol.AIPRID);
					break;
				default:
					throw new NotImplementedException();
			}
			return fields;
		}

		/// <summary>
		/// Called to set the specified field and value.
		/// </summary>
		/// <param name="dataObject">Object to set value on.</param>
		/// <param name="fieldName">Name of the field the value applies to.</param>
		/// <param name="value">Value of the field.</param>
		public void SetField(Object dataObject, string fieldName, Object value)
		{
			IPRAatrixGroupItem theIPRAatrixGroupItem = dataObject as IPRAatrixGroupItem;
			if(theIPRAatrixGroupItem != null)
			{
				switch (fieldName)
				{
					case PRAatrixGroupItemCol.AIGRPID:
						theIPRAatrixGroupItem.AatrixGroupId = (System.String)value;
						break;
					case PRAatrixGroupItemCol.AIPRID:
						theIPRAatrixGroupItem.PRItemId = (System.String)value;
						break;
					case PRAatrixGroupItemCol.AILEVEL:
						theIPRAatrixGroupItem.TaxLevel = (System.Int16)value;
						break;
				}
			}
		}

		/// <summary>
		/// Called to get a value for the specified field name from the provided object.
		/// </summary>
		/// <param name="dataObject">Object to get the value from.</param>
		/// <param name="fieldName">Name of the field to get the value of.</param>
		/// <returns>The value of the field in the object.</returns>
		public object GetField(Object dataObject, string fieldName)
		{
			IPRAatrixGroupItem theIPRAatrixGroupItem = dataObject as IPRAatrixGroupItem;
			object returnValue = null;
			if(theIPRAatrixGroupItem != null)
			{
				switch (fieldName)
				{
					case PRAatrixGroupItemCol.AIGRPID:
						returnValue = theIPRAatrixGroupItem.AatrixGroupId;
						break;
					case PRAatrixGroupItemCol.AIPRID:
						returnValue = theIPRAatrixGroupItem.PRItemId;
						break;
					case PRAatrixGroupItemCol.AILEVEL:
						returnValue = theIPRAatrixGroupItem.TaxLevel;
						break;
				}
			}
			return returnValue;
		}
	}
}
