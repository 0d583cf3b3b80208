/*
 * Gives one extension method named Calculate per calendar month, plus a default. Each month's
 * method hands its source, its selector and its English month name to FTECountCalculatorByMonth,
 * and the default returns 0 without reading its input. The classes differ only in that name, so a
 * caller picks a month by picking the class. All of them share one namespace and one signature, so
 * source.Calculate(selector) is ambiguous to the compiler, and callers name the class instead, as
 * in MarchFTECalculator.Calculate(items, selector).
 */
using System;
using System.Collections.Generic;

namespace Sage.CRE300.AccountingUI.AffordableCareAct
{
    public static class DefaultFTECalculator
    {
        /// <summary>
        /// Ignores both source and selector and returns 0 for any input, including a null or empty
        /// source.
        /// </summary>
        public static double Calculate<TSource>(this IEnumerable<TSource> source, Func<TSource, double> selector)
        {
            return 0;
        }
    }

    public static class JanuaryFTECalculator
    {
        public static double Calculate<TSource>(this IEnumerable<TSource> source, Func<TSource, double> selector)
        {
            // The month is identified only by this name string, and the other eleven month classes
            // repeat this exact call with a different name.
            return source.FTECountCalculatorByMonth(selector, "January");
        }
    }

    public static class FebruaryFTECalculator
    {
        public static double Calculate<TSource>(this IEnumerable<TSource> source, Func<TSource, double> selector)
        {
            return source.FTECountCalculatorByMonth(selector, "February");
        }
    }

    public static class MarchFTECalculator
    {
        public static double Calculate<TSource>(this IEnumerable<TSource> source, Func<TSource, double> selector)
        {
            return source.FTECountCalculatorByMonth(selector, "March");
        }
    }

    public static class AprilFTECalculator
    {
        public static double Calculate<TSource>(this IEnumerable<TSource> source, Func<TSource, double> selector)
        {
            return source.FTECountCalculatorByMonth(selector, "April");
        }
    }

    public static class MayFTECalculator
    {
        public static double Calculate<TSource>(this IEnumerable<TSource> source, Func<TSource, double> selector)
        {
            return source.FTECountCalculatorByMonth(selector, "May");
        }
    }

    public static class JuneFTECalculator
    {
        public static double Calculate<TSource>(this IEnumerable<TSource> source, Func<TSource, double> selector)
        {
            return source.FTECountCalculatorByMonth(selector, "June");
        }
    }

    public static class JulyFTECalculator
    {
        public static double Calculate<TSource>(this IEnumerable<TSource> source, Func<TSource, double> selector)
        {
            return source.FTECountCalculatorByMonth(selector, "July");
        }
    }

    public static class AugustFTECalculator
    {
        public static double Calculate<TSource>(this IEnumerable<TSource> source, Func<TSource, double> selector)
        {
            return source.FTECountCalculatorByMonth(selector, "August");
        }
    }

    public static class SeptemberFTECalculator
    {
        public static double Calculate<TSource>(this IEnumerable<TSource> source, Func<TSource, double> selector)
        {
            return source.FTECountCalculatorByMonth(selector, "September");
        }
    }

    public static class OctoberFTECalculator
    {
        public static double Calculate<TSource>(this IEnumerable<TSource> source, Func<TSource, double> selector)
        {
            return source.FTECountCalculatorByMonth(selector, "October");
        }
    }

    public static class NovemberFTECalculator
    {
        public static double Calculate<TSource>(this IEnumerable<TSource> source, Func<TSource, double> selector)
        {
            return source.FTECountCalculatorByMonth(selector, "November");
        }
    }

    public static class DecemberFTECalculator
    {
        public static double Calculate<TSource>(this IEnumerable<TSource> source, Func<TSource, double> selector)
        {
            // Uses the same call as the other months, with December as the name. A further
            // month-based variant would copy one of these classes and change only this string.
            return source.FTECountCalculatorByMonth(selector, "December");
        }
    }
}
