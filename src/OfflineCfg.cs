using System.Windows.Forms;

namespace WindowsFormsApplication_AirSet
{
    /// <summary>
    /// Profile name for the Sync job (stored in the NFC Gen2 programmer, at most 32 bytes).
    /// </summary>
    public partial class OfflineCfg : Form
    {
        public OfflineCfg()
        {
            InitializeComponent();
        }

        public string GetProfileName() { return tb_ProfileName.Text; }
    }
}
