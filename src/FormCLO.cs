// SKELETON: to be replaced by the real page or dialog.
using System.Windows.Forms;

namespace WindowsFormsApplication_AirSet
{
    public partial class FormCLO : Form
    {
        public void SwtLangEng() { }
        public void SwtLangChs() { }
        public void SetTotalHours(string s) { }
        public void SetConfig(decimal[] lev, ushort[] tim) { }
        public bool CmpConfig(decimal[] lev, ushort[] tim) { return false; }
        public void GetConfig(ref decimal[] lev, ref ushort[] tim) { }
        public bool GetTmrResetSta() { return false; }
    }
}
