/*
 * Drives FrmMain in NFC Gen1 mode against a tag image file named through AIRSET_NFC_TAG. Each test
 * writes the image, starts the app with bt_NfcGen1, then reads or writes and inspects the pages or
 * the bytes left in the file. A read or write keeps running until Stop, or a second Write click,
 * ends it, so tests stop before they touch the pages. Byte positions in the assertions are written
 * as a number times four, and every checksum covers 32 bytes from there.
 */
using System;
using System.IO;
using System.Windows.Forms;
using WindowsFormsApplication_AirSet;
using Xunit;

/// <summary>NFC Gen1 mode: FrmMain through the reader stand-in (stubs/NFC.cs) on a tag image.</summary>
public class NfcGen1Tests : IDisposable
{
    readonly string tag = Path.GetTempFileName();

    public NfcGen1Tests()
    {
        // The path is set before any app starts; each test fills the file itself, or deletes it to
        // leave no tag.
        Environment.SetEnvironmentVariable("AIRSET_NFC_TAG", tag);
    }

    public void Dispose()
    {
        File.Delete(tag);
    }

    static App Start()
    {
        var app = new App("bt_NfcGen1");
        Assert.True(app.WaitStatus("NFC programmer is ready for operation now"), app.Status);
        return app;
    }

    static void Stop(App app)
    {
        app.Click("tBtn_Stop");
        Assert.True(app.WaitStatus("NFC programmer is ready for operation now"), app.Status);
        // Write being enabled again shows that the operation has ended, not only that the status
        // text changed.
        Assert.True(app.Get<ToolStripButton>("tBtn_Write").Enabled);
    }

    [Fact]
    public void ReadShowsTheDriverOnThePages()
    {
        File.WriteAllBytes(tag, Tag.Driver("LDX050-1050C-A00-D"));
        App.Run(() =>
        {
            using (var app = Start())
            {
                app.Click("tBtn_Read");
                Assert.True(app.WaitStatus("Read LED driver parameters OK"), app.Status);
                Assert.True(App.Ctl<Control>(app.Get<FormHome>("frmHome"), "Flag_OK").Visible);
                Stop(app);

                var home = app.Get<FormHome>("frmHome");
                Assert.Equal(700, home.GetIoutSet());
                Assert.Equal(11, home.GetDimModeNFC());
                Assert.Equal(0.7, home.GetDimOff_L());
                Assert.True(home.GetLampOTPEna());
                Assert.False(home.GetCLOEna());
                var tmr = app.Get<FormTmrDim>("frmTmr");
                ushort[] lev = new ushort[6];
                double[] tim = new double[6];
                ushort slew = 0;
                tmr.GetConfig(tmr.GetModeNFC(), ref lev, ref tim, ref slew);
                Assert.Equal(new ushort[] { 100, 80, 60, 50, 70, 90 }, lev);
                // Only the first five times are compared; the sixth is left unchecked.
                Assert.Equal(new double[] { 2, 3, 4, 5, 6 }, new ArraySegment<double>(tim, 0, 5));
                Assert.Equal(10, slew);
                Assert.Equal(6, tmr.GetPwrOnTime());
                ushort tHigh = 0, tLow = 0;
                byte dim = 0;
                app.Get<FormOTP>("frmOTP").GetConfig(ref tHigh, ref tLow, ref dim);
                Assert.Equal(new[] { 95, 80, 50 }, new[] { tHigh, tLow, (int)dim });
                Assert.Equal(3, app.Get<DAL>("frmDAL").Get_EOF());
                // For this A00-D model the DAL page button shows and the DMX one stays hidden. The
                // M00-X test below expects the reverse.
                Assert.True(app.Get<ToolStripButton>("tBtn_DAL").Visible);
                Assert.False(app.Get<ToolStripButton>("tBtn_DMX").Visible);
            }
        });
    }

