/*
 * Covers what the main window does on its own: toolbar page buttons that show one page at a time,
 * and the language button that changes its own texts and those inside the pages.
 */
using System.Windows.Forms;
using WindowsFormsApplication_AirSet;
using Xunit;

/// <summary>The main window's own jobs: the page buttons and the language button.</summary>
public class PagesTests
{
    [Fact]
    public void PageButtonsShowOnePageAtATime()
    {
        App.Run(() =>
        {
            using (var app = new App("bt_Cable"))
            {
                app.Click("tBtn_TMR");
                Assert.True(app.Get<FormTmrDim>("frmTmr").Visible);
                app.Click("tBtn_DAL");
                Assert.True(app.Get<DAL>("frmDAL").Visible);
                Assert.False(app.Get<FormTmrDim>("frmTmr").Visible);
                // Clicking the button of the page already shown hides that page and brings back
                // the home page.
                app.Click("tBtn_DAL");
                Assert.False(app.Get<DAL>("frmDAL").Visible);
                Assert.True(app.Get<FormHome>("frmHome").Visible);
            }
        });
    }

    [Fact]
    public void LanguageButtonSwitchesThePagesToo()
    {
        App.Run(() =>
        {
            using (var app = new App("bt_Cable"))
            {
                // The first click switches to the Chinese texts, on the toolbar and inside the OTP
                // page alike. The second click brings back English.
                app.Get<Button>("bt_Lang_Swt").PerformClick();
                Assert.Equal("读取设置", app.Get<ToolStripButton>("tBtn_Read").Text);
                Assert.Equal("过热保护", App.Ctl<GroupBox>(app.Get<FormOTP>("frmOTP"), "gb_OTP").Text);
                app.Get<Button>("bt_Lang_Swt").PerformClick();
                Assert.Equal("Thermal Protection", App.Ctl<GroupBox>(app.Get<FormOTP>("frmOTP"), "gb_OTP").Text);
            }
        });
    }
}
