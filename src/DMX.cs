using System.Windows.Forms;

namespace WindowsFormsApplication_AirSet
{
    /// <summary>
    /// DMX page: the driver's DMX address (bytes 4 and 5 of block 32).
    /// </summary>
    public partial class DMX : Form
    {
        public DMX()
        {
            InitializeComponent();
        }

        public void Set_ShortAddr(ushort v) { nud_ShortAddr.Value = v; }
        public ushort Get_ShortAddr() { return (ushort)nud_ShortAddr.Value; }
    }
}
