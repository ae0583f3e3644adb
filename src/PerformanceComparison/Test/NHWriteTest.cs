using System.Diagnostics;

using NHibernate;
using PerformanceComparison.NH;
using Entities;

namespace PerformanceComparison.Test
{
    /// <summary>
    /// Runs the same create, update and delete cycle as the plain SQL test through NHibernate
    /// sessions, one session a round, flushed after every step.
    /// </summary>
    public class NHWriteTest : ITest
    {
        #region ITest Members

        public long Execute(int repeatTimes)
        {
            Stopwatch writeTestStopWatch = new Stopwatch();
            writeTestStopWatch.Reset();
            writeTestStopWatch.Start();

            for (int i = 0; i < repeatTimes; i++)
            {
                using (ISession session = Sessions.GetSession())
                {
                    //insert to category
                    Category category = new Category();
                    category.CategoryName = "category1";
                    category.Description = "category1";
                    session.Save(category);

                    // update the category
                    category.CategoryName = "testupdated";
                    session.Flush();

                    // insert to customer
                    Customer customer = new Customer();
                    customer.CustomerID = "test";
                    customer.CompanyName = "company name";
                    customer.ContactName = "contact name";
                    customer.Address = "address";
                    session.Save(customer);
                    session.Flush();

                    // update the customer
                    customer.CompanyName = "update name";
                    session.Flush();

                    // insert to product
                    Product product = new Product();
                    product.ProductName = "test";
                    product.Category = category;
                    product.SupplierID = 3;
                    product.QuantityPerUnit = "test";
                    product.UnitPrice = 10.5m;
                    session.Save(product);

                    // update the product
                    product.UnitPrice = 15.8m;
                    session.Flush();

                    // delete the product
                    session.Delete(product);
                    session.Flush();

                    // delete the customer
                    session.Delete(customer);
                    session.Flush();

                    // delete the category
                    session.Delete(category);
                    session.Flush();
                }
            }

            writeTestStopWatch.Stop();

            return writeTestStopWatch.ElapsedMilliseconds;
        }

        #endregion
    }
}
