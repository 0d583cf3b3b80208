/*
 * Validates and prefills employee pay rows in the PREmployeePays table by listening to its column
 * events once the agent is activated. When EPPAYID changes to a new non-empty value, the
 * ColumnChanging handler sets a flag that the ColumnChanged handler consumes: it copies the pay
 * type from the looked-up pay ID row into EPPTYPE, then rechecks EPAMT against the effective
 * calculation method. Edits to EPAMT are checked in ColumnChanging. Pay ID rows are fetched
 * through an entity service command and cached per pay ID for the agent's lifetime. A validation
 * failure posts a Validator message and then throws.
 */
using System;
using System.Collections;
using System.Data;
using System.Text;
using Sage.Business.CRE.Payroll.Common;
using Sage.ELNETIA.Payroll.Public;
using Sage.AOF;
using Sage.Business.Shared;
using Sage.Data.AOF;
using Sage.Business.AOF;
using Sage.Data.CRE;

namespace Sage.Business.CRE.Payroll.Agents
{
	/// <summary>
	/// Agent to handle Payroll's Employee Pay Management
	/// </summary>
    public class PREmployeePaysManagementAgent : Sage.AOF.Agent
    {
		/// <summary>
		/// Overridden to hook the column change event handlers of the employee pays table
		/// </summary>
		protected override void OnActivate()
		{
            // If the DataSet is missing or has no PREmployeePays table, no handlers are attached
            // and the agent has no effect.
            if (workingSet.Contains(DataSetName))
            {
                DataSet data = (DataSet)workingSet.GetValue(DataSetName);

				if (data.Tables.Contains("PREmployeePays"))
				{
					DataTable PRTransTable = data.Tables["PREmployeePays"];

					PRTransTable.ColumnChanging += new System.Data.DataColumnChangeEventHandler(this.Table_ColumnChanging);
					PRTransTable.ColumnChanged += new System.Data.DataColumnChangeEventHandler(this.Table_ColumnChanged);
				}
			}
		}

		private string _dataSetName = "PRData";
		/// <summary>
		/// The name of the DataSet in the working set that contains
		/// data related to the PR Employee Pay Management Agent.
		/// </summary>
        public string DataSetName
        {
            get { return _dataSetName; }
		    set { _dataSetName = value; }
        }

		/// <summary>
		/// Maps a pay ID to its looked-up row. Only lookups that return exactly one row are stored,
		/// so an ID that is not found is queried again on each use.
		/// </summary>
		private Hashtable _payIDRowsHash = new Hashtable();
		private void Table_ColumnChanging(object sender, System.Data.DataColumnChangeEventArgs e)
		{
			if (e.Column.ColumnName == "EPPAYID")
			{
                // Flags only a real change: not DBNull, not empty, and different from the current
                // value. Retyping the same ID leaves the flag false, so ColumnChanged skips the
                // prefill.
                if (e.ProposedValue != DBNull.Value && e.ProposedValue.ToString().Length > 0 &&
                    !e.ProposedValue.Equals(e.Row[e.Column]))
                {
                    _bPayIDChanged = true;
                }
			}

            else if (e.Column.ColumnName == "EPAMT" ) 
            {
                // Validate the changed amount
                if (e.Row["EPPAYID"].ToString() != string.Empty && e.ProposedValue != DBNull.Value)
                {
                    string strMsg = "";
                    // Checked only when the row already has a pay ID. GetCalcMethod may itself
                    // query the pay ID row.
                    if (!CommonValidation.ValidAmountForCalcMethod(Convert.ToDouble(e.ProposedValue),
                                        GetCalcMethod(e.Row), out strMsg))
                    {
                        // ReportError throws, so the exception leaves this event handler and
                        // reaches the code that set EPAMT.
                        ReportError(e.Row, "EPAMT" , strMsg);
                    }
                }
            }

		}

		/// <summary>
		/// Carries the decision made in ColumnChanging over to the ColumnChanged event of the same
		/// EPPAYID edit.
		/// </summary>
		bool _bPayIDChanged = false;
		private void Table_ColumnChanged(object sender, System.Data.DataColumnChangeEventArgs e)
		{
			if (e.Column.ColumnName == "EPPAYID" && _bPayIDChanged)
			{
				// Cleared before the prefill, so an exception thrown by the lookup cannot leave
				// the flag set for a later edit.
				_bPayIDChanged = false;
				PrefillFromPayId(e);

                // The new pay ID can change the effective calculation method, so an amount that
                // was valid before is checked again.
                if (e.Row["EPAMT"] != DBNull.Value)
                {
                    string strMsg = "";
                    if (!CommonValidation.ValidAmountForCalcMethod(Convert.ToDouble(e.Row["EPAMT"]),
                                        GetCalcMethod(e.Row), out strMsg))
                    {
                        ReportError(e.Row, "EPAMT", strMsg);
                    }
                }
			}
		}

