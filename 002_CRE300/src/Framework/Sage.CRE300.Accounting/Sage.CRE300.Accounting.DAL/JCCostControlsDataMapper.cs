using System;
using System.Collections.Generic;
using System.Linq;
using Sage.Data.CRE;
using Sage.CRE300.Accounting.Domain;

namespace Sage.CRE300.Accounting.DAL
{
	/// <summary>
	/// JCCostControlsDataMapper Data Mapper class.  DO NOT MODIFY - will be replaced with generated class.
	/// </summary>
	public class JCCostControlsDataMapper : IDataMapper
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
			return new List<string>() { "CPROHIB", "PSUBDSN", "PSUBDT", "PPODSN", "PPODT", "PSCODSN", "PSCODT", "PPCODSN", "PPCODT", "PCODSN", "PCODT" };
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
			IJCCostControls theIJCCostControls = dataObject as IJCCostControls;
			if(theIJCCostControls != null)
			{
				switch (fieldName)
				{
					case "CPROHIB":
						theIJCCostControls.ProbhibClosedJob = (System.Boolean)value;
						break;
					case "PSUBDSN":
						theIJCCostControls.SubcontractDesign = (System.String)value;
						break;
					case "PSUBDT":
						theIJCCostControls.SubcontractDesignType = (System.Int16)value;
						break;
					case "PPODSN":
						theIJCCostControls.PurchaseOrderDesign = (System.String)value;
						break;
					case "PPODT":
						theIJCCostControls.PurchaseOrderDesignType = (System.Int16)value;
						break;
					case "PSCODSN":
						theIJCCostControls.SubcontractCommitmentCODesign = (System.String)value;
						break;
					case "PSCODT":
						theIJCCostControls.SubcontractCommitmentCODesignType = (System.Int16)value;
						break;
					case "PPCODSN":
						theIJCCostControls.PurchaseOrderCommitmentCODesign = (System.String)value;
						break;
					case "PPCODT":
						theIJCCostControls.PurchaseOrderCommitmentCODesignType = (System.Int16)value;
						break;
					case "PCODSN":
						theIJCCostControls.ChangeOrderDesign = (System.String)value;
						break;
					case "PCODT":
						theIJCCostControls.ChangeOrderDesignType = (System.Int16)value;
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
			IJCCostControls theIJCCostControls = dataObject as IJCCostControls;
			object returnValue = null;
			if(theIJCCostControls != null)
			{
				switch (fieldName)
				{
					case "CPROHIB":
						returnValue = theIJCCostControls.ProbhibClosedJob;
						break;
					case "PSUBDSN":
						returnValue = theIJCCostControls.SubcontractDesign;
						break;
					case "PSUBDT":
						returnValue = theIJCCostControls.SubcontractDesignType;
						break;
					case "PPODSN":
						returnValue = theIJCCostControls.PurchaseOrderDesign;
						break;
					case "PPODT":
						returnValue = theIJCCostControls.PurchaseOrderDesignType;
						break;
					case "PSCODSN":
						returnValue = theIJCCostControls.SubcontractCommitmentCODesign;
						break;
					case "PSCODT":
						returnValue = theIJCCostControls.SubcontractCommitmentCODesignType;
						break;
					case "PPCODSN":
						returnValue = theIJCCostControls.PurchaseOrderCommitmentCODesign;
						break;
					case "PPCODT":
						returnValue = theIJCCostControls.PurchaseOrderCommitmentCODesignType;
						break;
					case "PCODSN":
						returnValue = theIJCCostControls.ChangeOrderDesign;
						break;
					case "PCODT":
						returnValue = theIJCCostControls.ChangeOrderDesignType;
						break;
				}
			}
			return returnValue;
		}
	}
}
