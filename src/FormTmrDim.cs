using System;
using System.Drawing;
using System.Windows.Forms;

namespace WindowsFormsApplication_AirSet
{
    /// <summary>
    /// Time dimming page: timer mode, six levels and times, slew rate, midnight and power-on time.
    /// The mode codes come from FormHome's table (TmrCable, TmrNFC).
    /// </summary>
    public partial class FormTmrDim : Form
    {
        static readonly string[] strModeEng = { "Fixed time", "Time x100", "Midnight" };
        static readonly string[] strModeChs = { "固定时间", "时间 x100", "午夜" };

        NumericUpDown[] nud_Lev = new NumericUpDown[6];
        NumericUpDown[] nud_Tim = new NumericUpDown[6];

        public FormTmrDim()
        {
            InitializeComponent();

            // One column per point. Levels are in % (a tag's 0-1024 word reads as up to 6400),
            // times as the callers pass them (mode 0x0E: x100 of the tag's word).
            for (int i = 0; i < 6; i++)
            {
                nud_Lev[i] = NewNud("nud_Lev" + (i + 1), 190 + i * 100, 74, 6400);
                nud_Tim[i] = NewNud("nud_Tim" + (i + 1), 190 + i * 100, 112, 6553500);
            }
            cb_Mode.Items.AddRange(strModeEng);
            cb_Mode.SelectedIndex = 0;
        }

        NumericUpDown NewNud(string name, int x, int y, decimal max)
        {
            NumericUpDown nud = new NumericUpDown();
            nud.Name = name;
            nud.Location = new Point(x, y);
            nud.Size = new Size(90, 25);
            nud.Maximum = max;
            gb_Tmr.Controls.Add(nud);
            return nud;
        }

        void SetModeNames(string[] names)
        {
            int i = cb_Mode.SelectedIndex;
            cb_Mode.Items.Clear();
            cb_Mode.Items.AddRange(names);
            cb_Mode.SelectedIndex = i;
        }

        public void SwtLangEng()
        {
            gb_Tmr.Text = "Time Dimming";
            lab_Mode.Text = "Timer mode:";
            lab_Lev.Text = "Levels (%):";
            lab_Tim.Text = "Times:";
            lab_Slew.Text = "Slew rate:";
            lab_MidNight.Text = "Midnight:";
            chk_PwrOn.Text = "Power-on time (h)";
            SetModeNames(strModeEng);
        }

        public void SwtLangChs()
        {
            gb_Tmr.Text = "定时调光";
            lab_Mode.Text = "定时模式:";
            lab_Lev.Text = "亮度 (%):";
            lab_Tim.Text = "时间:";
            lab_Slew.Text = "渐变速率:";
            lab_MidNight.Text = "午夜:";
            chk_PwrOn.Text = "上电时间 (小时)";
            SetModeNames(strModeChs);
        }

        /// <summary>
        /// Cable code; codes that are not timer modes leave the choice as it is.
        /// </summary>
        public void SetMode(byte m)
        {
            int i = Array.IndexOf(FormHome.TmrCable, m);
            if (i >= 0)
                cb_Mode.SelectedIndex = i;
        }

        public byte GetMode()
        {
            return FormHome.TmrCable[cb_Mode.SelectedIndex];
        }

        /// <summary>
        /// Tag code 0x0B, 0x0E or 0x0F; other codes leave the choice as it is.
        /// </summary>
        public void SetModeNFC(byte m)
        {
            int i = Array.IndexOf(FormHome.TmrNFC, m);
            if (i >= 0)
                cb_Mode.SelectedIndex = i;
        }

        public byte GetModeNFC()
        {
            return FormHome.TmrNFC[cb_Mode.SelectedIndex];
        }

        /// <summary>
        /// mode is a cable or a tag code (the two sets do not overlap).
        /// </summary>
        public void SetConfig(byte mode, ushort[] lev, double[] tim, ushort slew)
        {
            SetMode(mode);
            SetModeNFC(mode);
            for (int i = 0; i < 6; i++)
            {
                nud_Lev[i].Value = lev[i];
                nud_Tim[i].Value = (decimal)tim[i];
            }
            nud_Slew.Value = slew;
        }

        /// <summary>
        /// True when the values differ from the page's.
        /// </summary>
        public bool CmpConfig(byte mode, ushort[] lev, double[] tim, ushort slew)
        {
            for (int i = 0; i < 6; i++)
            {
                if (lev[i] != (ushort)nud_Lev[i].Value || tim[i] != (double)nud_Tim[i].Value)
                    return true;
            }
            return slew != (ushort)nud_Slew.Value;
        }

        /// <summary>
        /// Refills the arrays from the page on every call; the callers scale them in place.
        /// </summary>
        public void GetConfig(byte mode, ref ushort[] lev, ref double[] tim, ref ushort slew)
        {
            for (int i = 0; i < 6; i++)
            {
                lev[i] = (ushort)nud_Lev[i].Value;
                tim[i] = (double)nud_Tim[i].Value;
            }
            slew = (ushort)nud_Slew.Value;
        }

        public void SetMidNight(byte v)
        {
            nud_MidNight.Value = v;
        }

        public byte GetMidNight()
        {
            return (byte)nud_MidNight.Value;
        }

        /// <summary>
        /// Hours in half-hour steps; 127.5 (0xFF / 2) means none.
        /// </summary>
        public void SetPwrOnTime(decimal hours)
        {
            chk_PwrOn.Checked = hours * 2 < 0xFF;
            nud_PwrOn.Value = hours;
        }

        /// <summary>
        /// Hours x 2, or 0xFF for none.
        /// </summary>
        public byte GetPwrOnTime()
        {
            if (!chk_PwrOn.Checked)
                return 0xFF;
            return (byte)(nud_PwrOn.Value * 2);
        }
    }
}
