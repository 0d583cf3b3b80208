/*
 * Counts how many hour allocation rows qualify as full time in a given month. A row qualifies when
 * that month's units reach 130 or when its status for that month is Fulltime, so either condition
 * alone is enough. The count is returned as a double to the month aggregate classes that call this
 * helper.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sage.CRE300.AccountingCore;
using Sage.CRE300.AccountingUI.AffordableCareAct.ViewModel;

namespace Sage.CRE300.AccountingUI.AffordableCareAct
{
    internal static class FTCountHelper
    {
        #region FullTimeCountCalculator
        /// <summary>
        /// The month string must be one of the twelve full English month names used in the cases
        /// below; any other value matches no case and returns 0.
        /// </summary>
        internal static double FTCountCalculatorByMonth<TSource>(IEnumerable<TSource> source, Func<TSource, double> selector, string month)
        {
            int result = 0;

            // An empty source returns 0 at once, before the cast, so empty groups never reach the
            // month switch.
            if (!source.Any()) return 0d;
            // The rows are read as view models so each case can reach that month's units and
            // status properties directly.
            var query = source as IEnumerable<AffordableCareActHourAllocationViewModel>;
            if (query.Any()) {

                switch (month) {
                   case "January":
                        // Worked example: take three rows. The first has JanuaryUnits 130 and any
                        // status. The second has 129.5 with JanStatus Fulltime. The third has
                        // 129.5 with another status. The first two count, giving 2, which is
                        // returned as 2.0. The 130 comparison goes through
                        // AcctgMath.IsGreaterThanOrEqual.
                        result = query.Count(e => AcctgMath.IsGreaterThanOrEqual(e.JanuaryUnits, 130) || e.JanStatus == AffordableCareActHourAllocationViewModel.MonthStatus.Fulltime);
                        break;
               case "February":
                        result = query.Count(e => AcctgMath.IsGreaterThanOrEqual(e.FebruaryUnits, 130) || e.FebStatus == AffordableCareActHourAllocationViewModel.MonthStatus.Fulltime);
                        break;
               case "March":
                        result = query.Count(e => AcctgMath.IsGreaterThanOrEqual(e.MarchUnits, 130) || e.MarStatus == AffordableCareActHourAllocationViewModel.MonthStatus.Fulltime);
                        break;
               case "April":
                        result = query.Count(e => AcctgMath.IsGreaterThanOrEqual(e.AprilUnits, 130) || e.AprStatus == AffordableCareActHourAllocationViewModel.MonthStatus.Fulltime);
                        break;
               case "May":
                        result = query.Count(e => AcctgMath.IsGreaterThanOrEqual(e.MayUnits, 130) || e.MayStatus == AffordableCareActHourAllocationViewModel.MonthStatus.Fulltime);
                        break;
               case "June":
                        result = query.Count(e => AcctgMath.IsGreaterThanOrEqual(e.JuneUnits, 130) || e.JunStatus == AffordableCareActHourAllocationViewModel.MonthStatus.Fulltime);
                        break;
               case "July":
                        result = query.Count(e => AcctgMath.IsGreaterThanOrEqual(e.JulyUnits, 130) || e.JulStatus == AffordableCareActHourAllocationViewModel.MonthStatus.Fulltime);
                        break;
               case "August":
                        result = query.Count(e => AcctgMath.IsGreaterThanOrEqual(e.AugustUnits, 130) || e.AugStatus == AffordableCareActHourAllocationViewModel.MonthStatus.Fulltime);
                        break;
               case "September":
                        result = query.Count(e => AcctgMath.IsGreaterThanOrEqual(e.SeptemberUnits, 130) || e.SepStatus == AffordableCareActHourAllocationViewModel.MonthStatus.Fulltime);
                        break;
               case "October":
                        result = query.Count(e => AcctgMath.IsGreaterThanOrEqual(e.OctoberUnits, 130) || e.OctStatus == AffordableCareActHourAllocationViewModel.MonthStatus.Fulltime);
                        break;
               case "November":
                        result = query.Count(e => AcctgMath.IsGreaterThanOrEqual(e.NovemberUnits, 130) || e.NovStatus == AffordableCareActHourAllocationViewModel.MonthStatus.Fulltime);
                        break;
               case "December":
                        // All twelve cases repeat the same threshold and status test. Changing the
                        // rule means editing every line, because nothing here shares the 130.
                        result = query.Count(e => AcctgMath.IsGreaterThanOrEqual(e.DecemberUnits, 130) || e.DecStatus == AffordableCareActHourAllocationViewModel.MonthStatus.Fulltime);
                        break;
               }
            }
            // The int count converts to double exactly, so 17 matching rows become 17.0.
            return result;
        }
        #endregion
    }
}
