using System.Windows.Forms;

namespace WindowsFormsApplication_AirSet
{
    /// <summary>
    /// Mode choice. The buttons close the dialog with Yes (NFC Gen2), OK (NFC Gen1) or No (Cable);
    /// FrmMain takes any result but Yes and OK as Cable.
    /// </summary>
    public partial class FormHelp2 : Form
    {
        public FormHelp2()
        {
            InitializeComponent();
        }
    }
}
