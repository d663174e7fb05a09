/*
 * Holds the thermal-protection settings page: Reset_Config loads two temperatures and a dimming
 * value into spin boxes, GetConfig reads them back through ref parameters, ShowStatus shows a
 * caller's message, and the two SwtLang methods relabel the page.
 */
using System.Windows.Forms;

namespace WindowsFormsApplication_AirSet
{
    /// <summary>
    /// Thermal protection page: high and low temperature, dimming % (1-99; 100 = off) and the
    /// status of the last NTC read or set.
    /// </summary>
    public partial class FormOTP : Form
    {
        public FormOTP()
        {
            InitializeComponent();
        }

        public void SwtLangEng()
        {
            gb_OTP.Text = "Thermal Protection";
            lab_THigh.Text = "High temperature:";
            lab_TLow.Text = "Low temperature:";
            lab_Dim.Text = "Dimming (%, 100 = off):";
        }

        public void SwtLangChs()
        {
            gb_OTP.Text = "过热保护";
            lab_THigh.Text = "高温阈值:";
            lab_TLow.Text = "低温阈值:";
            lab_Dim.Text = "调光 (%，100 = 关闭):";
        }

        public void ShowStatus(string s)
        {
            lab_OTPStatus.Text = s;
        }

        /// <summary>
        /// Each value must fit its designer range (temperatures 1-1600, dimming 1-100), or
        /// NumericUpDown throws ArgumentOutOfRangeException; for example, tHigh 0 throws and leaves
        /// tLow and dim unchanged.
        /// </summary>
        public void Reset_Config(ushort tHigh, ushort tLow, byte dim)
        {
            nud_THigh.Value = tHigh;
            nud_TLow.Value = tLow;
            nud_Dim.Value = dim;
        }

        /// <summary>
        /// The casts never overflow because these integer spin boxes hold at most 1600 or 100.
        /// </summary>
        public void GetConfig(ref ushort tHigh, ref ushort tLow, ref byte dim)
        {
            tHigh = (ushort)nud_THigh.Value;
            tLow = (ushort)nud_TLow.Value;
            dim = (byte)nud_Dim.Value;
        }
    }
}
