/*
 * Times repeated whole-table reads of Category, Customer and Product through NBear's default
 * gateway, returning the total elapsed milliseconds for all repetitions.
 */
using System.Diagnostics;

namespace PerformanceComparison.Test
{
    public class NBearReadTest : ITest
    {
        #region ITest Members

        public long Execute(int repeatTimes)
        {
            Stopwatch readTestStopWatch = new Stopwatch();
            readTestStopWatch.Reset();
            readTestStopWatch.Start();

            // Each pass runs three FindArray calls with WhereClip.All and the default ordering.
            // The loaded arrays are discarded, so with repeatTimes 0 the result is close to 0.
            for (int i = 0; i < repeatTimes; i++)
            {
                // whole table category
                global::NBear.Data.Gateway.Default.FindArray<Entities.Category>(global::NBear.Common.WhereClip.All, global::NBear.Common.OrderByClip.Default);

                // whole table customer
                global::NBear.Data.Gateway.Default.FindArray<Entities.Customer>(global::NBear.Common.WhereClip.All, global::NBear.Common.OrderByClip.Default);

                // whole table product
                global::NBear.Data.Gateway.Default.FindArray<Entities.Product>(global::NBear.Common.WhereClip.All, global::NBear.Common.OrderByClip.Default);

            }

            readTestStopWatch.Stop();

            return readTestStopWatch.ElapsedMilliseconds;
        }

        #endregion
    }
}
