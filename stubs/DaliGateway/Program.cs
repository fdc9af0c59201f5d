// A stand-in for the DALI-485 gateway and the DALI gear on its bus. It opens its end of a pty pair,
// prints "ready", then for each request frame (A5 address extra data flags; flags bit 0 = sent
// twice, bit 1 = reply wanted) plays the frame onto the simulated gear (Gear.cs) and, when asked,
// writes the reply (5A status value; status 0 = no answer, 2 = one answer, 1 = several answers).
// Usage: mono DaliGateway.exe PTY TYPE:ADDR...   (TYPE 0-254, ADDR 0-63 or - for none)
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

static class Program
{
    static readonly Random Rng = new Random();
    static readonly List<Gear> Bus = new List<Gear>();
    static int enabled = -1;    // device type from an ENABLE DEVICE TYPE in the frame just before

    static int Main(string[] args)
    {
        if (args.Length < 1) return Usage("no pty given");
        foreach (string spec in args.Skip(1))
        {
            string[] p = spec.Split(':');
            int type, addr = Gear.None;
            if (p.Length != 2 || !int.TryParse(p[0], out type) || type < 0 || type > 254
                || (p[1] != "-" && (!int.TryParse(p[1], out addr) || addr < 0 || addr > 63)))
                return Usage("bad gear " + spec);
            var g = new Gear(type, addr);
            Bus.Add(g);
            g.Random = NewRandom();
        }
        // Two streams: Mono's FileStream shares one buffer between reads and writes, and on a pty a
        // write after a read sends the bytes read back out with it.
        using (var port = new FileStream(args[0], FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1))
        using (var output = new FileStream(args[0], FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1))
        {
            Say("ready");
            var f = new byte[5];
            while (true)
            {
                int b = port.ReadByte();
                if (b < 0) return 0;
                if (b != 0xA5) { Say("skipped " + b.ToString("X2")); continue; }
                f[0] = 0xA5;
                for (int i = 1; i < 5; i++)
                {
                    if ((b = port.ReadByte()) < 0) return 0;
                    f[i] = (byte)b;
                }
                List<int> answers = Play(f[1], f[3], (f[4] & 1) != 0);
                string line = Hex(f);
                if ((f[4] & 2) != 0)
                {
                    int n = answers.Count;
                    byte[] r = { 0x5A, (byte)(n == 0 ? 0 : n == 1 ? 2 : 1), (byte)(n == 1 ? answers[0] : 0) };
                    output.Write(r, 0, 3);
                    output.Flush();
                    line += " -> " + Hex(r) + (n == 0 ? " (no answer)" : n == 1 ? " (answer)" : " (" + n + " answers)");
                }
                Say(line);
            }
        }
    }

    static int Usage(string why)
    {
        Console.Error.WriteLine(why + "\nusage: DaliGateway.exe PTY TYPE:ADDR...  (TYPE 0-254, ADDR 0-63 or -)");
        return 2;
    }

    static void Say(string line) { Console.WriteLine(line); Console.Out.Flush(); }

    static string Hex(byte[] b) { return string.Join(" ", b.Select(x => x.ToString("X2"))); }

    // A 24-bit random address no other gear on the bus has.
    static int NewRandom()
    {
        while (true)
        {
            int r = Rng.Next(0x1000000);
            if (!Bus.Any(g => g.Random == r)) return r;
        }
    }

    // Plays one frame onto the bus; returns each gear's answer.
    static List<int> Play(int a, int d, bool twice)
    {
        int dt = enabled;
        enabled = -1;
        var answers = new List<int>();
        if (a >= 0xA0 && a <= 0xFD)
        {
            if ((a & 1) == 0 || a > 0xC5) return answers;          // reserved
            if (a == 0xC1) enabled = d;                              // ENABLE DEVICE TYPE
            foreach (Gear g in Bus)
            {
                if (a == 0xA7) { if (twice && g.Initialised) g.Random = NewRandom(); }   // RANDOMISE
                else { int r = g.Special(a, d, twice); if (r >= 0) answers.Add(r); }
            }
            return answers;
        }
        foreach (Gear g in Bus)
        {
            bool hit = a >= 0xFE || (a < 0x80 ? g.Short == a >> 1 : (g.Groups >> (a >> 1 & 15) & 1) == 1);
            if (!hit) continue;
            int r = (a & 1) == 0 ? g.Dapc(d) : g.Command(d, twice, dt);
            if (r >= 0) answers.Add(r);
        }
        return answers;
    }
}
