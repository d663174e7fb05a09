using System.Windows.Forms;

namespace WindowsFormsApplication_AirSet
{
    /// <summary>
    /// Help window: a short text on how to use the program.
    /// </summary>
    public partial class FormHelp : Form
    {
        public FormHelp()
        {
            InitializeComponent();
        }
    }
}
