using System.Linq;
using System.Text;

/// <summary>
/// Builds the LED driver's 512-byte NFC tag image that the Gen1 and Gen2 stand-ins serve:
/// big-endian words, a checksum at byte 31 of each region.
/// </summary>
static class Tag
{
    static readonly CheckSum.CRC Crc = new CheckSum.CRC();

    /// <summary>A driver whose model text has family byte [13] and byte [17] as given.</summary>
    public static byte[] Driver(string model = "LDX050-1050C-T00-X")
    {
        byte[] t = Enumerable.Repeat((byte)0xFF, 512).ToArray();
        Encoding.ASCII.GetBytes(model.PadRight(31)).CopyTo(t, 0);
        Word(t, 16, 0, 350);                // current range 350..1050 mA
        Word(t, 16, 2, 1050);
        Word(t, 16, 8, 90);                 // dim-off high 0.90, low 0.70
        Word(t, 16, 10, 70);
        Word(t, 32, 0, 700);                // Iout set
        t[32 * 4 + 2] = 0x0B;               // timer mode
        int[] lev = { 100, 80, 60, 50, 70, 90 };
        int[] tim = { 2, 3, 4, 5, 6 };
        for (int i = 0; i < 6; i++)
            Word(t, 32, 4 + i * 4, lev[i] * 1024 / 100);
        for (int i = 0; i < 5; i++)
            Word(t, 32, 6 + i * 4, tim[i]);
        Word(t, 32, 26, 10);                // slew
        t[32 * 4 + 28] = 0;                 // midnight
        Word(t, 40, 4, 800);                // thermal: tLow 80.0, tHigh 95.0, dim 50 %, on
        Word(t, 40, 6, 950);
        t[40 * 4 + 17] = 50;
        t[40 * 4 + 18] = 0xE0;
        for (int i = 0; i < 14; i++)        // constant lumen: off, 14 points
        {
            Word(t, 48 + (i / 7) * 8, (i % 7) * 4, (80 + i) * 1024 / 100);
            Word(t, 48 + (i / 7) * 8, (i % 7) * 4 + 2, i < 13 ? i * 1000 : 0);
        }
        t[96 * 4] = 2;                      // firmware 2.5
        t[96 * 4 + 1] = 5;
        byte[] hours = { 0x01, 0x2C, 0x06, 0x33 };   // 300 h, power-on 3 h
        hours.CopyTo(t, 97 * 4);
        hours.CopyTo(t, 98 * 4);
        for (int i = 0; i < 10; i++)        // DALI block 72
            t[72 * 4 + i] = (byte)(i + 1);
        t[72 * 4 + 28] = 3;
        Seal(t);
        return t;
    }

    public static void Word(byte[] t, int block, int offset, int value)
    {
        t[block * 4 + offset] = (byte)(value >> 8);
        t[block * 4 + offset + 1] = (byte)value;
    }

    public static int Word(byte[] t, int block, int offset)
    {
        return t[block * 4 + offset] << 8 | t[block * 4 + offset + 1];
    }

    /// <summary>Recomputes the checksum of every region that has one.</summary>
    public static void Seal(byte[] t)
    {
        foreach (int b in new[] { 0, 16, 32, 40, 48, 56, 72, 88, 104, 112, 120 })
            t[b * 4 + 31] = Crc.GetChecksum(t, (uint)b * 4, (uint)b * 4 + 31);
    }
}
