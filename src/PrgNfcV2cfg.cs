// SKELETON: to be replaced by the real page or dialog.
using System.Windows.Forms;

namespace WindowsFormsApplication_AirSet
{
    public partial class PrgNfcV2cfg : Form
    {
        public string GetCOMM() { return ""; }
    }
}
