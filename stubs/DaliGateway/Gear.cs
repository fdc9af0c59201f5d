// A stand-in for the DALI gear on the DALI-485 gateway's bus: one gear's state and what it does
// with a command (IEC 62386-102; device type 6 per 62386-207, device type 8 colour temperature
// per 62386-209). No timing and no fading: every level change is immediate.
using System;

class Gear
{
    public const int Mask = 0xFFFF, None = 0xFF;
    public int Type, Short, Random = -1, Search = 0xFFFFFF;
    public bool Initialised, Withdrawn;
    public int Dtr, Dtr1, Dtr2;
    public int Actual = 254, LastActive = 254, PowerOn = 254, SysFail = 254, Min = 1, Max = 254, PhysMin = 1;
    public int FadeTime = 0, FadeRate = 7, ExtFade = 0, Groups = 0;
    public int[] Scene = new int[16];
    public bool PowerFailure = true, LimitError;
    public int Version = 1, LightSource = 6, OperatingMode = 0;
    public int DimmingCurve = 0, Features = 0, FastFade = 0, MinFastFade = 1;                  // DT6
    public int TempTc = Mask, ActualTc = 250, Coolest = 153, PhysCoolest = 153, Warmest = 370, PhysWarmest = 370;
    public int PowerOnTc = Mask, SysFailTc = Mask, ReportTc = Mask;                             // DT8
    public int[] SceneTc = new int[16];
    public bool TcOutOfRange;

    public Gear(int type, int shortAddress) { Type = type; Short = shortAddress; Reset(); PowerFailure = true; }

    static int Clamp(int v, int lo, int hi) { return Math.Max(lo, Math.Min(hi, v)); }

    void Reset()
    {
        Actual = LastActive = PowerOn = SysFail = Max = 254;
        Min = PhysMin; FadeTime = 0; FadeRate = 7; ExtFade = 0; Groups = 0; OperatingMode = 0;
        LimitError = PowerFailure = false;
        for (int i = 0; i < 16; i++) { Scene[i] = 255; SceneTc[i] = Mask; }
        TempTc = PowerOnTc = SysFailTc = Mask;
    }

    bool IsReset()
    {
        if (Actual != 254 || LastActive != 254 || PowerOn != 254 || SysFail != 254 || Max != 254 || Min != PhysMin
            || FadeTime != 0 || FadeRate != 7 || ExtFade != 0 || Groups != 0) return false;
        foreach (int s in Scene) if (s != 255) return false;
        return true;
    }

    int Status()
    {
        return (Actual > 0 ? 0x04 : 0) | (LimitError ? 0x08 : 0) | (IsReset() ? 0x20 : 0)
            | (Short == None ? 0x40 : 0) | (PowerFailure ? 0x80 : 0);
    }

    // An arc power level: 0 = off, otherwise clamped into min..max (a clamp is a limit error).
    void Level(int level)
    {
        PowerFailure = false;
        LimitError = level != 0 && (level < Min || level > Max);
        Actual = level == 0 ? 0 : Clamp(level, Min, Max);
        if (Actual > 0) LastActive = Actual;
    }

    // A step that stays within min..max and never switches the lamp on or off.
    void Step(int level) { PowerFailure = false; if (Actual > 0) { Actual = Clamp(level, Min, Max); LastActive = Actual; } }

    public int Dapc(int level) { if (level != 255) Level(level); else PowerFailure = false; return -1; }

    // An addressed command; returns the answer byte or -1 for none. enabled: the device type
    // ENABLE DEVICE TYPE gave in the frame just before (-1 if none).
    public int Command(int op, bool twice, int enabled)
    {
        if (op >= 224) return enabled == Type ? Extended(op, twice) : -1;
        if (op < 32) { Arc(op); return -1; }
        if (op <= 129) { if (twice) Config(op); return -1; }
        return Query(op);
    }

