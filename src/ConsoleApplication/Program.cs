/*
 * Runs a console benchmark that times read operations and then write operations for four
 * data-access test classes over rising repeat counts, printing one line per count. Each test class
 * is executed once with a count of 1 before its phase, so that first-run setup stays out of the
 * measured rounds. The write phase reuses the repeatTimes array that the read phase has already
 * scaled, so the read phase must run first.
 */
using System;

using PerformanceComparison.Test;

namespace ConsoleApplication
{
    class Program
    {
        static void Main(string[] args)
        {
            // This multiplier scales every repeat count in the read phase, and it is set to 20
            // before the write phase.
            int times = 2;
            int[] repeatTimes = new int[] { 1, 2, 5, 10, 15 };

            //预加载
            new ADOReadTest().Execute(1);
            new NBearReadTest().Execute(1);
            new NHReadTest().Execute(1);
            new IBatisReadTest().Execute(1);

            Console.WriteLine("Read Performance Comparison(ms)");
            TestResult[] readTestResults = new TestResult[repeatTimes.Length];
            for (int i = 0; i < repeatTimes.Length; i++)
            {
                // repeatTimes is rescaled in place, so the read rounds use 2, 4, 10, 20 and 30
                // repeats, and the write loop starts from these values.
                repeatTimes[i] = repeatTimes[i] * times;
                // The four values after the count go in the order ADO.NET, NBear, NHibernate,
                // IBatisNet, and the line printed below reads them back in that order as First to
                // Fourth.
                readTestResults[i] = new TestResult(repeatTimes[i], new ADOReadTest().Execute(repeatTimes[i]), new NBearReadTest().Execute(repeatTimes[i]), new NHReadTest().Execute(repeatTimes[i]), new IBatisReadTest().Execute(repeatTimes[i]));
                Console.WriteLine(string.Format("Repeat Times:{0}  ADO.NET:{1}  NBear:{2}  NHibernate:{3}  IBatisNet:{4} ",
                repeatTimes[i],
                readTestResults[i].FirstMilliseconds,
                readTestResults[i].SecondMilliseconds,
                readTestResults[i].ThirdMilliseconds,
                readTestResults[i].FourthMilliseconds));
            }

            //预加载
            new ADOWriteTest().Execute(1);
            new NBearWriteTest().Execute(1);
            new NHWriteTest().Execute(1);
            new IBatisWriteTest().Execute(1);

            // repeatTimes still holds 2, 4, 10, 20 and 30 from the read phase, so this factor
            // makes the write rounds run 40, 80, 200, 400 and 600 repeats.
            times = 20;
            Console.WriteLine("Write Performance Comparison(ms)");
            TestResult[] writeTestResults = new TestResult[repeatTimes.Length];
            for (int i = 0; i < repeatTimes.Length; i++)
            {
                repeatTimes[i] = repeatTimes[i] * times;
                writeTestResults[i] = new TestResult(repeatTimes[i], new ADOWriteTest().Execute(repeatTimes[i]), new NBearWriteTest().Execute(repeatTimes[i]), new NHWriteTest().Execute(repeatTimes[i]), new IBatisWriteTest().Execute(repeatTimes[i]));
                Console.WriteLine(string.Format("Repeat Times:{0}  ADO.NET:{1}  NBear:{2}  NHibernate:{3}  IBatisNet:{4} ",
                repeatTimes[i],
                writeTestResults[i].FirstMilliseconds,
                writeTestResults[i].SecondMilliseconds,
                writeTestResults[i].ThirdMilliseconds,
                writeTestResults[i].FourthMilliseconds));
            }

            // Waits for Enter, so the console stays open and the results can be read.
            Console.ReadLine();
        }


    }
}
