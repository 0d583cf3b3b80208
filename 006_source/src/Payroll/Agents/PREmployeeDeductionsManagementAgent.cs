/*
 * Adds column-level rules and side effects to the PREmployeeDeductions table by subscribing to its
 * ColumnChanging and ColumnChanged events when the agent activates. A change to EDDEDID is
 * detected in ColumnChanging and acted on in ColumnChanged. There, garnishment-type deductions
 * force EDAUTO to true and the stored EDAMT is rechecked against the calculation method. Other
 * columns are refused until EDDEDID is filled, EDAMT is checked as it changes, and under en-US a
 * changed EDBNKI must pass routing-number validation. Deduction definitions are fetched through an
 * EntityService and cached per agent instance, and every failure is posted to the working set's
 * message board and then thrown.
 */
namespace Sage.Business.CRE.Payroll.Agents
{
	//using statements
	using System;
	using System.Collections;
	using System.Data;
	using System.Threading;

	using Sage.AOF;
	using Sage.Business.AOF;
	using Sage.Data.AOF;
	using Sage.Messaging;
	using Sage.ELNETIA.Payroll.Public;

	using Sage.Business.CRE.Payroll;
	using Sage.Business.CRE.Payroll.Common;
	using Sage.Business.Shared.GovernmentFields;

	//using static metadata string values
	using PRMetaDataTables = Sage.Business.CRE.Payroll.PRDatabaseConstants;

	/// <summary>
	/// Summary description for PREmployeeDeductionsManagementAgent.
	/// </summary>
	public class PREmployeeDeductionsManagementAgent : Agent
	{
		/// <summary>
		/// Created on first use by the EntityService property and reused for every deduction
		/// lookup.
		/// </summary>
		private EntityService _es;
		/// <summary>
		/// ColumnChanging sets this when EDDEDID gets a different value, and the following
		/// ColumnChanged clears it. Only a real change triggers the prefill and amount recheck, so
		/// assigning the same ID again does neither.
		/// </summary>
		private bool _bDedIDChanged;
		private string _dataSetName = "PRData";
		/// <summary>
		/// Maps a deduction ID string to the single definition row returned for it. Only successful
		/// lookups are stored, so an ID that failed is queried again next time, and entries are
		/// never removed for the life of the agent.
		/// </summary>
		Hashtable _deductionIDRowCache = new Hashtable();
		//----------------------------------------------------
		public PREmployeeDeductionsManagementAgent() : base() 
		{ }


		//----------------------------------------------------		
		protected override void OnActivate() 
		{
			// DataSetName must be set before activation. If the data set or the
			// PREmployeeDeductions table is absent at this point, no handlers are attached and
			// none of the rules below apply.
			if(base.workingSet.Contains(DataSetName))
			{
				DataSet PRDS = (DataSet) base.workingSet.GetValue(DataSetName);
				if (PRDS.Tables.Contains("PREmployeeDeductions"))
				{
					DataTable dt = PRDS.Tables["PREmployeeDeductions"];
					dt.ColumnChanging += new DataColumnChangeEventHandler(Table_ColumnChanging);
					dt.ColumnChanged += new DataColumnChangeEventHandler(Table_ColumnChanged);
				}
			}
		}


		//----------------------------------------------------
		/// <summary>
		/// The name of the data set. If not set, the name "PRData" will be used.
		/// </summary>
		public string DataSetName
		{
			get { return _dataSetName; }
			set { _dataSetName = value; }
		}

		//----------------------------------------------------
		private void Table_ColumnChanged(object sender, DataColumnChangeEventArgs e)
		{
			if(e.Column.ColumnName == "EDDEDID")
			{
				if(_bDedIDChanged)
				{
					// The flag is cleared before PrefillDeduction, so an exception from there or
					// from the amount check does not leave it set for the next EDDEDID change.
					_bDedIDChanged = false;
					// Setting EDAUTO inside this handler raises ColumnChanging again for EDAUTO.
					// It passes the specify-deduction-first check because EDDEDID already holds
					// the new value.
					PrefillDeduction(e.Row);
					//b41488
					if(e.Row["EDAMT"] != DBNull.Value)
					{
						// The amount was accepted under the old deduction's calculation method, so
						// it is rechecked against the new one. An invalid amount is reported after
						// EDDEDID has already been stored.
						string strError = "";
						if(
							!CommonValidation.ValidAmountForCalcMethod(
								Convert.ToDouble(e.Row["EDAMT"]),
								GetCalcMethod(e.Row),
								out strError
								)
							)
						{
							ReportError(e.Row, "EDAMT", strError);
						}
					}
				}
			}
		}

