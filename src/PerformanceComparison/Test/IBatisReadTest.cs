/*
 * Times repeated full reads of categories, customers and products through iBATIS mapped
 * statements, returning the total elapsed milliseconds.
 */
using System.Diagnostics;

namespace PerformanceComparison.Test
{
    public class IBatisReadTest : ITest
    {
        #region ITest Members

        public long Execute(int repeatTimes)
        {
            Stopwatch readTestStopWatch = new Stopwatch();
            readTestStopWatch.Reset();
            readTestStopWatch.Start();

            for (int i = 0; i < repeatTimes; i++)
            {
                // Each named statement runs with a null parameter object, and the returned lists
                // are discarded.
                IBatis.IbatisHelper.Instance().QueryForList("Categories_Select", null);
                IBatis.IbatisHelper.Instance().QueryForList("Customers_Select", null);
                IBatis.IbatisHelper.Instance().QueryForList("Products_Select", null);
            }

            readTestStopWatch.Stop();

            return readTestStopWatch.ElapsedMilliseconds;
        }

        #endregion
    }
}
