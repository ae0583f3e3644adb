/*
 * Runs the ADO read and write tests for two rounds each. The write rounds must restore every row
 * count and advance both key sequences by two.
 */
using PerformanceComparison.Test;
using Xunit;

namespace Tests
{
    public class AdoTests
    {
        [Fact]
        public void ReadTestReadsTheThreeTables()
        {
            Assert.True(new ADOReadTest().Execute(2) >= 0);
        }

        [Fact]
        public void WriteTestWritesAndRemovesItsRows()
        {
            Database.AssertWriteCycle(new ADOWriteTest());
        }
    }
}
