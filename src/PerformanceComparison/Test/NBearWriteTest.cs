/*
 * Times the same insert, update and delete sequence as the direct SQL write test, but through
 * NBear's default gateway with entity objects. Each repetition saves a new category, customer and
 * product, saves each again after changing one property, then deletes all three. Execute returns
 * the total elapsed milliseconds.
 */
using System.Diagnostics;

using PerformanceComparison.ADO;

using NBear.Common;
using NBear.Data;
using Entities;

namespace PerformanceComparison.Test
{
    public class NBearWriteTest : ITest
    {
        #region ITest Members

        public long Execute(int repeatTimes)
        {
            Stopwatch writeTestStopWatch = new Stopwatch();
            writeTestStopWatch.Reset();
            writeTestStopWatch.Start();

            for (int i = 0; i < repeatTimes; i++)
            {
                //insert to category
                Category category = new Category();
                category.CategoryName = "category1";
                category.Description = "category1";
                // CategoryID is never set here, since the configuration marks it read-only; the
                // product below refers to this same category object.
                global::NBear.Data.Gateway.Default.Save<Category>(category);

                // update the category
                category.CategoryName = "testupdated";
                // The same instance is saved a second time after the CategoryName setter has
                // reported the change through OnPropertyChanged.
                global::NBear.Data.Gateway.Default.Save<Category>(category);

                // insert to customer
                Customer customer = new Customer();
                // The code sets the key to the fixed value "test" on every pass, so the delete at
                // the end of the loop must succeed before the next pass inserts it again.
                customer.CustomerID = "test";
                customer.CompanyName = "company name";
                customer.ContactName = "contact name";
                customer.Address = "address";
                global::NBear.Data.Gateway.Default.Save<Customer>(customer);

                // update the customer
                customer.CompanyName = "update name";
                global::NBear.Data.Gateway.Default.Save<Customer>(customer);

                // insert to product
                Product product = new Product();
                product.ProductName = "test";
                // Assigns the category object itself rather than an ID.
                product.Category = category;
                product.SupplierID = 3;
                product.QuantityPerUnit = "test";
                product.UnitPrice = 10.5m;
                global::NBear.Data.Gateway.Default.Save<Product>(product);

                // update the product
                product.UnitPrice = 15.8m;
                global::NBear.Data.Gateway.Default.Save<Product>(product);

                // delete the product
                global::NBear.Data.Gateway.Default.Delete<Product>(product);

                // delete the customer
                global::NBear.Data.Gateway.Default.Delete<Customer>(customer);

                // delete the category
                global::NBear.Data.Gateway.Default.Delete<Category>(category);
            }

            writeTestStopWatch.Stop();

            return writeTestStopWatch.ElapsedMilliseconds;
        }

        #endregion
    }
}