    [Fact]
    public void WriteProgramsThePagesIntoTheTag()
    {
        File.WriteAllBytes(tag, Tag.Driver("APD050-1050C-A00-D"));     // dim-off shown
        App.Run(() =>
        {
            using (var app = Start())
            {
                app.Click("tBtn_Read");
                Assert.True(app.WaitStatus("Read LED driver parameters OK"), app.Status);
                Stop(app);

                var home = app.Get<FormHome>("frmHome");
                home.ResetIoutSet(900);
                home.SetDimModeNFC(0x0A);       // 0-10V: the timer mode forces the dim-off levels
                home.SetDimOff_L(0.29);         // 28.99... and 56.99... in hundredths
                home.SetDimOff_H(0.57);
                app.Get<FormOTP>("frmOTP").Reset_Config(90, 70, 40);
                app.Get<DAL>("frmDAL").Set_ShortAddr(9);
                app.Get<D4i>("frmD4i").Show_GTIN(258);
                app.Click("tBtn_Write");
                Assert.True(app.WaitStatus("Parameters set up and verify OK", 20000), app.Status);
                app.Click("tBtn_Write");    // a second click stops the write
                Assert.True(app.WaitStatus("NFC programmer is ready for operation now"), app.Status);
            }
        });
        byte[] t = File.ReadAllBytes(tag);
        Assert.Equal(900, Tag.Word(t, 32, 0));
        // Offset 8 holds the high level and offset 10 the low one, so 57 comes before 29 even
        // though the low level was set first.
        Assert.Equal(new[] { 57, 29 }, new[] { Tag.Word(t, 16, 8), Tag.Word(t, 16, 10) });
        // Block 40 keeps the earlier 700 at offset 4 beside the new 900 at offset 6, and its byte
        // 17 holds the 40 given to Reset_Config.
        Assert.Equal(new[] { 700, 900, 40 }, new[] { Tag.Word(t, 40, 4), Tag.Word(t, 40, 6), t[40 * 4 + 17] });
        Assert.Equal(9, t[72 * 4]);
        // GTIN 258 is 1 × 256 + 2, so six bytes written high byte first read 0 0 0 0 1 2.
        Assert.Equal(new byte[] { 0, 0, 0, 0, 1, 2 }, new ArraySegment<byte>(t, 88 * 4, 6));
        var crc = new CheckSum.CRC();
        // For each block the write touched, the CRC over the 32 bytes starting at b * 4 must come
        // out zero.
        foreach (uint b in new uint[] { 16, 32, 40, 48, 56, 72 })
            Assert.Equal(0, crc.GetChecksum(t, b * 4, b * 4 + 32));
    }

    [Fact]
    public void ReadOfADmxDriverShowsItsAddress()
    {
        byte[] t = Tag.Driver("LDX050-1050C-M00-X");
        // Address 37 goes into block 32 at offset 4 before Seal runs; Get_ShortAddr must later
        // return it.
        Tag.Word(t, 32, 4, 37);
        Tag.Seal(t);
        File.WriteAllBytes(tag, t);
        App.Run(() =>
        {
            using (var app = Start())
            {
                app.Click("tBtn_Read");
                Assert.True(app.WaitStatus("Read LED driver parameters OK"), app.Status);
                Assert.True(app.Get<ToolStripButton>("tBtn_DMX").Visible);
                Assert.False(app.Get<ToolStripButton>("tBtn_DAL").Visible);
                Assert.Equal(37, app.Get<DMX>("frmDMX").Get_ShortAddr());
                Stop(app);
            }
        });
    }

    [Fact]
    public void WriteRefusesACurrentOutsideTheRange()
    {
        File.WriteAllBytes(tag, Tag.Driver());
        App.Run(() =>
        {
            using (var app = Start())
            {
                app.Click("tBtn_Read");
                Assert.True(app.WaitStatus("Read LED driver parameters OK"), app.Status);
                Stop(app);

                // The cable test refuses 100 and this one refuses 2000, so both ends of the range
                // are rejected.
                app.Get<FormHome>("frmHome").ResetIoutSet(2000);
                app.Click("tBtn_Write");
                // The status is compared at once, without waiting, so the refusal happens within
                // the click itself.
                Assert.Equal("Set current value is out of range, please re-input", app.Status);
                // Pumping lets any queued work run before the file is compared.
                App.Pump(500);
            }
        });
        // This relies on Tag.Driver() returning the same bytes on every call.
        Assert.Equal(Tag.Driver(), File.ReadAllBytes(tag));
    }

    [Fact]
    public void ReadWithNoTagKeepsSearching()
    {
        File.Delete(tag);
        App.Run(() =>
        {
            using (var app = Start())
            {
                app.Click("tBtn_Read");
                App.Pump(1000);
                // After a second with no tag the read is still connecting, and Write stays
                // disabled.
                Assert.Equal("Connecting NFC programmer, please wait ...", app.Status);
                Assert.False(app.Get<ToolStripButton>("tBtn_Write").Enabled);
                Stop(app);
            }
        });
    }
}
