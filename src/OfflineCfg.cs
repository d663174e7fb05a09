// SKELETON: to be replaced by the real page or dialog.
using System.Windows.Forms;

namespace WindowsFormsApplication_AirSet
{
    public partial class OfflineCfg : Form
    {
        public string GetProfileName() { return ""; }
    }
}
