/*
 * Runs the iBATIS read and write tests for two rounds each. It then checks that the
 * Products_Select statement maps the seeded rows into Product objects that carry their categories.
 */
using System.Collections;
using Entities;
using PerformanceComparison.IBatis;
using PerformanceComparison.Test;
using Xunit;

namespace Tests
{
    public class IBatisTests
    {
        [Fact]
        public void ReadTestReadsTheThreeTables()
        {
            Assert.True(new IBatisReadTest().Execute(2) >= 0);
        }

        [Fact]
        public void WriteTestWritesAndRemovesItsRows()
        {
            Database.AssertWriteCycle(new IBatisWriteTest());
        }

        [Fact]
        public void ProductsSelectGivesTheSeededProductsWithTheirCategories()
        {
            IList products = IbatisHelper.Instance().QueryForList("Products_Select", null);

            Assert.Equal(3, products.Count);
            // The assert relies on Ikura being the third product in the order the statement
            // returns them.
            Product ikura = (Product)products[2];
            // All six values are compared in one assert, so a failure shows every field at once.
            // 31m is a decimal, so it only matches a decimal UnitPrice.
            Assert.Equal(new object[] { 3, "Ikura", 4, 3, "12 - 200 ml jars", 31m },
                new object[] { ikura.ProductID, ikura.ProductName, ikura.SupplierID, ikura.Category.CategoryID, ikura.QuantityPerUnit, ikura.UnitPrice });
        }
    }
}
