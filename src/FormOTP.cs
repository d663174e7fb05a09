// SKELETON: to be replaced by the real page or dialog.
using System.Windows.Forms;

namespace WindowsFormsApplication_AirSet
{
    public partial class FormOTP : Form
    {
        public void SwtLangEng() { }
        public void SwtLangChs() { }
        public void ShowStatus(string s) { }
        public void Reset_Config(ushort tHigh, ushort tLow, byte dim) { }
        public void GetConfig(ref ushort tHigh, ref ushort tLow, ref byte dim) { }
    }
}
