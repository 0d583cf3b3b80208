using System.Collections.Generic;
using System.Linq.Expressions;
using Telerik.Windows.Data;
using Xunit;

namespace Enterprise.Tests.Telerik
{
    public class EnumerableSelectorAggregateFunctionTests
    {
        private sealed class SumFunction : EnumerableSelectorAggregateFunction
        {
            protected override string AggregateMethodName
            {
                get { return "Sum"; }
            }
        }

        private sealed class Row
        {
            public double Hours { get; set; }
            public double Rate { get; set; }
        }

        [Fact]
        public void AggregatesTheSourceFieldOfTheItemsWithTheNamedMethod()
        {
            List<Row> rows = new List<Row> { new Row { Hours = 1.5, Rate = 10 }, new Row { Hours = 2, Rate = 20 } };
            Expression aggregate = new SumFunction { SourceField = "Hours" }.CreateAggregateExpression(Expression.Constant(rows));
            Assert.Equal(3.5, Expression.Lambda<System.Func<double>>(aggregate).Compile()());
        }
    }
}