		private void PrefillFromPayId(System.Data.DataColumnChangeEventArgs e)
		{
			string sPayID = e.Row["EPPAYID"].ToString();
			// For an EPPAYID event the proposed value is used; for any other column the row's
			// stored EPPAYID is used.
			if (e.Column.ColumnName.Equals("EPPAYID"))
			{
				sPayID = e.ProposedValue.ToString();
			}

			if (sPayID != string.Empty)
			{
				DataRow row = GetPayIDRow(sPayID, e.Row);
		
				if (row != null)
                {
                    // Only the pay type (PTYPE) is copied from the pay ID row.
                    e.Row["EPPTYPE"] = row["PTYPE"];
				}
			}
		}

		private EntityService EntityService
		{
			get
			{
				// Created on first use with the working set's default connection, then reused for
				// every later lookup.
				if(_es == null)
				{
					_es = new EntityService(
						EntityService.GetDefaultConnection(workingSet));
				}

				return _es;
			}
		}

        private EntityService _es;

		private DataRow GetPayIDRow(string payID,DataRow editRow)
		{
			DataRow row = null; 
			if(payID != null && payID != string.Empty)
			{
				if(_payIDRowsHash.Contains(payID))
				{
					row = (DataRow)_payIDRowsHash[payID];
					
                }
                else
                {
                      Hashtable inputParams = new Hashtable();
                       inputParams.Add("@payID", payID);
				    string commandId = String.Format("{0}:{1}", 
                                         "PR_Entity_Commands", "PRPay_GetCommand");
				    // Runs PR_Entity_Commands:PRPay_GetCommand with @payID and asks for PRData
				    // back.
				    Hashtable results = EntityService.ExecuteAndReturn(commandId, inputParams, new string[] { "PRData" });
				    if(results.Contains("PRData"))
				    {
					    DataSet ds = (DataSet)results["PRData"];
					    if(ds.Tables.Contains("PRPayIDs"))
					    {
						    DataTable dtPRPayCodes = ds.Tables["PRPayIDs"];
						    // Exactly one row counts as found. Zero or several rows call
						    // ReportError with the formatted IdNotFound text, which throws. A
						    // result without PRData or PRPayIDs returns null without any error.
						    if(dtPRPayCodes.Rows.Count == 1)
						    {
							    row = dtPRPayCodes.Rows[0];
							    _payIDRowsHash.Add(payID, row);
						    }
						    else
						    {
                                ReportError(editRow, "EPPAYID",
                                            string.Format(StringTable.GetString("IdNotFound"), payID));
						    }
					    }
			
				    }
                }
            }

			return row;
        }

        /// <summary>
        /// Get Calculation Method on the pay ID detail row.
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        private PRConstants.CalcMethod GetCalcMethod(DataRow row)
        {
            // EPCALC is converted to the enum's underlying integral type so the cast to CalcMethod
            // works whatever the column's stored type.
            Type enumType = Enum.GetUnderlyingType(
                            typeof(PRConstants.CalcMethod));
            PRConstants.CalcMethod calc = (PRConstants.CalcMethod)Convert.ChangeType(
                row["EPCALC"], enumType);

            // get the calc method for the pay ID
            if (calc == PRConstants.CalcMethod.UsePayID)
            {
                // UsePayID takes PCALC from the pay ID row instead. If the ID is empty or no row
                // comes back, UsePayID itself is returned.
                string sPayID = row["EPPAYID"].ToString();
                if (sPayID != null && sPayID != string.Empty)
                {
                    DataRow payIDRow = GetPayIDRow(sPayID, row);
                    if (payIDRow != null)
                    {
                        calc = (PRConstants.CalcMethod)
                            Convert.ChangeType(payIDRow["PCALC"], enumType);
                    }
                }
            }

            return calc;
        } 


        /// <summary>
        /// Report the validator error.
        /// </summary>
        /// <param name="row"></param>
        /// <param name="columnID"></param>
        /// <param name="strError"></param>
        private void ReportError(System.Data.DataRow row, string columnID, string strError)
        {
            Sage.Data.AOF.RowColumnException columnException = new Sage.Data.AOF.RowColumnException(
                 row, columnID, strError, System.Data.DataRowAction.Nothing, RowColumnException.MessageType.Error);
            // The exception is posted at application scope under the Validator message type, so
            // listeners can tie the error to this row and column before it is thrown.
            workingSet.MessageBoard(WorkingSetScope.Application)
                .SendMessage(new Sage.Messaging.MessageTypeDescriptor("Validator").Xml,
                  columnException);
            throw columnException;
        }

    }

}
