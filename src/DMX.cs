// SKELETON: to be replaced by the real page or dialog.
using System.Windows.Forms;

namespace WindowsFormsApplication_AirSet
{
    public partial class DMX : Form
    {
        public void Set_ShortAddr(ushort v) { }
        public ushort Get_ShortAddr() { return 0; }
    }
}
