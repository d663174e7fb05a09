using System.IO.Ports;
using System.Windows.Forms;

namespace WindowsFormsApplication_AirSet
{
    /// <summary>
    /// Serial port of the NFC Gen2 programmer. The list holds the ports the system knows; any
    /// other port name or device path can be typed in.
    /// </summary>
    public partial class PrgNfcV2cfg : Form
    {
        public PrgNfcV2cfg()
        {
            InitializeComponent();

            cmb_Port.Items.AddRange(SerialPort.GetPortNames());
            if (cmb_Port.Items.Count > 0)
                cmb_Port.SelectedIndex = 0;
        }

        public string GetCOMM() { return cmb_Port.Text; }
    }
}
