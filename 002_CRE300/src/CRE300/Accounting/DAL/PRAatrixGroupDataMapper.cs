using System;
using System.Collections.Generic;
using Sage.Data.CRE;
using Sage.CRE300.Accounting.Domain;

namespace Sage.CRE300.Accounting.DAL
{
	/// <summary>
	/// PRAatrixGroupDataMapper Data Mapper class.
	/// </summary>
	public class PRAatrixGroupDataMapper : IDataMapper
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
			return new List<string>() { "AXGRPID", "AXGDESC", "AXSTATE", "AXTYPE", "AXEMPID", "AXW2DES", "AXSUBJ", "AXACTIV" };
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
					fields.Add(PRAatrixGroupCol.AXGRPID);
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
			IPRAatrixGroup theIPRAatrixGroup = dataObject as IPRAatrixGroup;
			if(theIPRAatrixGroup != null)
			{
				switch (fieldName)
				{
					case PRAatrixGroupCol.AXGRPID:
						theIPRAatrixGroup.AatrixGroupId = (System.String)value;
						break;
					case PRAatrixGroupCol.AXGDESC:
						theIPRAatrixGroup.GroupDescription = (System.String)value;
						break;
					case PRAatrixGroupCol.AXSTATE:
						theIPRAatrixGroup.State = (System.String)value;
						break;
					case PRAatrixGroupCol.AXTYPE:
						theIPRAatrixGroup.AatrixTaxCode = (System.UInt16)value;
						break;
					case PRAatrixGroupCol.AXEMPID:
						theIPRAatrixGroup.EmployerId = (System.String)value;
						break;
					case PRAatrixGroupCol.AXW2DES:
						theIPRAatrixGroup.W2Description = (System.String)value;
						break;
					case PRAatrixGroupCol.AXSUBJ:
						theIPRAatrixGroup.UseSubjectTo = (System.Int16)value;
						break;
					case PRAatrixGroupCol.AXACTIV:
						theIPRAatrixGroup.GroupIsActive = (System.Boolean)value;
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
			IPRAatrixGroup theIPRAatrixGroup = dataObject as IPRAatrixGroup;
			object returnValue = null;
			if(theIPRAatrixGroup != null)
			{
				switch (fieldName)
				{
					case PRAatrixGroupCol.AXGRPID:
						returnValue = theIPRAatrixGroup.AatrixGroupId;
						break;
					case PRAatrixGroupCol.AXGDESC:
						returnValue = theIPRAatrixGroup.GroupDescription;
						break;
					case PRAatrixGroupCol.AXSTATE:
						returnValue = theIPRAatrixGroup.State;
						break;
					case PRAatrixGroupCol.AXTYPE:
						returnValue = theIPRAatrixGroup.AatrixTaxCode;
						break;
					case PRAatrixGroupCol.AXEMPID:
						returnValue = theIPRAatrixGroup.EmployerId;
						break;
					case PRAatrixGroupCol.AXW2DES:
						returnValue = theIPRAatrixGroup.W2Description;
						break;
					case PRAatrixGroupCol.AXSUBJ:
						returnValue = theIPRAatrixGroup.UseSubjectTo;
						break;
					case PRAatrixGroupCol.AXACTIV:
						returnValue = theIPRAatrixGroup.GroupIsActive;
						break;
				}
			}
			return returnValue;
		}
	}
}
