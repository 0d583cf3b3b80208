// Stand-in for Telerik's WPF controls: the aggregate functions of Telerik.Windows.Data (footer totals of RadGridView).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Linq.Expressions;

namespace Telerik.Windows.Data
{
    /// <summary>
    /// A function that aggregates a sequence of items into one value.
    /// </summary>
    public abstract class AggregateFunction
    {
        /// <summary>
        /// Gets or sets the caption shown with the result.
        /// </summary>
        public string Caption { get; set; }

        /// <summary>
        /// Creates the expression that aggregates the sequence the given expression yields.
        /// </summary>
        public abstract Expression CreateAggregateExpression(Expression enumerableExpression);
    }

    /// <summary>
    /// Aggregates a sequence by calling the static method <see cref="AggregateMethodName"/> of <see cref="ExtensionMethodsType"/>
    /// as Method&lt;TItem&gt;(IEnumerable&lt;TItem&gt; source, Func&lt;TItem, TValue&gt; selector), the selector reading <see cref="SourceField"/>.
    /// </summary>
    public abstract class EnumerableSelectorAggregateFunction : AggregateFunction
    {
        /// <summary>
        /// Gets or sets the name of the items' property or field to aggregate.
        /// </summary>
        public string SourceField { get; set; }

        /// <summary>
        /// Gets the name of the aggregating method.
        /// </summary>
        protected abstract string AggregateMethodName { get; }

        /// <summary>
        /// Gets the static type holding the aggregating method (by default <see cref="Enumerable"/>).
        /// </summary>
        protected virtual Type ExtensionMethodsType
        {
            get { return typeof(Enumerable); }
        }

        public override Expression CreateAggregateExpression(Expression enumerableExpression)
        {
            Type itemType = new[] { enumerableExpression.Type }.Concat(enumerableExpression.Type.GetInterfaces())
                .First(t => t.IsGenericType && t.GetGenericTypeDefinition() == typeof(IEnumerable<>)).GetGenericArguments()[0];
            ParameterExpression item = Expression.Parameter(itemType, "item");
            LambdaExpression selector = Expression.Lambda(Expression.PropertyOrField(item, SourceField), item);
            return Expression.Call(ExtensionMethodsType, AggregateMethodName, new[] { itemType }, enumerableExpression, selector);
        }
    }

    /// <summary>
    /// The aggregate functions of a column.
    /// </summary>
    public class AggregateFunctionCollection : Collection<AggregateFunction>
    {
    }
}
