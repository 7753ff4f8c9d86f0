/*
 * On-delay timer: Q turns true once IN has stayed true for PT milliseconds; ET counts up to PT and
 * is 0 while IN is false.
 */
using System;

public struct TON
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

    public void __TON()
    {
        if (this.IN && !this.M)
            this.Start = Environment.TickCount;
        this.ET = this.IN ? Math.Min(Environment.TickCount - this.Start, this.PT) : 0;
        this.Q = this.IN & this.ET >= this.PT;
        this.M = this.IN;
    }
}
