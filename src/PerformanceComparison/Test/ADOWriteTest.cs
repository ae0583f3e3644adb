/*
 * Times a write workload run directly through SqlHelper with literal SQL. Each repetition inserts,
 * updates and deletes one category, one customer and one product, removing the rows it inserted.
 * Execute returns the total elapsed milliseconds across all repetitions.
 */
using System;
using System.Diagnostics;

using PerformanceComparison.ADO;

using System.Configuration;
using System.Data;

namespace PerformanceComparison.Test
{
    public class ADOWriteTest : ITest
    {
        #region ITest Members

        // The console program's connection-string setting, which the other approaches read too.
        internal static string conn = ConfigurationManager.ConnectionStrings["PerformanceComparison"].ConnectionString;

        public long Execute(int repeatTimes)
        {
            Stopwatch writeTestStopWatch = new Stopwatch();
            writeTestStopWatch.Reset();
            writeTestStopWatch.Start();

            for (int i = 0; i < repeatTimes; i++)
            {
                //insert to category
                string insertCategoryCmd = "insert into Categories (CategoryName, Description) values ('category1', 'category1');select SCOPE_IDENTITY()";
                // The batch ends with select SCOPE_IDENTITY(), so ExecuteScalar returns the new
                // identity value. Convert.ToInt32 turns it into an int; for example, a returned 42
                // becomes the ID used in the statements below.
                int newCategoryID = Convert.ToInt32(SqlHelper.ExecuteScalar(conn, CommandType.Text, insertCategoryCmd));

                // update the category
                string updateCategoryCmd = "update Categories set CategoryName = 'testupdate' where CategoryID =" + newCategoryID.ToString();
                SqlHelper.ExecuteNonQuery(conn, CommandType.Text, updateCategoryCmd);

                // insert to customer
                string insertCustomerCmd = "insert into Customers (CustomerID, CompanyName, ContactName, Address) values ('test', 'company name', 'contact name', 'address')";
                // CustomerID is the fixed key 'test' on every pass, and the delete later in the
                // loop removes it so the next pass can insert it again.
                SqlHelper.ExecuteNonQuery(conn, CommandType.Text, insertCustomerCmd);

                // update the customer
                string updateCustomerCmd = "update Customers set CompanyName = 'testupdate' where CustomerID = 'test'";
                SqlHelper.ExecuteNonQuery(conn, CommandType.Text, updateCustomerCmd);

                // insert to product
                string insertProductCmd = string.Format("insert into Products (ProductName, CategoryID, SupplierID, QuantityPerUnit, UnitPrice) values ('test',{0} ,3, 'test', 10.5);select SCOPE_IDENTITY()", newCategoryID);
                // The product refers to the category just created and to supplier 3; its own
                // identity is read back the same way as the category's.
                int newProductID = Convert.ToInt32( SqlHelper.ExecuteScalar(conn, CommandType.Text, insertProductCmd));
                
                // update the product
                string updateProductCmd = "update Products set UnitPrice = 16.8 where ProductID = " + newProductID.ToString();
                SqlHelper.ExecuteNonQuery(conn, CommandType.Text, updateProductCmd);

                // delete the product
                string deleteProductCmd = "delete from Products where ProductID = " + newProductID.ToString();
                // Deletes run in the order product, customer, category, so the product row that
                // refers to the new category is gone before the category is removed.
                SqlHelper.ExecuteNonQuery(conn, CommandType.Text, deleteProductCmd);

                // delete the customer
                string deleteCustomerCmd = "delete from Customers where CustomerID = 'test'";
                SqlHelper.ExecuteNonQuery(conn, CommandType.Text, deleteCustomerCmd);

                // delete the category
                string deleteCategoryCmd = "delete from Categories where CategoryID = " + newCategoryID.ToString();
                SqlHelper.ExecuteNonQuery(conn, CommandType.Text, deleteCategoryCmd);
            }

            writeTestStopWatch.Stop();

            // The result covers all repetitions together, not an average per pass.
            return writeTestStopWatch.ElapsedMilliseconds;
        }

        #endregion
    }
}
