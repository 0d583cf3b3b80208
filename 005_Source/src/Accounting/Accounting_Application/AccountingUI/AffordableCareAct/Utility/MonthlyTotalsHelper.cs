/*
 * Computes per-month column totals for a grid of hour-allocation rows, where a row adds 130 when
 * that month's status is Fulltime, 0 when it is Exempt, and its entered units otherwise. The
 * aggregate function subclass tells the Telerik grid which static type and method name to use, so
 * the grid calls a static Calculate method with the rows and a selector. ExtensionMethodsType maps
 * the column's SourceField to one of twelve month calculator classes, or to a default class that
 * yields 0. Each month calculator passes a fixed month name to MonthlyTotalsHelper, which picks
 * the matching status and units properties and sums them.
 */
using Sage.CRE300.AccountingUI.AffordableCareAct.ViewModel;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Sage.CRE300.AccountingUI.AffordableCareAct
{
    /// <summary>
    /// Holds the single summing routine shared by all twelve month calculators, so the Fulltime and
    /// Exempt rules live in one place.
    /// </summary>
    internal static class MonthlyTotalsHelper
    {
        /// <summary>
        /// Returns 0 for an empty source or an unrecognised month name. Otherwise it treats the
        /// rows as hour-allocation view models and sums one value per row for the named month.
        /// </summary>
        internal static double MonthlyTotalsCalculatorByMonth<TSource>(IEnumerable<TSource> source, Func<TSource, double> selector, string month)
        {
            // An empty sequence stops here with 0 before the type conversion below runs.
            if (!source.Any())
            {
                return 0;
            }

            // The summing below reads the month status and units properties directly. Those
            // properties exist only on the view model type, so the generic rows are converted to
            // it first.
            IEnumerable<AffordableCareActHourAllocationViewModel> collection = source as IEnumerable<AffordableCareActHourAllocationViewModel>;
            if (!collection.Any())
            {
                return 0;
            }

            // Month names are matched exactly and case-sensitively against the strings passed by
            // the calculator classes. A misspelled or differently cased name falls through to the
            // default case.
            switch (month)
            {
                case "January":
                    // Per row, Fulltime counts as a flat 130 and Exempt as 0, and any other status
                    // uses the row's January units. For example, rows with Fulltime, Exempt with
                    // 50 units, and another status with 42.5 units total 130 + 0 + 42.5 = 172.5.
                    return collection.Sum(e => e.JanStatus == AffordableCareActHourAllocationViewModel.MonthStatus.Fulltime ? 130 : e.JanStatus == AffordableCareActHourAllocationViewModel.MonthStatus.Exempt ? 0 : e.JanuaryUnits);
                case "February":
                    return collection.Sum(e => e.FebStatus == AffordableCareActHourAllocationViewModel.MonthStatus.Fulltime ? 130 : e.FebStatus == AffordableCareActHourAllocationViewModel.MonthStatus.Exempt ? 0 : e.FebruaryUnits);
                case "March":
                    return collection.Sum(e => e.MarStatus == AffordableCareActHourAllocationViewModel.MonthStatus.Fulltime ? 130 : e.MarStatus == AffordableCareActHourAllocationViewModel.MonthStatus.Exempt ? 0 : e.MarchUnits);
                case "April":
                    return collection.Sum(e => e.AprStatus == AffordableCareActHourAllocationViewModel.MonthStatus.Fulltime ? 130 : e.AprStatus == AffordableCareActHourAllocationViewModel.MonthStatus.Exempt ? 0 : e.AprilUnits);
                case "May":
                    return collection.Sum(e => e.MayStatus == AffordableCareActHourAllocationViewModel.MonthStatus.Fulltime ? 130 : e.MayStatus == AffordableCareActHourAllocationViewModel.MonthStatus.Exempt ? 0 : e.MayUnits);
                case "June":
                    return collection.Sum(e => e.JunStatus == AffordableCareActHourAllocationViewModel.MonthStatus.Fulltime ? 130 : e.JunStatus == AffordableCareActHourAllocationViewModel.MonthStatus.Exempt ? 0 : e.JuneUnits);
                case "July":
                    return collection.Sum(e => e.JulStatus == AffordableCareActHourAllocationViewModel.MonthStatus.Fulltime ? 130 : e.JulStatus == AffordableCareActHourAllocationViewModel.MonthStatus.Exempt ? 0 : e.JulyUnits);
                case "August":
                    return collection.Sum(e => e.AugStatus == AffordableCareActHourAllocationViewModel.MonthStatus.Fulltime ? 130 : e.AugStatus == AffordableCareActHourAllocationViewModel.MonthStatus.Exempt ? 0 : e.AugustUnits);
                case "September":
                    return collection.Sum(e => e.SepStatus == AffordableCareActHourAllocationViewModel.MonthStatus.Fulltime ? 130 : e.SepStatus == AffordableCareActHourAllocationViewModel.MonthStatus.Exempt ? 0 : e.SeptemberUnits);
                case "October":
                    return collection.Sum(e => e.OctStatus == AffordableCareActHourAllocationViewModel.MonthStatus.Fulltime ? 130 : e.OctStatus == AffordableCareActHourAllocationViewModel.MonthStatus.Exempt ? 0 : e.OctoberUnits);
                case "November":
                    return collection.Sum(e => e.NovStatus == AffordableCareActHourAllocationViewModel.MonthStatus.Fulltime ? 130 : e.NovStatus == AffordableCareActHourAllocationViewModel.MonthStatus.Exempt ? 0 : e.NovemberUnits);
                case "December":
                    return collection.Sum(e => e.DecStatus == AffordableCareActHourAllocationViewModel.MonthStatus.Fulltime ? 130 : e.DecStatus == AffordableCareActHourAllocationViewModel.MonthStatus.Exempt ? 0 : e.DecemberUnits);
                // Unknown month names total 0 instead of raising an error.
                default:
                    return 0;
            }
        }
    }

    /// <summary>
    /// Telerik aggregate function for the monthly unit columns. It supplies only the method name
    /// and the static type, and Telerik resolves and calls the Calculate method on the type it
    /// returns.
    /// </summary>
    public class AffordableCareActMonthlyTotalsAggregator : Telerik.Windows.Data.EnumerableSelectorAggregateFunction
    {
        // Summary:
        //     A string representing the name of the method to be used for aggregation.
        protected override string AggregateMethodName
        {
            // Every calculator class below must expose a static method with exactly this name and
            // a matching generic signature, or Telerik cannot find it.
            get { return "Calculate"; }
        }

        // Summary:
        //     The static type with methods for the aggregation.
        protected override Type ExtensionMethodsType
        {
            get
            {
                // SourceField is the name of the column's bound property. Each month's units
                // property name selects the calculator for that month, and the month string
                // hard-coded in that calculator must agree with the helper's switch.
                switch (this.SourceField)
                {
                    case "JanuaryUnits":
                        return typeof(JanuaryMonthlyTotalsCalculator);
                    case "FebruaryUnits":
                        return typeof(FebruaryMonthlyTotalsCalculator);
                    case "MarchUnits":
                        return typeof(MarchMonthlyTotalsCalculator);
                    case "AprilUnits":
                        return typeof(AprilMonthlyTotalsCalculator);
                    case "MayUnits":
                        return typeof(MayMonthlyTotalsCalculator);
                    case "JuneUnits":
                        return typeof(JuneMonthlyTotalsCalculator);
                    case "JulyUnits":
                        return typeof(JulyMonthlyTotalsCalculator);
                    case "AugustUnits":
                        return typeof(AugustMonthlyTotalsCalculator);
                    case "SeptemberUnits":
                        return typeof(SeptemberMonthlyTotalsCalculator);
                    case "OctoberUnits":
                        return typeof(OctoberMonthlyTotalsCalculator);
                    case "NovemberUnits":
                        return typeof(NovemberMonthlyTotalsCalculator);
                    case "DecemberUnits":
                        return typeof(DecemberMonthlyTotalsCalculator);
                    // Any other column gets a calculator that always yields 0, so no other field
                    // is summed through this aggregator.
                    default:
                        return typeof(DefaultMonthlyTotalsCalculator);
                }
            }
        }
    }

    /// <summary>
    /// Fallback used for unmatched source fields. It ignores its inputs and returns 0.
    /// </summary>
    public static class DefaultMonthlyTotalsCalculator
    {
        public static double Calculate<TSource>(IEnumerable<TSource> source, Func<TSource, double> selector)
        {
            return 0;
        }
    }

    /// <summary>
    /// Fixes the month to January for the helper. The remaining month classes follow the same
    /// pattern, each with its own month name.
    /// </summary>
    public static class JanuaryMonthlyTotalsCalculator
    {
        public static double Calculate<TSource>(IEnumerable<TSource> source, Func<TSource, double> selector)
        {
            // The string must match a case in the helper's switch exactly. If it does not, the
            // column total silently shows 0.
            return MonthlyTotalsHelper.MonthlyTotalsCalculatorByMonth(source, selector, "January");
        }
    }

    public static class FebruaryMonthlyTotalsCalculator
    {
        public static double Calculate<TSource>(IEnumerable<TSource> source, Func<TSource, double> selector)
        {
            return MonthlyTotalsHelper.MonthlyTotalsCalculatorByMonth(source, selector, "February");
        }
    }


    public static class MarchMonthlyTotalsCalculator
    {
        public static double Calculate<TSource>(IEnumerable<TSource> source, Func<TSource, double> selector)
        {
            return MonthlyTotalsHelper.MonthlyTotalsCalculatorByMonth(source, selector, "March");
        }
    }

    public static class AprilMonthlyTotalsCalculator
    {
        public static double Calculate<TSource>(IEnumerable<TSource> source, Func<TSource, double> selector)
        {
            return MonthlyTotalsHelper.MonthlyTotalsCalculatorByMonth(source, selector, "April");
        }
    }

    public static class MayMonthlyTotalsCalculator
    {
        public static double Calculate<TSource>(IEnumerable<TSource> source, Func<TSource, double> selector)
        {
            return MonthlyTotalsHelper.MonthlyTotalsCalculatorByMonth(source, selector, "May");
        }
    }

    public static class JuneMonthlyTotalsCalculator
    {
        public static double Calculate<TSource>(IEnumerable<TSource> source, Func<TSource, double> selector)
        {
            return MonthlyTotalsHelper.MonthlyTotalsCalculatorByMonth(source, selector, "June");
        }
    }

    public static class JulyMonthlyTotalsCalculator
    {
        public static double Calculate<TSource>(IEnumerable<TSource> source, Func<TSource, double> selector)
        {
            return MonthlyTotalsHelper.MonthlyTotalsCalculatorByMonth(source, selector, "July");
        }
    }

    public static class AugustMonthlyTotalsCalculator
    {
        public static double Calculate<TSource>(IEnumerable<TSource> source, Func<TSource, double> selector)
        {
            return MonthlyTotalsHelper.MonthlyTotalsCalculatorByMonth(source, selector, "August");
        }
    }

    public static class SeptemberMonthlyTotalsCalculator
    {
        public static double Calculate<TSource>(IEnumerable<TSource> source, Func<TSource, double> selector)
        {
            return MonthlyTotalsHelper.MonthlyTotalsCalculatorByMonth(source, selector, "September");
        }
    }

    public static class OctoberMonthlyTotalsCalculator
    {
        public static double Calculate<TSource>(IEnumerable<TSource> source, Func<TSource, double> selector)
        {
            return MonthlyTotalsHelper.MonthlyTotalsCalculatorByMonth(source, selector, "October");
        }
    }

    public static class NovemberMonthlyTotalsCalculator
    {
        public static double Calculate<TSource>(IEnumerable<TSource> source, Func<TSource, double> selector)
        {
            return MonthlyTotalsHelper.MonthlyTotalsCalculatorByMonth(source, selector, "November");
        }
    }

    public static class DecemberMonthlyTotalsCalculator
    {
        public static double Calculate<TSource>(IEnumerable<TSource> source, Func<TSource, double> selector)
        {
            // December is the last month mapped. Adding a column for another field needs a new
            // case in ExtensionMethodsType as well as a matching helper case.
            return MonthlyTotalsHelper.MonthlyTotalsCalculatorByMonth(source, selector, "December");
        }
    }
}
