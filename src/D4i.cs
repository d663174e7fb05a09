using System;
using System.Windows.Forms;

namespace WindowsFormsApplication_AirSet
{
    /// <summary>
    /// D4i page: the luminaire data of tag blocks 88 to 127. Each Show_X puts a value on the page
    /// and Get_X gives it back unchanged; the number boxes span the whole range of their type.
    /// </summary>
    public partial class D4i : Form
    {
        // The ID string as given to Show_ID_String. The tag halves may hold NULs, which a text box
        // does not keep, and block 120's half is appended to block 112's by position.
        private string strIdString = "";

        public D4i()
        {
            InitializeComponent();
        }

        public void Show_GTIN(ulong v) { nud_GTIN.Value = v; }
        public ulong Get_GTIN() { return (ulong)nud_GTIN.Value; }
        public void Show_ID_Number(ulong v) { nud_ID_Number.Value = v; }
        public ulong Get_ID_Number() { return (ulong)nud_ID_Number.Value; }
        public void Show_Rated_Life(byte v) { nud_Rated_Life.Value = v; }
        public byte Get_Rated_Life() { return (byte)nud_Rated_Life.Value; }
        public void Show_Rated_Temp(byte v) { nud_Rated_Temp.Value = v; }
        public byte Get_Rated_Temp() { return (byte)nud_Rated_Temp.Value; }
        public void Show_Man_YY(byte v) { nud_Man_YY.Value = v; }
        public byte Get_Man_YY() { return (byte)nud_Man_YY.Value; }
        public void Show_Man_WW(byte v) { nud_Man_WW.Value = v; }
        public byte Get_Man_WW() { return (byte)nud_Man_WW.Value; }
        public void Show_CRI(byte v) { nud_CRI.Value = v; }
        public byte Get_CRI() { return (byte)nud_CRI.Value; }
        public void Show_DisTyp(byte v) { nud_DisTyp.Value = v; }
        public byte Get_DisTyp() { return (byte)nud_DisTyp.Value; }
        public void Show_BPS_Sta(byte v) { nud_BPS_Sta.Value = v; }
        public byte Get_BPS_Sta() { return (byte)nud_BPS_Sta.Value; }
        public void Show_InputPwr(ushort v) { nud_InputPwr.Value = v; }
        public ushort Get_InputPwr() { return (ushort)nud_InputPwr.Value; }
        public void Show_InputPwrMin(ushort v) { nud_InputPwrMin.Value = v; }
        public ushort Get_InputPwrMin() { return (ushort)nud_InputPwrMin.Value; }
        public void Show_AcVoltMin(ushort v) { nud_AcVoltMin.Value = v; }
        public ushort Get_AcVoltMin() { return (ushort)nud_AcVoltMin.Value; }
        public void Show_AcVoltMax(ushort v) { nud_AcVoltMax.Value = v; }
        public ushort Get_AcVoltMax() { return (ushort)nud_AcVoltMax.Value; }
        public void Show_CCT(ushort v) { nud_CCT.Value = v; }
        public ushort Get_CCT() { return (ushort)nud_CCT.Value; }
        public void Show_Rated_Starts(ushort v) { nud_Rated_Starts.Value = v; }
        public ushort Get_Rated_Starts() { return (ushort)nud_Rated_Starts.Value; }
        public void Show_LightOutput(uint v) { nud_LightOutput.Value = v; }
        public uint Get_LightOutput() { return (uint)nud_LightOutput.Value; }

        // A null colour (no name on the tag) shows as an empty box and comes back as "", which
        // the writers store as the same 24 zero bytes.
        public void Show_Color(string v) { tb_Color.Text = v; }
        public string Get_Color() { return tb_Color.Text; }

        /// <summary>
        /// Sets (does not append) the ID string. The box shows NULs as blanks; the string itself
        /// is kept as given until the user edits the box.
        /// </summary>
        public void Show_ID_String(string v)
        {
            tb_ID_String.Text = (v == null) ? "" : v.Replace('\0', ' ').TrimEnd();
            strIdString = v;
        }

        public string Get_ID_String() { return strIdString; }

        private void tb_ID_String_TextChanged(object sender, EventArgs e)
        {
            strIdString = tb_ID_String.Text;
        }
    }
}
