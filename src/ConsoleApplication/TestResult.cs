/// <summary>
/// Holds one benchmark row: a repeat count and four long timing values. The constructor sets them
/// once, and read-only properties expose them.
/// </summary>
public class TestResult
{
    int repeatTimes;
    long firstMilliseconds;
    long secondMilliseconds;
    long thirdMilliseconds;
    long fourthMilliseconds;
    /// <summary>
    /// Values are stored as given, with no checks. The four positional timings mean something only
    /// through the caller's order, which Program fills as ADO.NET, NBear, NHibernate and IBatisNet.
    /// </summary>
    public TestResult(int repeatTimes, long firstMilliseconds, long secondMilliseconds,long thirdMilliseconds,long fourthMilliseconds)
    {
        this.repeatTimes = repeatTimes;
        this.firstMilliseconds = firstMilliseconds;
        this.secondMilliseconds = secondMilliseconds;
        this.thirdMilliseconds = thirdMilliseconds;
        this.fourthMilliseconds = fourthMilliseconds;
    }

    public int RepeatTimes{get {return repeatTimes;}}
    public long FirstMilliseconds { get { return firstMilliseconds; } }
    public long SecondMilliseconds { get { return secondMilliseconds; } }
    public long ThirdMilliseconds { get { return thirdMilliseconds; } }
    public long FourthMilliseconds { get { return fourthMilliseconds; } }
}
