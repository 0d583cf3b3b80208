using System;
using System.Collections.Generic;
using Sage.Data.CRE;
using Sage.CRE300.Accounting.Domain;

namespace Sage.CRE300.Accounting.DAL
{
	/// <summary>
	/// PREFTSettingsDataMapper Data Mapper class.
	/// </summary>
	public class PREFTSettingsDataMapper : IDataMapper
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
			return new List<string>() { "EFTORIG", "EFTDEST", "EFTRINST", "EFTRBRN", "EFTRACCT", "EFTSINST", "EFTSBRN", "EFTSACCT", "EFTHRET", "EFTTRACE" };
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
			IPREFTSettings theIPREFTSettings = dataObject as IPREFTSettings;
			if(theIPREFTSettings != null)
			{
				switch (fieldName)
				{
					case "EFTORIG":
						theIPREFTSettings.OriginatorsID = (System.String)value;
						break;
					case "EFTDEST":
						theIPREFTSettings.DestinationDataCentre = (System.UInt32)value;
						break;
					case "EFTRINST":
						theIPREFTSettings.ReturnsInstitutionID = (System.UInt16)value;
						break;
					case "EFTRBRN":
						theIPREFTSettings.ReturnsBranchRoutingNumber = (System.UInt32)value;
						break;
					case "EFTRACCT":
						theIPREFTSettings.ReturnsAccountNumber = (System.String)value;
						break;
					case "EFTSINST":
						theIPREFTSettings.SettlementInstitutionID = (System.UInt16)value;
						break;
					case "EFTSBRN":
						theIPREFTSettings.SettlementBranchRoutingNumber = (System.UInt32)value;
						break;
					case "EFTSACCT":
						theIPREFTSettings.SettlementAccountNumber = (System.String)value;
						break;
					case "EFTHRET":
						theIPREFTSettings.IncludeOptionalHardReturn = (System.Boolean)value;
						break;
					case "EFTTRACE":
						theIPREFTSettings.IncludeItemTrace = (System.Boolean)value;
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
			IPREFTSettings theIPREFTSettings = dataObject as IPREFTSettings;
			object returnValue = null;
			if(theIPREFTSettings != null)
			{
				switch (fieldName)
				{
					case "EFTORIG":
						returnValue = theIPREFTSettings.OriginatorsID;
						break;
					case "EFTDEST":
						returnValue = theIPREFTSettings.DestinationDataCentre;
						break;
					case "EFTRINST":
						returnValue = theIPREFTSettings.ReturnsInstitutionID;
						break;
					case "EFTRBRN":
						returnValue = theIPREFTSettings.ReturnsBranchRoutingNumber;
						break;
					case "EFTRACCT":
						returnValue = theIPREFTSettings.ReturnsAccountNumber;
						break;
					case "EFTSINST":
						returnValue = theIPREFTSettings.SettlementInstitutionID;
						break;
					case "EFTSBRN":
						returnValue = theIPREFTSettings.SettlementBranchRoutingNumber;
						break;
					case "EFTSACCT":
						returnValue = theIPREFTSettings.SettlementAccountNumber;
						break;
					case "EFTHRET":
						returnValue = theIPREFTSettings.IncludeOptionalHardReturn;
						break;
					case "EFTTRACE":
						returnValue = theIPREFTSettings.IncludeItemTrace;
						break;
				}
			}
			return returnValue;
		}
	}
}
