using System.Diagnostics;

using PerformanceComparison.IBatis;
using Entities;

namespace PerformanceComparison.Test
{
    /// <summary>
    /// Runs the same create, update and delete cycle as the plain SQL test through the mapped
    /// statements of the iBATIS mapper.
    /// </summary>
    public class IBatisWriteTest : ITest
    {
        #region ITest Members

        public long Execute(int repeatTimes)
        {
            Stopwatch writeTestStopWatch = new Stopwatch();
            writeTestStopWatch.Reset();
            writeTestStopWatch.Start();

            for (int i = 0; i < repeatTimes; i++)
            {
                //insert to category; the selectKey sets the new CategoryID on the category
                Category category = new Category();
                category.CategoryName = "category1";
                category.Description = "category1";
                IbatisHelper.Instance().Insert("Categories_Insert", category);

                // update the category
                category.CategoryName = "testupdated";
                IbatisHelper.Instance().Update("Categories_Update", category);

                // insert to customer
                Customer customer = new Customer();
                customer.CustomerID = "test";
                customer.CompanyName = "company name";
                customer.ContactName = "contact name";
                customer.Address = "address";
                IbatisHelper.Instance().Insert("Customers_Insert", customer);

                // update the customer
                customer.CompanyName = "update name";
                IbatisHelper.Instance().Update("Customers_Update", customer);

                // insert to product
                Product product = new Product();
                product.ProductName = "test";
                product.Category = category;
                product.SupplierID = 3;
                product.QuantityPerUnit = "test";
                product.UnitPrice = 10.5m;
                IbatisHelper.Instance().Insert("Products_Insert", product);

                // update the product
                product.UnitPrice = 15.8m;
                IbatisHelper.Instance().Update("Products_Update", product);

                // delete the product
                IbatisHelper.Instance().Delete("Products_Delete", product);

                // delete the customer
                IbatisHelper.Instance().Delete("Customers_Delete", customer);

                // delete the category
                IbatisHelper.Instance().Delete("Categories_Delete", category);
            }

            writeTestStopWatch.Stop();

            return writeTestStopWatch.ElapsedMilliseconds;
        }

        #endregion
    }
}
