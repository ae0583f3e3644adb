/*
 * Times repeatTimes rounds, each reading all of Categories, Customers and Products into a new
 * DataSet that is then discarded, with the connection string in ADOWriteTest.conn. Because
 * SqlHelper builds a connection for every call, three connection openings per round count toward
 * the measured time.
 */
using System.Diagnostics;
using System.Data;

using PerformanceComparison.ADO;

namespace PerformanceComparison.Test
{
    /// <summary>
    /// Times whole-table reads with plain SQL text through SqlHelper, for comparison with the
    /// other read tests.
    /// </summary>
    public class ADOReadTest : ITest
    {
        #region ITest Members

        public long Execute(int repeatTimes)
        {
            Stopwatch readTestStopWatch = new Stopwatch();
            readTestStopWatch.Reset();
            readTestStopWatch.Start();

            for (int i = 0; i < repeatTimes; i++)
            {
                SqlHelper.ExecuteDataset(ADOWriteTest.conn, CommandType.Text, "select * from Categories");
                SqlHelper.ExecuteDataset(ADOWriteTest.conn, CommandType.Text, "select * from Customers");
                SqlHelper.ExecuteDataset(ADOWriteTest.conn, CommandType.Text, "select * from Products");
            }

            readTestStopWatch.Stop();

            return readTestStopWatch.ElapsedMilliseconds;
        }

        #endregion
    }
}
