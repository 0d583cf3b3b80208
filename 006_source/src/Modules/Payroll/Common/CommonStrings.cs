using System;
using System.Threading;

namespace Sage.Business.CRE.Payroll.Common
{
	/// <summary>
	/// Builds payroll tax IDs.
	/// </summary>
	public sealed class CommonStrings
	{
        public static string GetStateTaxStatusID(string state) 
        {
            string stateTaxID = "";
            // Tax id construction depends on the language and version.  For example, for US English the 
            // id is etc. "AKSWH" for Alaska state witholding tax.
            if (Thread.CurrentThread.CurrentCulture.Name.Equals("en-US"))
                stateTaxID = "SWH";
            return state + stateTaxID; 
        }

        public static string GetStateSUITaxID(string state) 
        { 
            return state + "SUI"; 
        }


        public static string GetEmployerStateSUITaxID(string state)             
        {
            string ret = GetStateSUITaxID(state);
            if (ret.Length > 0)
                ret += "_E";

            return ret;
        }

		private CommonStrings()
		{
		}
	}
}
