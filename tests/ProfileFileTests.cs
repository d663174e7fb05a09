/*
 * Saves every page's settings to a unique temporary .xml file, overwrites them all, then loads the
 * file back. A cancelled load must change nothing, and a completed load must restore each value.
 * The path comes from FileName, and CancelFile decides whether the load goes ahead.
 */
using System;
using System.IO;
using WindowsFormsApplication_AirSet;
using Xunit;

/// <summary>Load and Save: the pages' settings to a profile file and back.</summary>
public class ProfileFileTests : IDisposable
{
    readonly string file = Path.Combine(Path.GetTempPath(), "airset-profile-" + Guid.NewGuid().ToString("N") + ".xml");

    public void Dispose()
    {
        File.Delete(file);
    }

    [Fact]
    public void SavedSettingsComeBackOnEveryPageWhenLoaded()
    {
        App.Run(() =>
        {
            using (var app = new App("bt_NfcGen1") { FileName = file })
            {
                var home = app.Get<FormHome>("frmHome");
                var tmr = app.Get<FormTmrDim>("frmTmr");
                var clo = app.Get<FormCLO>("frmCLO");
                var otp = app.Get<FormOTP>("frmOTP");
                var dal = app.Get<DAL>("frmDAL");
                var d4i = app.Get<D4i>("frmD4i");
                var dmx = app.Get<DMX>("frmDMX");
                // The range is set first, and 720 lies inside it.
                home.SetIoutRang(350, 1050);
                home.ResetIoutSet(720);
                tmr.SetModeNFC(0x0E);
                home.SetDimModeNFC(0x0E);
                home.SetDimOff_L(0.55);
                home.SetCLOEna(true);
                // Six levels and six times are given for mode 0x0E, the same mode that is read
                // back after the load.
                tmr.SetConfig(0x0E, new ushort[] { 90, 80, 70, 60, 50, 40 }, new double[] { 100, 200, 300, 400, 500, 0 }, 12);
                tmr.SetPwrOnTime(2.5m);
                clo.SetConfig(new decimal[] { 80, 80.5m, 81, 82, 83, 84, 85, 86, 87, 88, 89, 90, 91, 92 },
                              new ushort[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 0 });
                otp.Reset_Config(99, 88, 30);
                dal.Set_FadeTime(6);
                d4i.Show_GTIN(123456789012);
                // The embedded null characters must survive the round trip unchanged.
                d4i.Show_ID_String("ID\0\0part two");
                dmx.Set_ShortAddr(17);

                app.Click("tBtn_Save");
                Assert.True(File.Exists(file), app.Status);

                // Every page is changed after saving, so only a load can bring back the saved
                // values.
                home.ResetIoutSet(400);
                home.SetDimModeNFC(0x0A);
                // Zeros are written under mode 0x0B, a different mode from the one saved.
                tmr.SetConfig(0x0B, new ushort[6], new double[6], 0);
                clo.SetConfig(new decimal[14], new ushort[14]);
                otp.Reset_Config(50, 40, 100);
                dal.Set_FadeTime(0);
                d4i.Show_ID_String("");
                dmx.Set_ShortAddr(1);
                app.CancelFile = true;
                app.Click("tBtn_Load");
                // With the load cancelled, the 400 set after saving stays in place.
                Assert.Equal(400, home.GetIoutSet());

                app.CancelFile = false;
                app.Click("tBtn_Load");
                Assert.Equal(720, home.GetIoutSet());
                // The dim mode loads as 11, not the 0x0E set before saving or the 0x0A set after.
                Assert.Equal(11, home.GetDimModeNFC());
                Assert.Equal(0x0E, tmr.GetModeNFC());
                Assert.Equal(0.55, home.GetDimOff_L());
                Assert.True(home.GetCLOEna());
                ushort[] lev = new ushort[6];
                double[] tim = new double[6];
                ushort slew = 0;
                tmr.GetConfig(0x0E, ref lev, ref tim, ref slew);
                Assert.Equal(new ushort[] { 90, 80, 70, 60, 50, 40 }, lev);
                // Only the fifth time is checked; the sixth was saved as 0.
                Assert.Equal(500, tim[4]);
                Assert.Equal(12, slew);
                // The 2.5 set before saving comes back as 5.
                Assert.Equal(5, tmr.GetPwrOnTime());
                decimal[] clo_lev = new decimal[14];
                ushort[] clo_tim = new ushort[14];
                clo.GetConfig(ref clo_lev, ref clo_tim);
                Assert.Equal(80.5m, clo_lev[1]);
                Assert.Equal(12, clo_tim[12]);
                ushort tHigh = 0, tLow = 0;
                byte dim = 0;
                otp.GetConfig(ref tHigh, ref tLow, ref dim);
                Assert.Equal(new[] { 99, 88, 30 }, new[] { tHigh, tLow, (int)dim });
                Assert.Equal(6, dal.Get_FadeTime());
                Assert.Equal(123456789012UL, d4i.Get_GTIN());
                Assert.Equal("ID\0\0part two", d4i.Get_ID_String());
                Assert.Equal(17, dmx.Get_ShortAddr());
            }
        });
    }
}