    void Arc(int op)
    {
        if (op == 0) Level(0);
        else if (op == 1) Step(Actual + 1);              // UP
        else if (op == 2) Step(Actual - 1);              // DOWN
        else if (op == 5) Level(Max);                    // RECALL MAX LEVEL
        else if (op == 6) Level(Min);                    // RECALL MIN LEVEL
        else if (op == 10) Level(LastActive);            // GO TO LAST ACTIVE LEVEL
        else if (op == 11) Step(Max);                    // CONTINUOUS UP
        else if (op == 12) Step(Min);                    // CONTINUOUS DOWN
        else if (op >= 16 && Scene[op - 16] != 255)      // GO TO SCENE n
        {
            Level(Scene[op - 16]);
            if (Type == 8 && SceneTc[op - 16] != Mask) ActualTc = SceneTc[op - 16];
        }
        else PowerFailure = false;
    }

    // DT8: a store of a level also stores the temporary colour temperature (MASK: none).
    void StoreTc(ref int slot) { if (Type == 8) { slot = TempTc; TempTc = Mask; } }

    void Config(int op)
    {
        if (op == 32) Reset();
        else if (op == 33) Dtr = Actual;                                    // STORE ACTUAL LEVEL IN DTR
        else if (op == 42) { Max = Clamp(Dtr, Min, 254); if (Actual > Max) Actual = Max; }
        else if (op == 43) { Min = Clamp(Dtr, PhysMin, Max); if (Actual > 0 && Actual < Min) Actual = Min; }
        else if (op == 44) { SysFail = Dtr; StoreTc(ref SysFailTc); }
        else if (op == 45) { PowerOn = Dtr; StoreTc(ref PowerOnTc); }
        else if (op == 46) FadeTime = Clamp(Dtr, 0, 15);
        else if (op == 47) FadeRate = Clamp(Dtr, 1, 15);
        else if (op == 48) ExtFade = Dtr > 0x4F ? 0 : Dtr;
        else if (op >= 64 && op < 80) { Scene[op - 64] = Dtr; StoreTc(ref SceneTc[op - 64]); }
        else if (op >= 80 && op < 96) { Scene[op - 80] = 255; SceneTc[op - 80] = Mask; }
        else if (op >= 96 && op < 112) Groups |= 1 << (op - 96);
        else if (op >= 112 && op < 128) Groups &= ~(1 << (op - 112));
        else if (op == 128 && Dtr == None) Short = None;
        else if (op == 128 && (Dtr & 0x81) == 1) Short = Dtr >> 1;
    }

    static int Yes(bool b) { return b ? 0xFF : -1; }

    // DT8: the last level query answered loads the colour temperature that goes with it.
    int Report(int tc, int answer) { ReportTc = tc; return answer; }

    int Query(int op)
    {
        switch (op)
        {
            case 144: return Status();
            case 145: return 0xFF;                             // QUERY CONTROL GEAR PRESENT
            case 147: return Yes(Actual > 0);                  // QUERY LAMP POWER ON
            case 148: return Yes(LimitError);
            case 149: return Yes(IsReset());
            case 150: return Yes(Short == None);
            case 151: return Version;
            case 152: return Dtr;
            case 153: return Type;
            case 154: return PhysMin;
            case 155: return Yes(PowerFailure);
            case 156: return Dtr1;
            case 157: return Dtr2;
            case 158: return OperatingMode;
            case 159: return LightSource;
            case 160: return Report(ActualTc, Actual);
            case 161: return Max;
            case 162: return Min;
            case 163: return Report(PowerOnTc, PowerOn);
            case 164: return Report(SysFailTc, SysFail);
            case 165: return FadeTime << 4 | FadeRate;
            case 166: return Yes(OperatingMode >= 0x80);       // QUERY MANUFACTURER SPECIFIC MODE
            case 168: return ExtFade;
            case 192: return Groups & 0xFF;
            case 193: return Groups >> 8;
            case 194: return Random >> 16 & 0xFF;
            case 195: return Random >> 8 & 0xFF;
            case 196: return Random & 0xFF;
        }
        if (op >= 176 && op < 192) return Report(SceneTc[op - 176], Scene[op - 176]);
        return -1;
    }

