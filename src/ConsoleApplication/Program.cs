using System;

using PerformanceComparison.Test;

namespace ConsoleApplication
{
    class Program
    {
        static void Main(string[] args)
        {
            int times = 2;
            int[] arr = new int[] { 1, 2, 5, 10, 15 };

            //预加载
            new ADOReadTest().Execute(1);
            // A single run of each approach comes first so that start-up cost stays out of the
            // timed rounds.
            new NBearReadTest().Execute(1);
            new NHReadTest().Execute(1);
            new IBatisReadTest().Execute(1);

            Console.WriteLine("Read Performance Comparison(ms)");
            TestResult[] readTestResults = new TestResult[arr.Length];
            for (int i = 0; i < arr.Length; i++)
            {
                // arr is rescaled in place, so the read rounds use 2, 4, 10, 20 and 30 repeats,
                // and the write loop starts from these values.
                arr[i] = arr[i] * times;
                // Arguments run left to right, so the four approaches are timed one after another
                // in column order.
                readTestResults[i] = new TestResult(arr[i], new ADOReadTest().Execute(arr[i]), new NBearReadTest().Execute(arr[i]), new NHReadTest().Execute(arr[i]), new IBatisReadTest().Execute(arr[i]));
                Console.WriteLine(string.Format("Repeat Times:{0}  ADO.NET:{1}  NBear:{2}  NHibernate:{3}  IBatisNet:{4} ",
                arr[i],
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

            times = 20;
            Console.WriteLine("Write Performance Comparison(ms)");
            TestResult[] writeTestResults = new TestResult[arr.Length];
            for (int i = 0; i < arr.Length; i++)
            {
                // This multiplies the already doubled counts, so the write rounds use 40, 80, 200,
                // 400 and 600 repeats.
                arr[i] = arr[i] * times;
                writeTestResults[i] = new TestResult(arr[i], new ADOWriteTest().Execute(arr[i]), new NBearWriteTest().Execute(arr[i]), new NHWriteTest().Execute(arr[i]), new IBatisWriteTest().Execute(arr[i]));
                Console.WriteLine(string.Format("Repeat Times:{0}  ADO.NET:{1}  NBear:{2}  NHibernate:{3}  IBatisNet:{4} ",
                arr[i],
                writeTestResults[i].FirstMilliseconds,
                writeTestResults[i].SecondMilliseconds,
                writeTestResults[i].ThirdMilliseconds,
                writeTestResults[i].FourthMilliseconds));
            }

            Console.ReadLine();
        }


    }
}
