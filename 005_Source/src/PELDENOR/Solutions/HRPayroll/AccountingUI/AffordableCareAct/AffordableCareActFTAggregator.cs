/*
 * Supplies a grid aggregate that counts the rows treated as full time in one month of the hour
 * allocation data. AffordableCareActFTAggregator is given a SourceField naming a monthly units
 * column. Telerik's EnumerableSelectorAggregateFunction then calls the static method named by
 * AggregateMethodName on the type returned by ExtensionMethodsType, passing the rows and a
 * selector. Each month class forwards to FTCountHelper.FTCountCalculatorByMonth with its own month
 * name, so the column string picks the class and the class picks the month branch in the helper. A
 * column that matches no month falls to DefaultFTCalculator, which yields zero.
 */
using System;
using System.Collections.Generic;
using Telerik.Windows.Data;

namespace Sage.CRE300.AccountingUI.AffordableCareAct
{
    /// <summary>
    /// SourceField must be set before the aggregate runs, because ExtensionMethodsType reads it
    /// each time the type is requested. The result is a count of rows held in a double, not a sum
    /// of hours.
    /// </summary>
    public class AffordableCareActFTAggregator : EnumerableSelectorAggregateFunction
    {
        /// <summary>
        /// Every calculator class below exposes a static generic method with exactly this name and
        /// a (source, selector) signature, so renaming either side breaks the lookup.
        /// </summary>
        protected override string AggregateMethodName
        {
            get { return "Calculate"; }
        }

        // helper class is needed to calculate the counts of full time
        // based off the monthly hours
        protected override System.Type ExtensionMethodsType
        {
            get {

                // Matching is exact and case-sensitive on the column name, so "januaryUnits" or
                // any other spelling lands in the default branch.
                switch (SourceField) {
                    case "JanuaryUnits":
                        return typeof (JanuaryFTCalculator);
                    case "FebruaryUnits":
                        return typeof (FebruaryFTCalculator);
                    case "MarchUnits":
                        return typeof (MarchFTCalculator);
                    case "AprilUnits":
                        return typeof (AprilFTCalculator);
                    case "MayUnits":
                        return typeof (MayFTCalculator);
                    case "JuneUnits":
                        return typeof (JuneFTCalculator);
                    case "JulyUnits":
                        return typeof (JulyFTCalculator);
                    case "AugustUnits":
                        return typeof (AugustFTCalculator);
                    case "SeptemberUnits":
                        return typeof (SeptemberFTCalculator);
                    case "OctoberUnits":
                        return typeof (OctoberFTCalculator);
                    case "NovemberUnits":
                        return typeof (NovemberFTCalculator);
                    case "DecemberUnits":
                        return typeof (DecemberFTCalculator);
                    // Any other column gets DefaultFTCalculator, and so does a null SourceField,
                    // because a switch on a null string goes to default. The footer then shows 0
                    // instead of failing.
                    default:
                        return typeof (DefaultFTCalculator);
                }
            }
        }
    }

    /// <summary>
    /// Fallback that ignores its input and returns zero even when the source has rows.
    /// </summary>
    public static class DefaultFTCalculator
    {
        public static double Calculate<TSource>(IEnumerable<TSource> source, Func<TSource, double> selector)
        {
            return 0d;
        }
    }
    /// <summary>
    /// The twelve month classes differ only in the month string they pass. That string must match a
    /// case label in FTCountCalculatorByMonth exactly, or the helper returns 0.
    /// </summary>
    public static class JanuaryFTCalculator
    {
        public static double Calculate<TSource>(IEnumerable<TSource> source, Func<TSource, double> selector)
        {
            return FTCountHelper.FTCountCalculatorByMonth(source, selector, "January");
        }
    }

    public static class FebruaryFTCalculator
    {
        public static double Calculate<TSource>(IEnumerable<TSource> source, Func<TSource, double> selector)
        {
            return FTCountHelper.FTCountCalculatorByMonth(source, selector, "February");
        }
    }

    public static class MarchFTCalculator
    {
        public static double Calculate<TSource>(IEnumerable<TSource> source, Func<TSource, double> selector)
        {
            return FTCountHelper.FTCountCalculatorByMonth(source, selector, "March");
        }
    }

    public static class AprilFTCalculator
    {
        public static double Calculate<TSource>(IEnumerable<TSource> source, Func<TSource, double> selector)
        {
            return FTCountHelper.FTCountCalculatorByMonth(source, selector, "April");
        }
    }

    public static class MayFTCalculator
    {
        public static double Calculate<TSource>(IEnumerable<TSource> source, Func<TSource, double> selector)
        {
            return FTCountHelper.FTCountCalculatorByMonth(source, selector, "May");
        }
    }

    public static class JuneFTCalculator
    {
        public static double Calculate<TSource>(IEnumerable<TSource> source, Func<TSource, double> selector)
        {
            return FTCountHelper.FTCountCalculatorByMonth(source, selector, "June");
        }
    }

    public static class JulyFTCalculator
    {
        public static double Calculate<TSource>(IEnumerable<TSource> source, Func<TSource, double> selector)
        {
            return FTCountHelper.FTCountCalculatorByMonth(source, selector, "July");
        }
    }

    public static class AugustFTCalculator
    {
        public static double Calculate<TSource>(IEnumerable<TSource> source, Func<TSource, double> selector)
        {
            return FTCountHelper.FTCountCalculatorByMonth(source, selector, "August");
        }
    }

    public static class SeptemberFTCalculator
    {
        public static double Calculate<TSource>(IEnumerable<TSource> source, Func<TSource, double> selector)
        {
            return FTCountHelper.FTCountCalculatorByMonth(source, selector, "September");
        }
    }

    public static class OctoberFTCalculator
    {
        public static double Calculate<TSource>(IEnumerable<TSource> source, Func<TSource, double> selector)
        {
            return FTCountHelper.FTCountCalculatorByMonth(source, selector, "October");
        }
    }

    public static class NovemberFTCalculator
    {
        public static double Calculate<TSource>(IEnumerable<TSource> source, Func<TSource, double> selector)
        {
            return FTCountHelper.FTCountCalculatorByMonth(source, selector, "November");
        }
    }

    public static class DecemberFTCalculator
    {
        public static double Calculate<TSource>(IEnumerable<TSource> source, Func<TSource, double> selector)
        {
            return FTCountHelper.FTCountCalculatorByMonth(source, selector, "December");
        }
    }
}
