// SKELETON: to be replaced by the real page or dialog.
using System.Windows.Forms;

namespace WindowsFormsApplication_AirSet
{
    public partial class DAL : Form
    {
        public void Set_ShortAddr(byte v) { }
        public byte Get_ShortAddr() { return 0; }
        public void Set_DimmCurve(byte v) { }
        public byte Get_DimmCurve() { return 0; }
        public void Set_PowerOnLevel(byte v) { }
        public byte Get_PowerOnLevel() { return 0; }
        public void Set_SystemFailureLevel(byte v) { }
        public byte Get_SystemFailureLevel() { return 0; }
        public void Set_MinimumLevel(byte v) { }
        public byte Get_MinimumLevel() { return 0; }
        public void Set_MaximumLevel(byte v) { }
        public byte Get_MaximumLevel() { return 0; }
        public void Set_FadeRate(byte v) { }
        public byte Get_FadeRate() { return 0; }
        public void Set_FadeTime(byte v) { }
        public byte Get_FadeTime() { return 0; }
        public void Set_ExtFadeTimeBase(byte v) { }
        public void Set_ExtFadeTimeMult(byte v) { }
        public void Set_EOF(byte v) { }
        public byte Get_EOF() { return 0; }
    }
}
