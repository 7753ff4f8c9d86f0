/// <summary>
/// Sets Q for one call when CLK rises; M keeps the previous CLK.
/// </summary>
public struct R_TRIG
{
    public bool CLK;
    public bool Q;
    bool M;

    public void __coldstart()
    {
        this = default;
    }

    public void __R_TRIG()
    {
        this.Q = this.CLK & !this.M;
        this.M = this.CLK;
    }
}
