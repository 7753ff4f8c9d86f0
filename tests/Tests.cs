/*
 * The xUnit tests drive each block by repeated calls with short sleeps. They check pulse timing,
 * the cold-start reset, timer delays, edge detection and the ACTF selector.
 */
using System;
using System.Reflection;
using System.Threading;
using Xunit;

public class Tests
{
    [Fact]
    public void PulsesWhileInIsTrue()
    {
        var p = new PULSE_GEN_S { IN = true, PTH = 200, PTL = 100 };
        int[] change = new int[4];
        int n = 0, eth = 0, etl = 0;
        for (int i = 0; n < 4 && i < 5000; i++)
        {
            p.__PULSE_GEN_S();
            // Even n waits for Q true and odd n waits for Q false, so change holds the times of
            // rise, fall, rise and fall.
            if (p.Q == (n % 2 == 0))
                change[n++] = Environment.TickCount;
            eth = Math.Max(eth, p.ETH);
            etl = Math.Max(etl, p.ETL);
            Thread.Sleep(1);
        }
        // The bounds are 150 of the 200 ms PTH and 75 of the 100 ms PTL, leaving slack for tick
        // and sleep granularity.
        Assert.True(change[1] - change[0] >= 150 && change[2] - change[1] >= 75 && change[3] - change[2] >= 150);
        // The peak ETH and ETL must equal PTH and PTL exactly, so the elapsed times are capped at
        // their presets.
        Assert.Equal((200, 100), (eth, etl));
        p.IN = false;
        p.__PULSE_GEN_S();
        Assert.Equal((false, 0, 0), (p.Q, p.ETH, p.ETL));
    }

    [Fact]
    public void ColdStartStartsAsFromNew()
    {
        var p = new PULSE_GEN_S { IN = true, PTH = 1, PTL = 10000 };
        p.__PULSE_GEN_S();
        Thread.Sleep(5);
        p.__PULSE_GEN_S();
        Assert.False(p.Q);
        p.__coldstart();
        foreach (var f in typeof(PULSE_GEN_S).GetFields())
            if (f.GetCustomAttribute<Main.__FieldAttribute>().Type < Main.FieldType.External)
                Assert.Equal(0, Convert.ToInt32(f.GetValue(p)));
        p.PTH = 1;
        p.IN = true;
        p.__PULSE_GEN_S();
        Assert.True(p.Q);
    }

    [Fact]
    public void TimersDelayAndHoldEtAtPt()
    {
        var on = new TON { IN = true, PT = 50 };
        var off = new TOF { PT = 50 };
        on.__TON();
        off.__TOF();
        // TON has not yet waited 50 ms, and TOF has not seen IN fall.
        Assert.Equal((false, false), (on.Q, off.Q));
        off.IN = true;
        off.__TOF();
        off.IN = false;
        // This falling edge starts the TOF hold, so Q stays true until ET reaches PT.
        off.__TOF();
        Assert.True(off.Q);
        Thread.Sleep(100);
        on.__TON();
        off.__TOF();
        // After 100 ms, both ET values are clamped at their PT of 50.
        Assert.Equal((true, 50, false, 50), (on.Q, on.ET, off.Q, off.ET));
    }

    [Fact]
    public void RTrigGivesOneEdgeAndActfSelects()
    {
        var r = new R_TRIG { CLK = true };
        r.__R_TRIG();
        Assert.True(r.Q);
        // With CLK still true, M now matches CLK, so Q clears.
        r.__R_TRIG();
        Assert.False(r.Q);
        Assert.Equal((7, 0), (ACTF.__ACTF(true, 7, 0), ACTF.__ACTF(false, 7, 0)));
    }
}
