namespace PerformanceComparison.Test
{
    /// <summary>
    /// One data-access approach's read or write test.
    /// </summary>
    public interface ITest
    {
        /// <summary>
        /// Runs repeatTimes rounds and returns the elapsed milliseconds.
        /// </summary>
        long Execute(int repeatTimes);
    }
}
