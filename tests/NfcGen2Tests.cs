/*
 * Drives FrmMain in NFC Gen2 mode over a serial link. The constructor launches stubs/nfc_gen2.py
 * with python3; it serves the tag image and a profile file over a pseudo-terminal at a unique
 * temporary path, and the app opens that path as its port. Tests read, write or sync a profile,
 * then check the pages, the tag bytes or the profile lines. Dispose ends the process before it
 * removes the files the process uses.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using WindowsFormsApplication_AirSet;
using Xunit;

/// <summary>
/// NFC Gen2 mode: FrmMain on serialPort1, talking to the programmer stand-in
/// (stubs/nfc_gen2.py) through a pseudo-terminal.
/// </summary>
public class NfcGen2Tests : IDisposable
{
    readonly string tag = Path.GetTempFileName();
    readonly string profile = Path.GetTempFileName();
    /// <summary>
    /// A GUID with no hyphens gives each test instance its own link path.
    /// </summary>
    readonly string port = Path.Combine(Path.GetTempPath(), "airset-gen2-" + Guid.NewGuid().ToString("N"));
    readonly Process programmer;

    public NfcGen2Tests()
    {
        File.WriteAllBytes(tag, Tag.Driver("LDX050-1050C-A00-D"));
        // UseShellExecute must be false for the output to be redirected, and the redirect is what
        // makes the ReadLine below possible.
        programmer = Process.Start(new ProcessStartInfo("python3",
            App.Repo("stubs/nfc_gen2.py") + " --link " + port + " --tag " + tag + " --profile " + profile + " --version 3.7")
        { UseShellExecute = false, RedirectStandardOutput = true });
        programmer.StandardOutput.ReadLine();     // the link path, once it is there
    }

    public void Dispose()
    {
        // WaitForExit after Kill makes sure the process is gone before its files are deleted.
        programmer.Kill();
        programmer.WaitForExit();
        File.Delete(tag);
        File.Delete(profile);
    }

    /// <summary>
    /// Not static, because it needs this instance's port; the expected version text matches the
    /// --version argument.
    /// </summary>
    App Start()
    {
        var app = new App("bt_NfcGen2", port);
        Assert.True(app.WaitStatus("NFC Programmer Gen2: 3.7"), app.Status);
        return app;
    }

    static void Read(App app)
    {
        app.Click("tBtn_Read");
        Assert.True(app.WaitStatus("Read LED driver parameters OK", 20000), app.Status);
        Assert.True(App.Ctl<Control>(app.Get<FormHome>("frmHome"), "Flag_OK").Visible);
        app.Click("tBtn_Stop");
        // Gen2 shows no ready status after Stop, so the test polls until Write is enabled again.
        Assert.True(App.Until(() => app.Get<ToolStripButton>("tBtn_Write").Enabled), app.Status);
    }

    [Fact]
    public void ReadShowsTheDriverOnThePages()
    {
        App.Run(() =>
        {
            using (var app = Start())
            {
                Read(app);
                Assert.Equal(700, app.Get<FormHome>("frmHome").GetIoutSet());
                Assert.Equal(0x0B, app.Get<FormTmrDim>("frmTmr").GetModeNFC());
                Assert.Equal(3, app.Get<DAL>("frmDAL").Get_EOF());
            }
        });
    }

    [Fact]
    public void ReadOfABlockWithABadChecksumKeepsSearching()
    {
        byte[] t = Tag.Driver("LDX050-1050C-A00-D");
        // XOR with 1 flips exactly one bit, and nothing is resealed, so the block no longer
        // matches its checksum.
        t[31] ^= 1;                                     // block 0, the model
        File.WriteAllBytes(tag, t);
        App.Run(() =>
        {
            using (var app = Start())
            {
                app.Click("tBtn_Read");
                Assert.True(app.WaitStatus("Searching LED driver ......"), app.Status);
                // Flag_OK stays hidden while the read keeps searching.
                Assert.False(App.Ctl<Control>(app.Get<FormHome>("frmHome"), "Flag_OK").Visible);
                app.Click("tBtn_Stop");
                Assert.True(App.Until(() => app.Get<ToolStripButton>("tBtn_Write").Enabled), app.Status);
            }
        });
    }

    [Fact]
    public void WriteProgramsThePagesIntoTheTag()
    {
        App.Run(() =>
        {
            using (var app = Start())
            {
                Read(app);
                app.Get<FormHome>("frmHome").ResetIoutSet(900);
                // The EOF value 7 is expected back at byte 28 of block 72.
                app.Get<DAL>("frmDAL").Set_EOF(7);
                app.Click("tBtn_Write");
                Assert.True(app.WaitStatus("Parameters set up and verify OK", 30000), app.Status);
                app.Click("tBtn_Stop");
                Assert.True(App.Until(() => app.Get<ToolStripButton>("tBtn_Read").Enabled), app.Status);
            }
        });
        byte[] t = File.ReadAllBytes(tag);
        Assert.Equal(900, Tag.Word(t, 32, 0));
        Assert.Equal(7, t[72 * 4 + 28]);
        // Only block 32's checksum is checked here; it must come out zero.
        Assert.Equal(0, new CheckSum.CRC().GetChecksum(t, 32 * 4, 32 * 4 + 32));
    }

    [Fact]
    public void SyncSavesTheProfileInTheProgrammer()
    {
        File.WriteAllBytes(tag, Tag.Driver("APD050-1050C-A00-D"));     // dim-off shown
        App.Run(() =>
        {
            using (var app = Start())
            {
                Read(app);
                var home = app.Get<FormHome>("frmHome");
                home.ResetIoutSet(840);
                home.SetDimModeNFC(0x0A);       // 0-10V: the timer mode forces the dim-off levels
                home.SetDimOff_L(0.29);
                home.SetDimOff_H(0.57);
                // The profile name becomes the first line of the profile file.
                app.ProfileName = "Night road";
                app.Click("tBn_OffLine_Save");
                Assert.True(app.WaitStatus("Sync Profile OK", 30000), app.Status);
            }
        });
        string[] lines = File.ReadAllLines(profile);
        Assert.Equal("Night road", lines[0]);
        // These lines put values high byte first: 03 48 is 3 × 256 + 72 = 840.
        Assert.Contains("20: 03 48 0a ff", lines);      // block 32: 840 mA, 0-10V
        Assert.Contains("12: 00 39 00 1d", lines);      // block 18: dim-off 0.57, 0.29
    }

    [Fact]
    public void ReadWithAPortThatDoesNotOpenSaysNoProgrammer()
    {
        App.Run(() =>
        {
            // The suffix names a path that nothing creates, so the port cannot open.
            using (var app = new App("bt_NfcGen2", port + "-missing"))
            {
                app.Click("tBtn_Read");
                Assert.True(app.WaitStatus("Error, No Programmer detected"), app.Status);
                // Read is enabled again after the failure, so the user can retry.
                Assert.True(app.Get<ToolStripButton>("tBtn_Read").Enabled);
            }
        });
    }
}
