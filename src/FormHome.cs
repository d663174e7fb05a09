using System;
using System.Windows.Forms;

namespace WindowsFormsApplication_AirSet
{
    /// <summary>
    /// Home page hosted in FrmMain.panel_home: driver model, firmware, output current, dimming
    /// mode, dim-off thresholds and the CLO / lamp OTP enables.
    /// </summary>
    public partial class FormHome : Form
    {
        // Dimming-mode codes, the one place that fixes them. One column per mode choice:
        //              0-9V (DALI, DMX, NoneDim)   0-10V   PWM    Timer
        //   cable           1                        2       3      4
        //   tag          0x09                     0x0A    0x0C   0x0B (11)
        // Timer stands for the timer page's own mode. Its three modes, in FormTmrDim's order, are
        // cable 4, 5, 6 = tag 0x0B, 0x0E, 0x0F; a read of any of them selects Timer here.
        internal static readonly byte[] ModeCable = { 1, 2, 3, 4 };
        internal static readonly byte[] ModeNFC = { 0x09, 0x0A, 0x0C, 0x0B };
        internal static readonly byte[] TmrCable = { 4, 5, 6 };
        internal static readonly byte[] TmrNFC = { 0x0B, 0x0E, 0x0F };
        const int ModeTmr = 3;

        RadioButton[] rb_Mode;
        // Kept apart from Control.Visible, which reads false while the page itself is hidden.
        bool[] bModeVis = { true, true, true, true };
        bool bDimOffVis = true;
        // A code read that no choice stands for; given back unchanged while no choice is checked.
        byte bModeRaw = 0xFF;
        ushort IoutMin, IoutMax;

        public FormHome()
        {
            InitializeComponent();
            rb_Mode = new RadioButton[] { rb_Ana9, rb_Ana10, rb_Pwm, rb_Tmr };
        }

        public void SwtLangEng()
        {
            lab_DrvModel.Text = "Driver model:";
            lab_FwRev.Text = "Firmware:";
            lab_IoutRang.Text = "Current range (mA):";
            lab_IoutRead.Text = "Current read (mA):";
            lab_IoutSet.Text = "Current set (mA):";
            gb_DimMode.Text = "Dimming mode";
            lab_DimOff_L.Text = "Dim-off low (V):";
            lab_DimOff_H.Text = "Dim-off high (V):";
            chk_CLOEna.Text = "Constant lumen";
            chk_LampOTPEna.Text = "Thermal protection";
        }

        public void SwtLangChs()
        {
            lab_DrvModel.Text = "驱动电源型号:";
            lab_FwRev.Text = "固件版本:";
            lab_IoutRang.Text = "电流范围 (mA):";
            lab_IoutRead.Text = "读取电流 (mA):";
            lab_IoutSet.Text = "设定电流 (mA):";
            gb_DimMode.Text = "调光模式";
            lab_DimOff_L.Text = "关断电压 低 (V):";
            lab_DimOff_H.Text = "关断电压 高 (V):";
            chk_CLOEna.Text = "恒定流明";
            chk_LampOTPEna.Text = "过热保护";
        }

        public void SetDrvModel(string s)
        {
            tb_DrvModel.Text = s;
        }

        public void SetFwRevision(string s)
        {
            tb_FwRev.Text = s;
        }

        public void SetIoutRang(ushort a, ushort b)
        {
            // The NFC paths pass (min, max), the cable paths (high, low).
            IoutMin = Math.Min(a, b);
            IoutMax = Math.Max(a, b);
            tb_IoutRang.Text = IoutMin + " - " + IoutMax;
        }

        public void SetIoutRead(ushort v)
        {
            tb_IoutRead.Text = v.ToString();
        }

        public void ResetIoutSet(ushort v)
        {
            nud_IoutSet.Value = v;
        }

        /// <summary>
        /// The current to set, or 0 when it lies outside the range from SetIoutRang.
        /// </summary>
        public ushort GetIoutSet()
        {
            ushort v = (ushort)nud_IoutSet.Value;
            if (v < IoutMin || v > IoutMax)
                return 0;
            return v;
        }

