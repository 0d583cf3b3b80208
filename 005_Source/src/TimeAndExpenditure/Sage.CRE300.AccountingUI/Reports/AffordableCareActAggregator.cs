using System;
using System.Collections.Generic;
using System.Linq;
using Sage.CRE300.AccountingUI.AffordableCareAct.ViewModel;
using Sage.CRE300.AccountingCore;

namespace Sage.CRE300.AccountingUI.AffordableCareAct
{
    #region Extension Classes
    /// <summary>
    /// Helper class used to calculate FTE value per month, used by each generation strategy: JanuaryFTECalculator, FebruaryFTECalculator etc.
    /// </summary>
    internal static class FTECountHelper
    {
        /// <summary>
        /// Extension method calculator for calculating FTE value per month: Taking into account the full-timers and default hours status.
        /// Calculates the accumulated FTE value by month.
        /// </summary>
        /// <typeparam name="TSource">Type element of the collection.</typeparam>
        /// <param name="source">The source.</param>
        /// <param name="selector">The selector - Only includes selected fields used to calculate FTE count.</param>
        /// <param name="month">The selected month for the calculation.</param>
        /// <returns>Returns the FTE count as type Double</returns>
        internal static Double FTECountCalculatorByMonth<TSource>(this IEnumerable<TSource> source, Func<TSource, Double> selector, string month)
        {
            // Init default value
            double fteCount = 0;

            // Check the source. Also, stop if there's no source available.
            if (!source.Any()) { return 0; }

            // Reason for this Type casting: It should be only used when collection item is an instance of AffordableCareActHourAllocationViewModel.
            var items = source as IEnumerable<AffordableCareActHourAllocationViewModel>;
            if (!items.Any()) { return 0; }

            // For each selected month, calculate the FTE.
            // Strategy 1) By default, a month's FTE value is calculated by dividing the collection items' sum value (capped at 120 per item) by 120.
            // Strategy 2) If the selected item falls into full-timers status, then FTE will be increased by one (1).
            // So the FTE = Strategy 1 + Strategy 2.
            switch (month)
            {
                case "January":
                    {
                        // Strategy 1
                        fteCount = items.Sum(e => e.JanStatus == AffordableCareActHourAllocationViewModel.MonthStatus.Default ? (AcctgMath.IsGreaterThanOrEqual(e.JanuaryUnits, 120) ? 120 : e.JanuaryUnits) : 0) / 120 +
                            // Strategy 2
                            items.Count(e => e.JanStatus == AffordableCareActHourAllocationViewModel.MonthStatus.Fulltime);
                    }
                    break;
                case "February":
                    {
                        // Strategy 1
                        fteCount = items.Sum(e => e.FebStatus == AffordableCareActHourAllocationViewModel.MonthStatus.Default ? (AcctgMath.IsGreaterThanOrEqual(e.FebruaryUnits, 120) ? 120 : e.FebruaryUnits) : 0) / 120 +
                            // Strategy 2
                            items.Count(e => e.FebStatus == AffordableCareActHourAllocationViewModel.MonthStatus.Fulltime);
                    }
                    break;
                case "March":
                    {
                        // Strategy 1
                        fteCount = items.Sum(e => e.MarStatus == AffordableCareActHourAllocationViewModel.MonthStatus.Default ? (AcctgMath.IsGreaterThanOrEqual(e.MarchUnits, 120) ? 120 : e.MarchUnits) : 0) / 120 +
                            // Strategy 2
                            items.Count(e => e.MarStatus == AffordableCareActHourAllocationViewModel.MonthStatus.Fulltime);
                    }
                    break;
                case "April":
                    {
                        // Strategy 1
                        fteCount = items.Sum(e => e.AprStatus == AffordableCareActHourAllocationViewModel.MonthStatus.Default ? (AcctgMath.IsGreaterThanOrEqual(e.AprilUnits, 120) ? 120 : e.AprilUnits) : 0) / 120 +
                            // Strategy 2
                            items.Count(e => e.AprStatus == AffordableCareActHourAllocationViewModel.MonthStatus.Fulltime);
                    }
                    break;
                case "May":
                    {
                        // Strategy 1
                        fteCount = items.Sum(e => e.MayStatus == AffordableCareActHourAllocationViewModel.MonthStatus.Default ? (AcctgMath.IsGreaterThanOrEqual(e.MayUnits, 120) ? 120 : e.MayUnits) : 0) / 120 +
                            // Strategy 2
                            items.Count(e => e.MayStatus == AffordableCareActHourAllocationViewModel.MonthStatus.Fulltime);
                    }
                    break;
                case "June":
                    {
                        // Strategy 1
                        fteCount = items.Sum(e => e.JunStatus == AffordableCareActHourAllocationViewModel.MonthStatus.Default ? (AcctgMath.IsGreaterThanOrEqual(e.JuneUnits, 120) ? 120 : e.JuneUnits) : 0) / 120 +
                            // Strategy 2
                            items.Count(e => e.JunStatus == AffordableCareActHourAllocationViewModel.MonthStatus.Fulltime);
                    }
                    break;
                case "July":
                    {
                        // Strategy 1
                        fteCount = items.Sum(e => e.JulStatus == AffordableCareActHourAllocationViewModel.MonthStatus.Default ? (AcctgMath.IsGreaterThanOrEqual(e.JulyUnits, 120) ? 120 : e.JulyUnits) : 0) / 120 +
                            // Strategy 2
                            items.Count(e => e.JulStatus == AffordableCareActHourAllocationViewModel.MonthStatus.Fulltime);
                    }
                    break;
                case "August":
                    {
                        // Strategy 1
                        fteCount = items.Sum(e => e.AugStatus == AffordableCareActHourAllocationViewModel.MonthStatus.Default ? (AcctgMath.IsGreaterThanOrEqual(e.AugustUnits, 120) ? 120 : e.AugustUnits) : 0) / 120 +
                            // Strategy 2
                            items.Count(e => e.AugStatus == AffordableCareActHourAllocationViewModel.MonthStatus.Fulltime);
                    }
                    break;
                case "September":
                    {
                        // Strategy 1
                        fteCount = items.Sum(e => e.SepStatus == AffordableCareActHourAllocationViewModel.MonthStatus.Default ? (AcctgMath.IsGreaterThanOrEqual(e.SeptemberUnits, 120) ? 120 : e.SeptemberUnits) : 0) / 120 +
                            // Strategy 2
                            items.Count(e => e.SepStatus == AffordableCareActHourAllocationViewModel.MonthStatus.Fulltime);
                    }
                    break;
                case "October":
                    {
                        // Strategy 1
                        fteCount = items.Sum(e => e.OctStatus == AffordableCareActHourAllocationViewModel.MonthStatus.Default ? (AcctgMath.IsGreaterThanOrEqual(e.OctoberUnits, 120) ? 120 : e.OctoberUnits) : 0) / 120 +
                            // Strategy 2
                            items.Count(e => e.OctStatus == AffordableCareActHourAllocationViewModel.MonthStatus.Fulltime);
                    }
                    break;
                case "November":
                    {
                        // Strategy 1
                        fteCount = items.Sum(e => e.NovStatus == AffordableCareActHourAllocationViewModel.MonthStatus.Default ? (AcctgMath.IsGreaterThanOrEqual(e.NovemberUnits, 120) ? 120 : e.NovemberUnits) : 0) / 120 +
                            // Strategy 2
                            items.Count(e => e.NovStatus == AffordableCareActHourAllocationViewModel.MonthStatus.Fulltime);
                    }
                    break;
                case "December":
                    {
                        // Strategy 1
                        fteCount = items.Sum(e => e.DecStatus == AffordableCareActHourAllocationViewModel.MonthStatus.Default ? (AcctgMath.IsGreaterThanOrEqual(e.DecemberUnits, 120) ? 120 : e.DecemberUnits) : 0) / 120 +
                            // Strategy 2
                            items.Count(e => e.DecStatus == AffordableCareActHourAllocationViewModel.MonthStatus.Fulltime);
                    }
                    break;
            }

            return fteCount;
        }
    }
    #endregion