		//----------------------------------------------------
		private void Table_ColumnChanging(object sender, DataColumnChangeEventArgs e)
		{
			if(e.Column.ColumnName == "EDDEDID")
			{
				if(!e.ProposedValue.Equals(e.Row[e.Column]))
				{
					_bDedIDChanged = true;
				}
			}
			else
			{
				// EDEMPID is exempt, so the employee can be set before the deduction, but every
				// other column, including EDAMT, is refused while EDDEDID is empty. DBNull
				// converts to an empty string, so a null EDDEDID counts as empty too.
				if(e.Column.ColumnName != "EDEMPID")
				{
					if(e.Row["EDDEDID"].ToString() == string.Empty)
					{
						// ReportError throws, which ends this handler before the amount and
						// routing checks and propagates the exception to the code that set the
						// column.
						ReportError(e.Row, "EDDEDID",
							StringTable.GetString("SpecifyDeductionFirst"));
					}
				}
			}
			//b46129
			//Changed Condition to check for empty DeductionID
			if (e.Column.ColumnName == "EDAMT" &&
				e.Row["EDDEDID"].ToString() != string.Empty &&
				e.ProposedValue != DBNull.Value)
			{
				// The proposed amount is checked against the row's current EDCALC, or its
				// deduction's MDCALC. Only changes to EDAMT itself here, and to EDDEDID in
				// ColumnChanged, run this check.
				string strError = "";
				if(
					!CommonValidation.ValidAmountForCalcMethod(
					Convert.ToDouble(e.ProposedValue),
					GetCalcMethod(e.Row),
					out strError
					)
					)
				{
					ReportError(e.Row, "EDAMT", strError);
				}
			}

			//b54428 - Use government field validation to validate the routing number
			if (e.Column.ColumnName == "EDBNKI" && e.ProposedValue.ToString().Length > 0 && 
				!e.ProposedValue.Equals(e.Row[e.Column]) && 
				System.Threading.Thread.CurrentThread.CurrentCulture.Name.Equals("en-US"))
			{
				// This runs only under the en-US culture, for a non-empty value that differs from
				// the current one. The value goes through Convert.ToInt64 before validation, and
				// the error text comes from ErrorInfo.
				GovernmentFieldValidation validObj = new GovernmentFieldValidation();
				if (!validObj.IsValidBankRoutingNumber(Convert.ToInt64(e.ProposedValue)))
				{
					ReportError(e.Row, e.Column.ColumnName, validObj.ErrorInfo);
				}
			}
		}

		//----------------------------------------------------
		private EntityService EntityService
		{
			get
			{
				if(_es == null)
				{
					_es = new EntityService(EntityService.GetDefaultConnection(workingSet));
				}
				return this._es;
			}
		}

