// SKELETON: to be replaced by the real page or dialog.
using System.Windows.Forms;

namespace WindowsFormsApplication_AirSet
{
    public partial class FormTmrDim : Form
    {
        public void SwtLangEng() { }
        public void SwtLangChs() { }
        public void SetMode(byte m) { }
        public byte GetMode() { return 0; }
        public void SetModeNFC(byte m) { }
        public byte GetModeNFC() { return 0; }
        public void SetConfig(byte mode, ushort[] lev, double[] tim, ushort slew) { }
        public bool CmpConfig(byte mode, ushort[] lev, double[] tim, ushort slew) { return false; }
        public void GetConfig(byte mode, ref ushort[] lev, ref double[] tim, ref ushort slew) { }
        public void SetMidNight(byte v) { }
        public byte GetMidNight() { return 0; }
        public void SetPwrOnTime(decimal hours) { }
        public byte GetPwrOnTime() { return 0xFF; }
    }
}