    /// <summary>
    /// AffordableCareActFTEAggregator implements an aggregate function for the FTE value calculation by months.
    /// </summary>
    public class AffordableCareActFTEAggregator : Telerik.Windows.Data.EnumerableSelectorAggregateFunction
    {
        /// <summary>
        /// Gets the name of the method that will be invoked when aggregating the sum of the month field headers.
        /// </summary>
        protected override string AggregateMethodName { get { return "Calculate"; } }

        /// <summary>
        /// Gets the type in which the method specified by the AggregateMethodName is contained.
        /// </summary>
        protected override Type ExtensionMethodsType
        {
            get
            {
                switch (this.SourceField)
                {
                    case "JanuaryUnits":
                        return typeof(JanuaryFTECalculator); // Delegate the calculator to JanuaryFTECalculator
                    case "FebruaryUnits":
                        return typeof(FebruaryFTECalculator); // Delegate the calculator to FebruaryFTECalculator
                    case "MarchUnits":
                        return typeof(MarchFTECalculator); // Delegate the calculator to MarchFTECalculator
                    case "AprilUnits":
                        return typeof(AprilFTECalculator); // Delegate the calculator to AprilFTECalculator
                    case "MayUnits":
                        return typeof(MayFTECalculator); // Delegate the calculator to MayFTECalculator
                    case "JuneUnits":
                        return typeof(JuneFTECalculator); // Delegate the calculator to JuneFTECalculator
                    case "JulyUnits":
                        return typeof(JulyFTECalculator); // Delegate the calculator to JulyFTECalculator
                    case "AugustUnits":
                        return typeof(AugustFTECalculator); // Delegate the calculator to AugustFTECalculator
                    case "SeptemberUnits":
                        return typeof(SeptemberFTECalculator); // Delegate the calculator to SeptemberFTECalculator
                    case "OctoberUnits":
                        return typeof(OctoberFTECalculator); // Delegate the calculator to OctoberFTECalculator
                    case "NovemberUnits":
                        return typeof(NovemberFTECalculator); // Delegate the calculator to NovemberFTECalculator
                    case "DecemberUnits":
                        return typeof(DecemberFTECalculator); // Delegate the calculator to DecemberFTECalculator
                    default:
                        // If uses calculates the aggregation on field other than the defined above, uses DefaultFTECalculator as the default calculator.
                        return typeof(DefaultFTECalculator);
                }
            }
        }
    }
}
