/*
 * Supplies a tax status list filtered by state: setting State turns it into a tax status ID,
 * stores that as the @TSID input parameter and requeries the list.
 */
using System;
using System.Linq;
using Sage.Windows.Forms.CRE.Shared;
using Sage.Business.CRE.Payroll.Common;

namespace Sage.Windows.Forms.CRE.Payroll
{
    public class PRStateTaxStatusDataProvider : ListDataProvider
    {
        private string _state ;

        public PRStateTaxStatusDataProvider() 
        {
            // override attributes set by base class
            Command         = string.Format("{0}:{1}", "PR_Entity_Commands", "GetPRTaxStatusList");
            ValueMember     = "TSSTAT";
            SourceTableName = "PRX_TAX_STATUS";
            ReturnTableName = "PRTaxStatus";
            // Because _state starts null, this assignment always runs the setter, so @TSID exists
            // and Requery runs once during construction.
            State           = "";

        }


        public string  State
        {
            get { return _state; }
            set
            {
                if ((_state == null) || (_state != value))
                {
                    _state = value;
                    string TaxStatusID = CommonStrings.GetStateTaxStatusID(_state);
                    // Overwrites the existing @TSID entry rather than adding a duplicate when the
                    // state changes later.
                    if (InputParams.Contains("@TSID"))
                        InputParams["@TSID"] = TaxStatusID;
                    else
                        InputParams.Add("@TSID", TaxStatusID);
                    Requery();
                }
            }
        }
    }
}
