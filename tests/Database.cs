using System;
using System.Configuration;
using System.Data;
using PerformanceComparison.ADO;
using PerformanceComparison.Test;
using Xunit;

// The write cycles share the tables and the customer key 'test', so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    static class Database
    {
        public static readonly string Connection = ConfigurationManager.ConnectionStrings["PerformanceComparison"].ConnectionString;

        public static object Scalar(string sql)
        {
            return SqlHelper.ExecuteScalar(Connection, CommandType.Text, sql);
        }

        // Two rounds of a write cycle leave every table's rows as they were, and each round
        // really inserted a category and a product: both key sequences moved on by one a round.
        public static void AssertWriteCycle(ITest test)
        {
            long[] before = State();
            test.Execute(2);
            long[] after = State();
            Assert.Equal(new[] { before[0], before[1], before[2], before[3] + 2, before[4] + 2 }, after);
        }

        private static long[] State()
        {
            return new[]
            {
                Convert.ToInt64(Scalar("select count(*) from Categories")),
                Convert.ToInt64(Scalar("select count(*) from Customers")),
                Convert.ToInt64(Scalar("select count(*) from Products")),
                Convert.ToInt64(Scalar("select last_value from categories_categoryid_seq")),
                Convert.ToInt64(Scalar("select last_value from products_productid_seq")),
            };
        }
    }
}
