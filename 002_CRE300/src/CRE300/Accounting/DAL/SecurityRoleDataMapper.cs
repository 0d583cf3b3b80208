using System;
using System.Collections.Generic;
using Sage.Data.CRE;
using Sage.CRE300.Accounting.Domain;

namespace Sage.CRE300.Accounting.DAL
{
	/// <summary>
	/// SecurityRoleDataMapper Data Mapper class.
	/// </summary>
	public class SecurityRoleDataMapper : IDataMapper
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
			return new List<string>() { "ROLNAME", "ROLDISP" };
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
					fields.Add("ROLNAME");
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
			SecurityRole theSecurityRole = dataObject as SecurityRole;
			if(theSecurityRole != null)
			{
				switch (fieldName)
				{
					case "ROLNAME":
						theSecurityRole.RoleName = (System.String)value;
						break;
					case "ROLDISP":
						theSecurityRole.Displayed = (System.Boolean)value;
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
			SecurityRole theSecurityRole = dataObject as SecurityRole;
			object returnValue = null;
			if(theSecurityRole != null)
			{
				switch (fieldName)
				{
					case "ROLNAME":
						returnValue = theSecurityRole.RoleName;
						break;
					case "ROLDISP":
						returnValue = theSecurityRole.Displayed;
						break;
				}
			}
			return returnValue;
		}
	}
}