    int Extended(int op, bool twice)
    {
        if (Type == 6)
        {
            if (op == 238) return DimmingCurve;
            if (op == 240) return Features;
            if (op == 253) return FastFade;
            if (op == 254) return MinFastFade;
            if (op == 255) return 1;                            // QUERY EXTENDED VERSION NUMBER
        }
        if (Type != 8) return -1;
        if (op == 226 && TempTc != Mask)                        // ACTIVATE
        {
            ActualTc = Clamp(TempTc, Coolest, Warmest);
            TcOutOfRange = ActualTc != TempTc;
            TempTc = Mask;
        }
        else if (op == 231) TempTc = Dtr1 << 8 | Dtr;           // SET TEMPORARY COLOUR TEMPERATURE
        else if (op == 242 && twice) StoreLimit(Dtr1 << 8 | Dtr);
        else if (op == 248) return (TcOutOfRange ? 0x02 : 0) | (ActualTc != Mask ? 0x20 : 0);
        else if (op == 249) return 0x02;                        // QUERY COLOUR TYPE FEATURES: Tc
        else if (op == 250) return ColourValue();
        else if (op == 255) return 2;                           // QUERY EXTENDED VERSION NUMBER
        return -1;
    }

    void StoreLimit(int v)
    {
        if (v == Mask) return;
        if (Dtr2 == 0) Coolest = Clamp(v, PhysCoolest, Warmest);
        else if (Dtr2 == 1) Warmest = Clamp(v, Coolest, PhysWarmest);
        else if (Dtr2 == 2) { PhysCoolest = v; Coolest = Math.Max(Coolest, v); }
        else if (Dtr2 == 3) { PhysWarmest = v; Warmest = Math.Min(Warmest, v); }
    }

    // QUERY COLOUR VALUE: DTR selects; the answer is the high byte, the low byte goes to DTR.
    int ColourValue()
    {
        int v;
        switch (Dtr)
        {
            case 0x80: v = Coolest; break;
            case 0x81: v = PhysCoolest; break;
            case 0x82: v = Warmest; break;
            case 0x83: v = PhysWarmest; break;
            case 0x02: v = ActualTc; break;
            case 0xE2: v = ReportTc; break;
            case 0xF0: Dtr = ReportTc == Mask ? 0xFF : 0x20; return Dtr;   // report colour type
            default: return -1;
        }
        Dtr = v & 0xFF;
        return v >> 8;
    }

    // A special command other than RANDOMISE and ENABLE DEVICE TYPE (the bus does those).
    public int Special(int a, int d, bool twice)
    {
        bool found = Initialised && Random == Search;
        switch (a)
        {
            case 0xA1: Initialised = Withdrawn = false; break;                           // TERMINATE
            case 0xA3: Dtr = d; break;
            case 0xA5:                                                                    // INITIALISE
                if (twice && (d == 0 || (d == None && Short == None) || ((d & 0x81) == 1 && Short == d >> 1)))
                { Initialised = true; Withdrawn = false; }
                break;
            case 0xA9: return Yes(Initialised && !Withdrawn && Random <= Search);         // COMPARE
            case 0xAB: if (found) Withdrawn = true; break;                                // WITHDRAW
            case 0xB1: if (Initialised) Search = Search & 0x00FFFF | d << 16; break;
            case 0xB3: if (Initialised) Search = Search & 0xFF00FF | d << 8; break;
            case 0xB5: if (Initialised) Search = Search & 0xFFFF00 | d; break;
            case 0xB7:                                                                    // PROGRAM SHORT ADDRESS
                if (found && d == None) Short = None;
                else if (found && (d & 0x81) == 1) Short = d >> 1;
                break;
            case 0xB9: return Yes(Initialised && (d & 0x81) == 1 && Short == d >> 1);   // VERIFY SHORT ADDRESS
            case 0xBB: return found ? (Short == None ? None : Short << 1 | 1) : -1;      // QUERY SHORT ADDRESS
            case 0xC3: Dtr1 = d; break;
            case 0xC5: Dtr2 = d; break;
        }
        return -1;
    }
}
