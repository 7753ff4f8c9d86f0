/// <summary>
/// Drives output Q from input IN through an edge detector and two timers linked in a feedback loop,
/// evaluated once per call of __PULSE_GEN_S. __coldstart sets every input, output and local to the
/// static safe constants and cold-starts the three nested instances. Each cycle, the TON is enabled
/// on IN's rising edge or while the TOF output from the previous cycle is true. Q follows IN while
/// the TON output is false, and the TOF is fed that same signal.
/// </summary>
public class PULSE_GEN_S
{
    [Main.__FieldAttribute(Main.FieldType.Local, 0, 0, 0, false)]
    public bool InternalPauseSignal;
    [Main.__FieldAttribute(Main.FieldType.Local, 0, 0, 0, false)]
    public bool Q_TOF_S_PulseSignal;
    [Main.__FieldAttribute(Main.FieldType.Local, 0, 0, 0, false)]
    public bool Q_R_TRIG_IN;
    [Main.__FieldAttribute(Main.FieldType.Local, 0, 0, 0, false)]
    public int InternalImpuls;
    [Main.__FieldAttribute(Main.FieldType.Local, 0, 0, 0, false)]
    public int InternalPause;
    [Main.__FieldAttribute(Main.FieldType.Local, 0, 0, 0, false)]
    public bool InternalPulse;
    [Main.__FieldAttribute(Main.FieldType.Input, 0, 0, 0, false)]
    public bool IN;
    [Main.__FieldAttribute(Main.FieldType.Input, 0, 0, 0, false)]
    public int PTH;
    [Main.__FieldAttribute(Main.FieldType.Input, 0, 0, 0, false)]
    public int PTL;
    [Main.__FieldAttribute(Main.FieldType.Output, 0, 0, 0, false)]
    public bool Q;
    [Main.__FieldAttribute(Main.FieldType.Output, 0, 0, 0, false)]
    public int ETH;
    [Main.__FieldAttribute(Main.FieldType.Output, 0, 0, 0, false)]
    public int ETL;
    [Main.__FieldAttribute(Main.FieldType.External, 0, 0, 0, false)]
    public R_TRIG R_TRIG_S_IN;
    [Main.__FieldAttribute(Main.FieldType.External, 0, 0, 0, false)]
    public TOF TOF_S_1;
    [Main.__FieldAttribute(Main.FieldType.External, 0, 0, 0, false)]
    public TON TON_S_1;
    [Main.__FieldAttribute(Main.FieldType.Const, 0, 0, 0, false)]
    public static bool __CONST_SAFEBOOL_0;
    [Main.__FieldAttribute(Main.FieldType.Const, 0, 0, 0, false)]
    public static int __CONST_SAFETIME_0;

    public void __coldstart()
    {
        this.ETH = PULSE_GEN_S.__CONST_SAFETIME_0;
        this.ETL = PULSE_GEN_S.__CONST_SAFETIME_0;
        this.IN = PULSE_GEN_S.__CONST_SAFEBOOL_0;
        this.InternalImpuls = PULSE_GEN_S.__CONST_SAFETIME_0;
        this.InternalPause = PULSE_GEN_S.__CONST_SAFETIME_0;
        this.InternalPauseSignal = PULSE_GEN_S.__CONST_SAFEBOOL_0;
        this.InternalPulse = PULSE_GEN_S.__CONST_SAFEBOOL_0;
        this.PTH = PULSE_GEN_S.__CONST_SAFETIME_0;
        this.PTL = PULSE_GEN_S.__CONST_SAFETIME_0;
        this.Q = PULSE_GEN_S.__CONST_SAFEBOOL_0;
        this.Q_R_TRIG_IN = PULSE_GEN_S.__CONST_SAFEBOOL_0;
        this.Q_TOF_S_PulseSignal = PULSE_GEN_S.__CONST_SAFEBOOL_0;
        // The nested instances keep their own state, so they are reset through their own
        // __coldstart rather than by field assignment.
        this.R_TRIG_S_IN.__coldstart();
        this.TOF_S_1.__coldstart();
        this.TON_S_1.__coldstart();
    }

    public void __PULSE_GEN_S()
    {
        this.R_TRIG_S_IN.CLK = this.IN;
        this.R_TRIG_S_IN.__R_TRIG();
        this.Q_R_TRIG_IN = this.R_TRIG_S_IN.Q;
        // Q_TOF_S_PulseSignal still holds the TOF output written at the end of the previous call,
        // which closes the loop; IN going false removes this enable in the same cycle.
        this.TON_S_1.IN = this.IN & (this.Q_R_TRIG_IN | this.Q_TOF_S_PulseSignal);
        this.TON_S_1.PT = this.PTH;
        this.TON_S_1.__TON();
        // The inverted TON output gates both Q and the TOF input, so the TON output going true
        // drops both of them.
        this.InternalPulse = !this.TON_S_1.Q;
        this.InternalPauseSignal = this.InternalPulse;
        this.InternalImpuls = this.TON_S_1.ET;
        this.TOF_S_1.IN = this.IN & this.InternalPauseSignal;
        this.TOF_S_1.PT = this.PTL;
        this.TOF_S_1.__TOF();
        this.Q_TOF_S_PulseSignal = this.TOF_S_1.Q;
        this.InternalPause = this.TOF_S_1.ET;
        // Both elapsed-time outputs pass through ACTF with IN and the safe time constant as its
        // other arguments.
        this.ETH = ACTF.__ACTF(this.IN, this.InternalImpuls, PULSE_GEN_S.__CONST_SAFETIME_0);
        this.ETL = ACTF.__ACTF(this.IN, this.InternalPause, PULSE_GEN_S.__CONST_SAFETIME_0);
        this.Q = this.IN & this.InternalPulse;
    }
}
