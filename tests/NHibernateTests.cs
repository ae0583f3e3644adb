/*
 * Runs the NHibernate read and write tests, then checks ObjectLoader.Find in three forms. These
 * are a criterion, a pager, and an HQL string whose named parameters take either a single value or
 * a list.
 */
using System.Collections;
using Entities;
using NHibernate;
using NHibernate.Criterion;
using PerformanceComparison.NH;
using PerformanceComparison.Test;
using Xunit;

namespace Tests
{
    public class NHibernateTests
    {
        [Fact]
        public void ReadTestReadsTheThreeTables()
        {
            Assert.True(new NHReadTest().Execute(2) >= 0);
        }

        [Fact]
        public void WriteTestWritesAndRemovesItsRows()
        {
            Database.AssertWriteCycle(new NHWriteTest());
        }

        [Fact]
        public void FindWithACriterionGivesTheMatchingRows()
        {
            IList found = ObjectLoader.Find(Restrictions.Eq("CategoryName", "Seafood"), typeof(Category));

            // Assert.Single fails unless exactly one row matches, and the Seafood category must
            // carry key 3.
            Assert.Equal(3, Assert.IsType<Category>(Assert.Single(found)).CategoryID);
        }

        [Fact]
        public void FindWithAPagerGivesThatPageOfTheRows()
        {
            // With a null criterion every product comes back; this list is the reference for the
            // paged result.
            IList all = ObjectLoader.Find(null, typeof(Product));
            // The asserts expect this page to hold the second and third products of the unpaged
            // list, in the same order.
            IList page = ObjectLoader.Find(null, typeof(Product), new PagerInfo(1, 2));

            Assert.Equal(2, page.Count);
            Assert.Equal(((Product)all[1]).ProductID, ((Product)page[0]).ProductID);
            Assert.Equal(((Product)all[2]).ProductID, ((Product)page[1]).ProductID);
        }

        [Fact]
        public void FindWithHqlBindsSingleValuesAndLists()
        {
            // The category parameter takes one value, while the int array for ids fills the in
            // list. Of products 1 and 2, only Chai is expected in category 1.
            IList found = ObjectLoader.Find("from Product p where p.Category.CategoryID = :category and p.ProductID in (:ids)", new ParamInfo[]
            {
                new ParamInfo("category", 1, NHibernateUtil.Int32),
                new ParamInfo("ids", new int[] { 1, 2 }, NHibernateUtil.Int32),
            });

            Product product = Assert.IsType<Product>(Assert.Single(found));
            Assert.Equal("Chai", product.ProductName);
            // Reading CategoryName checks that the product's category can be reached from the
            // loaded product.
            Assert.Equal("Beverages", product.Category.CategoryName);
        }
    }
}