		//----------------------------------------------------
		/// <summary>
		/// Retrieves the metadata data if not already cached.
		/// </summary>
		/// <returns>DataRow or null if the data is not found.  The
		/// error is reported if the row is not found.</returns>
		private DataRow GetDeductionIDRow(string deductionID, DataRow editRow)
		{
			DataRow metaRow = null;
			// A null or empty ID returns null without a lookup or an error.
			if(deductionID != null && deductionID != string.Empty)
			{
				//found it in the cache
				if(_deductionIDRowCache.Contains(deductionID))
				{
					metaRow = (DataRow) _deductionIDRowCache[deductionID];
				}
				else //need to get the row
				{
					//load the row
					Hashtable parms = new Hashtable();
					parms.Add("@deductionID", deductionID);
					// Calls PRDeduction_GetCommand in PR_Entity_Commands with @deductionID and
					// asks for the PRData output.
					Hashtable ret = EntityService.ExecuteAndReturn(
						string.Format("{0}:{1}", "PR_Entity_Commands", "PRDeduction_GetCommand"), parms,
						new string[]{"PRData"});

					// If PRData or its PRDeductionIDs table is missing from the result, null is
					// returned and no error is reported.
					if(ret.Contains("PRData"))
					{
						DataSet returnedDS = (DataSet)ret["PRData"];
						if(returnedDS.Tables.Contains("PRDeductionIDs"))
						{
							DataTable tableWithReturnedData = returnedDS.Tables["PRDeductionIDs"];

							//should be only one row returned from the call
							if(tableWithReturnedData.Rows.Count == 1)
							{
								metaRow = tableWithReturnedData.Rows[0];
								_deductionIDRowCache.Add(deductionID, metaRow);
							} 
							else
							{
								ReportError(editRow, "EDDEDID", string.Format(StringTable.GetString("IdNotFound"),deductionID));
							}
						}
					}
				}
			}

			return metaRow;
		}
		//----------------------------------------------------
		/// <summary>
		/// Gets the method of calculation for the deduction, based on the ID
		/// </summary>
		/// <param name="row"></param>
		/// <returns></returns>
		private PRConstants.CalcMethod GetCalcMethod(DataRow row)
		{
			// EDCALC is converted to the enum's underlying type before the cast, so a stored
			// integral value of another type still maps onto the enum.
			PRConstants.CalcMethod retVal =
				(PRConstants.CalcMethod) Convert.ChangeType(
				row["EDCALC"],
				Enum.GetUnderlyingType(typeof(PRConstants.CalcMethod)));

			// DefinedInDeductionID defers to the definition's MDCALC. If no definition row is
			// found, DefinedInDeductionID itself is returned.
			if(retVal == PRConstants.CalcMethod.DefinedInDeductionID)
			{
				string deductionID = row["EDDEDID"].ToString();
				if(deductionID != null && deductionID != string.Empty)
				{
					DataRow deductionIDRow = GetDeductionIDRow(deductionID, row);
					if(deductionIDRow != null)
					{
						retVal =
							(PRConstants.CalcMethod) Convert.ChangeType(
							deductionIDRow["MDCALC"],
							Enum.GetUnderlyingType(typeof(PRConstants.CalcMethod)));
					}
				}
			}
			return retVal;
		}

		//----------------------------------------------------
		/// <summary>
		/// Gets the deduction type of the deduction, based on the ID
		/// </summary>
		/// <param name="row"></param>
		/// <returns></returns>
		private PRConstants.DeductionType GetDeductionType(DataRow row)
		{
			// Defaults to Standard when EDDEDID is empty or no definition row is found.
			PRConstants.DeductionType retVal = PRConstants.DeductionType.Standard;

			string deductionID = row["EDDEDID"].ToString();
			if(deductionID != null && deductionID != string.Empty)
			{
				DataRow deductionIDRow = GetDeductionIDRow(deductionID, row);
				if(deductionIDRow != null)
				{
					retVal =
						(PRConstants.DeductionType) Convert.ChangeType(
						deductionIDRow["MDTYPE"],
						Enum.GetUnderlyingType(typeof(PRConstants.DeductionType)));
				}
			}
			return retVal;
		}

		private void PrefillDeduction(DataRow row)
		{
			PRConstants.DeductionType type = GetDeductionType(row);
			// Only garnishments are prefilled. EDAUTO is assigned only when it is not already
			// true, and DBNull counts as not true, so no extra change events are raised otherwise.
			if(type == PRConstants.DeductionType.Garnishment)
			{
				if(!true.Equals(row["EDAUTO"]))
				{
					row["EDAUTO"] = true;
				}
			}
		}


		//----------------------------------------------------
		private void ReportError(DataRow row, string columnID, string strError)
		{
			// The same exception is sent to the message board as a Validator message and then
			// thrown, so no caller continues past a reported error.
			RowColumnException error =
				new RowColumnException(row, columnID, strError, 
				DataRowAction.Nothing, RowColumnException.MessageType.Error);
			base.workingSet.MessageBoard().SendMessage(
				new MessageTypeDescriptor("Validator").Xml, error);
			throw error;
		}
	}
}
