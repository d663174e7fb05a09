/*
 * Drives FrmMain in cable mode from end to end. Each test gets its own copy of the driver state
 * file, named through AIRSET_CABLE_DRIVER, and starts the app with bt_Cable. It waits for the
 * programmer version status, then reads or writes and checks both the pages and the text left in
 * the copy, so the file under stubs is never changed.
 */
using System;
using System.IO;
using WindowsFormsApplication_AirSet;
using Xunit;

/// <summary>Cable mode: FrmMain through the USB-HID bridge stand-in (stubs/CH9326DLL.cs).</summary>
public class CableTests : IDisposable
{
    readonly string driver = Path.GetTempFileName();

    public CableTests()
    {
        // Path.GetTempFileName has already created the file, so Copy needs overwrite set to true.
        // xUnit builds a new instance for each test, so every test starts from a fresh copy.
        File.Copy(App.Repo("stubs/cable-driver.txt"), driver, true);
        Environment.SetEnvironmentVariable("AIRSET_CABLE_DRIVER", driver);
    }

    public void Dispose()
    {
        Environment.SetEnvironmentVariable("AIRSET_CABLE_DRIVER", null);
        File.Delete(driver);
    }

    static App Start()
    {
        var app = new App("bt_Cable");
        Assert.True(app.WaitStatus("Cable Programmer Version 1.3.20"), app.Status);
        return app;
    }

    static void Read(App app)
    {
        app.Click("tBtn_Read");
        Assert.True(app.WaitStatus("Read LED driver parameters OK", 20000), app.Status);
    }

    [Fact]
    public void ReadShowsTheDriverOnThePages()
    {
        App.Run(() =>
        {
            using (var app = Start())
            {
                Read(app);
                var home = app.Get<FormHome>("frmHome");
                Assert.Equal(700, home.GetIoutSet());
                Assert.Equal(0.5, home.GetDimOff_L());
                Assert.Equal(0.7, home.GetDimOff_H());
                ushort tHigh = 0, tLow = 0;
                byte dim = 0;
                app.Get<FormOTP>("frmOTP").GetConfig(ref tHigh, ref tLow, ref dim);
                // Casting dim to int makes the second array an int[], so it compares element by
                // element with the literal.
                Assert.Equal(new[] { 85, 75, 50 }, new[] { tHigh, tLow, (int)dim });
            }
        });
    }

    [Fact]
    public void WriteIsVerifiedByReadingBack()
    {
        App.Run(() =>
        {
            using (var app = Start())
            {
                Read(app);
                app.Get<FormHome>("frmHome").ResetIoutSet(900);
                app.Get<FormOTP>("frmOTP").Reset_Config(90, 70, 40);
                app.Click("tBtn_Write");
                Assert.True(app.WaitStatus("Parameters set up and verify OK", 30000), app.Status);
            }
        });
        string state = File.ReadAllText(driver);
        // Read low byte first, 84 03 is 900, as just set; the longer line also holds BC 02 (700)
        // and 28 (40).
        Assert.Contains("ED: 84 03", state);
        Assert.Contains("F4: 84 03 BC 02 28", state);
    }

    [Fact]
    public void WriteRefusesACurrentOutsideTheRange()
    {
        App.Run(() =>
        {
            using (var app = Start())
            {
                Read(app);
                app.Get<FormHome>("frmHome").ResetIoutSet(100);
                app.Click("tBtn_Write");
                Assert.Equal("Set current value is out of range, please re-input", app.Status);
            }
        });
        // A refused write must leave the copy byte for byte equal to its source.
        Assert.Equal(File.ReadAllText(App.Repo("stubs/cable-driver.txt")), File.ReadAllText(driver));
    }

    [Fact]
    public void ReadWithNoProgrammerSaysSo()
    {
        // Unsetting the path the constructor gave leaves the app no driver to find. Start is not
        // used here because it waits for a version status that never comes.
        Environment.SetEnvironmentVariable("AIRSET_CABLE_DRIVER", null);
        App.Run(() =>
        {
            using (var app = new App("bt_Cable"))
            {
                app.Click("tBtn_Read");
                Assert.True(app.WaitStatus("Error, No Programmer detected"), app.Status);
            }
        });
    }
}
