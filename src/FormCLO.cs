using System.Drawing;
using System.Windows.Forms;

namespace WindowsFormsApplication_AirSet
{
    /// <summary>
    /// Constant lumen page: fourteen level/time points, total run hours and the run-hours reset.
    /// </summary>
    public partial class FormCLO : Form
    {
        NumericUpDown[] nud_Lev = new NumericUpDown[14];
        NumericUpDown[] nud_Tim = new NumericUpDown[14];

        public FormCLO()
        {
            InitializeComponent();

            // Points 1-7 on the first pair of rows, 8-14 on the second. Levels are in % in half
            // steps (a tag's 0-1024 word reads as up to 6400), times in thousands of hours.
            for (int i = 0; i < 14; i++)
            {
                int x = 170 + (i % 7) * 88;
                int y = (i < 7) ? 30 : 112;
                nud_Lev[i] = NewNud("nud_Lev" + (i + 1), x, y, 6400, 1);
                nud_Tim[i] = NewNud("nud_Tim" + (i + 1), x, y + 36, 65535, 0);
            }
        }

        NumericUpDown NewNud(string name, int x, int y, decimal max, int dec)
        {
            NumericUpDown nud = new NumericUpDown();
            nud.Name = name;
            nud.Location = new Point(x, y);
            nud.Size = new Size(80, 25);
            nud.Maximum = max;
            nud.DecimalPlaces = dec;
            if (dec > 0)
                nud.Increment = 0.5m;
            gb_CLO.Controls.Add(nud);
            return nud;
        }

        public void SwtLangEng()
        {
            gb_CLO.Text = "Constant Lumen";
            lab_Lev1.Text = "Levels 1-7 (%):";
            lab_Tim1.Text = "Times 1-7 (kh):";
            lab_Lev2.Text = "Levels 8-14 (%):";
            lab_Tim2.Text = "Times 8-14 (kh):";
            lab_TotalHours.Text = "Total hours:";
            chk_TmrReset.Text = "Reset run hours";
        }

        public void SwtLangChs()
        {
            gb_CLO.Text = "恒定流明";
            lab_Lev1.Text = "亮度 1-7 (%):";
            lab_Tim1.Text = "时间 1-7 (千小时):";
            lab_Lev2.Text = "亮度 8-14 (%):";
            lab_Tim2.Text = "时间 8-14 (千小时):";
            lab_TotalHours.Text = "累计运行时间:";
            chk_TmrReset.Text = "运行时间清零";
        }

        public void SetTotalHours(string s)
        {
            lab_Hours.Text = s;
        }

        public void SetConfig(decimal[] lev, ushort[] tim)
        {
            for (int i = 0; i < 14; i++)
            {
                nud_Lev[i].Value = lev[i];
                nud_Tim[i].Value = tim[i];
            }
        }

        /// <summary>
        /// True when the points differ from the page's.
        /// </summary>
        public bool CmpConfig(decimal[] lev, ushort[] tim)
        {
            for (int i = 0; i < 14; i++)
            {
                if (lev[i] != nud_Lev[i].Value || tim[i] != (ushort)nud_Tim[i].Value)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Refills the arrays from the page on every call; the callers scale them in place.
        /// </summary>
        public void GetConfig(ref decimal[] lev, ref ushort[] tim)
        {
            for (int i = 0; i < 14; i++)
            {
                lev[i] = nud_Lev[i].Value;
                tim[i] = (ushort)nud_Tim[i].Value;
            }
        }

        /// <summary>
        /// True: reset the driver's run-hours counter on the next write.
        /// </summary>
        public bool GetTmrResetSta()
        {
            return chk_TmrReset.Checked;
        }
    }
}
