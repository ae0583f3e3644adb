/// <summary>
/// Holds one round's repeat count with the four approaches' results in the order ADO.NET, NBear,
/// NHibernate, IBatisNet.
/// </summary>
public class TestResult
{
    int repeatTimes;
    long firstTicks;
    long secondTicks;
    long thirdTicks;
    long fourthTicks;
    public TestResult(int repeatTimes, long firstTicks, long secondTicks,long thirdTicks,long fourthTicks)
    {
        this.repeatTimes = repeatTimes;
        this.firstTicks = firstTicks;
        this.secondTicks = secondTicks;
        this.thirdTicks = thirdTicks;
        this.fourthTicks = fourthTicks;
    }

    public int RepeatTimes{get {return repeatTimes;}}
    /// <summary>
    /// The values are printed under the "(ms)" headings.
    /// </summary>
    public long FirstTicks { get { return firstTicks; } }
    public long SecondTicks { get { return secondTicks; } }
    public long ThirdTicks { get { return thirdTicks; } }
    public long FourthTicks { get { return fourthTicks; } }
}