        void SelDimMode(int idx, byte code)
        {
            bModeRaw = code;
            for (int i = 0; i < rb_Mode.Length; i++)
                rb_Mode[i].Checked = (i == idx);
        }

        int GetDimModeIdx()
        {
            for (int i = 0; i < rb_Mode.Length; i++)
                if (rb_Mode[i].Checked)
                    return i;
            return -1;
        }

        /// <summary>
        /// Cable code; every timer code selects Timer (4).
        /// </summary>
        public void SetDimMode(byte m)
        {
            int idx = Array.IndexOf(ModeCable, m);
            if (Array.IndexOf(TmrCable, m) >= 0)
                idx = ModeTmr;
            SelDimMode(idx, m);
        }

        public byte GetDimMode()
        {
            int idx = GetDimModeIdx();
            return idx < 0 ? bModeRaw : ModeCable[idx];
        }

        /// <summary>
        /// Tag code; 0x0B, 0x0E and 0x0F select Timer (11).
        /// </summary>
        public void SetDimModeNFC(byte m)
        {
            int idx = Array.IndexOf(ModeNFC, m);
            if (Array.IndexOf(TmrNFC, m) >= 0)
                idx = ModeTmr;
            SelDimMode(idx, m);
        }

        public byte GetDimModeNFC()
        {
            int idx = GetDimModeIdx();
            return idx < 0 ? bModeRaw : ModeNFC[idx];
        }

        public void SetDimOff_L(double v)
        {
            nud_DimOff_L.Value = (decimal)v;
        }

        public void SetDimOff_H(double v)
        {
            nud_DimOff_H.Value = (decimal)v;
        }

        public double GetDimOff_L()
        {
            return (double)nud_DimOff_L.Value;
        }

        public double GetDimOff_H()
        {
            return (double)nud_DimOff_H.Value;
        }

        public void SetDimOFFVisibe(bool b)
        {
            bDimOffVis = b;
            lab_DimOff_L.Visible = b;
            nud_DimOff_L.Visible = b;
            lab_DimOff_H.Visible = b;
            nud_DimOff_H.Visible = b;
        }

        public bool GetDimOFFVisibe()
        {
            return bDimOffVis;
        }

        public void SetLampOTPEna(bool b)
        {
            chk_LampOTPEna.Checked = b;
        }

        public bool GetLampOTPEna()
        {
            return chk_LampOTPEna.Checked;
        }

        public void SetCLOEna(bool b)
        {
            chk_CLOEna.Checked = b;
        }

        public bool GetCLOEna()
        {
            return chk_CLOEna.Checked;
        }

        public void SetCLOVisibe(bool b)
        {
            chk_CLOEna.Visible = b;
        }

        /// <summary>
        /// which = 9: the first analogue choice (0-9V, or DALI / DMX / NoneDim); 10: 0-10V.
        /// </summary>
        public void SetDimModeAnaVisibe(byte which, bool b, string label)
        {
            int idx = which - 9;
            bModeVis[idx] = b;
            rb_Mode[idx].Visible = b;
            rb_Mode[idx].Text = label;
        }

        public void SetDimModePwmVisibe(bool b)
        {
            bModeVis[2] = b;
            rb_Pwm.Visible = b;
        }

        public void SetDimModeTmrVisibe(bool b, string label)
        {
            bModeVis[ModeTmr] = b;
            rb_Tmr.Visible = b;
            rb_Tmr.Text = label;
        }

        /// <summary>
        /// Lines the visible mode choices up from the left, each as wide as its label, with no gaps
        /// for hidden ones.
        /// </summary>
        public void ReRangeDimModeIco()
        {
            int x = 10;
            for (int i = 0; i < rb_Mode.Length; i++)
            {
                if (bModeVis[i])
                {
                    rb_Mode[i].SetBounds(x, rb_Mode[i].Top, rb_Mode[i].PreferredSize.Width, rb_Mode[i].Height);
                    x += rb_Mode[i].Width + 12;
                }
            }
        }
    }
}
