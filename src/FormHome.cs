// SKELETON: to be replaced by the real page or dialog.
using System.Windows.Forms;

namespace WindowsFormsApplication_AirSet
{
    public partial class FormHome : Form
    {
        public void SwtLangEng() { }
        public void SwtLangChs() { }
        public void SetDrvModel(string s) { }
        public void SetFwRevision(string s) { }
        public void SetIoutRang(ushort a, ushort b) { }
        public void SetIoutRead(ushort v) { }
        public void ResetIoutSet(ushort v) { }
        public ushort GetIoutSet() { return 0; }
        public void SetDimMode(byte m) { }
        public byte GetDimMode() { return 0; }
        public void SetDimModeNFC(byte m) { }
        public byte GetDimModeNFC() { return 0; }
        public void SetDimOff_L(double v) { }
        public void SetDimOff_H(double v) { }
        public double GetDimOff_L() { return 0; }
        public double GetDimOff_H() { return 0; }
        public void SetDimOFFVisibe(bool b) { }
        public bool GetDimOFFVisibe() { return false; }
        public void SetLampOTPEna(bool b) { }
        public bool GetLampOTPEna() { return false; }
        public void SetCLOEna(bool b) { }
        public bool GetCLOEna() { return false; }
        public void SetCLOVisibe(bool b) { }
        public void SetDimModeAnaVisibe(byte which, bool b, string label) { }
        public void SetDimModePwmVisibe(bool b) { }
        public void SetDimModeTmrVisibe(bool b, string label) { }
        public void ReRangeDimModeIco() { }
    }
}
