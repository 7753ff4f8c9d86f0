/*
 * Off-delay timer: Q goes true with IN and stays true for PT milliseconds after IN falls, while ET
 * counts that time.
 */
using System;

public struct TOF
{
    public bool IN;
    public int PT;
    public bool Q;
    public int ET;
    bool M;
    int Start;

    public void __coldstart()
    {
        this = default;
    }

    public void __TOF()
    {
        // The falling edge of IN, seen through M, restarts the clock.
        if (!this.IN && this.M)
            this.Start = Environment.TickCount;
        if (this.IN)
            this.ET = 0;
        else if (this.Q)
            this.ET = Math.Min(Environment.TickCount - this.Start, this.PT);
        // With PT 0, Q drops on the same call in which IN falls.
        this.Q = this.IN | this.Q & this.ET < this.PT;
        this.M = this.IN;
    }
}
