/*
 * Times repeatTimes rounds, each calling ObjectLoader.Find with a null first argument for the
 * Category, Customer and Product types and discarding what it returns. The result is the elapsed
 * milliseconds, which is about 0 when repeatTimes is 0 or less.
 */
using System.Diagnostics;

using PerformanceComparison.NH;

namespace PerformanceComparison.Test
{
    /// <summary>
    /// Times whole-table reads through NHibernate, for comparison with the other read tests.
    /// </summary>
    public class NHReadTest : ITest
    {
        #region ITest Members

        public long Execute(int repeatTimes)
        {
            Stopwatch readTestStopWatch = new Stopwatch();
            readTestStopWatch.Reset();
            readTestStopWatch.Start();

            for (int i = 0; i < repeatTimes; i++)
            {
                ObjectLoader.Find(null, typeof(Entities.Category));
                ObjectLoader.Find(null, typeof(Entities.Customer));
                ObjectLoader.Find(null, typeof(Entities.Product));
            }

            readTestStopWatch.Stop();

            return readTestStopWatch.ElapsedMilliseconds;
        }

        #endregion
    }
}
