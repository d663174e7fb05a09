// SKELETON: to be replaced by the real page or dialog.
using System.Windows.Forms;

namespace WindowsFormsApplication_AirSet
{
    public partial class D4i : Form
    {
        public void Show_GTIN(ulong v) { }
        public ulong Get_GTIN() { return 0; }
        public void Show_ID_Number(ulong v) { }
        public ulong Get_ID_Number() { return 0; }
        public void Show_Rated_Life(byte v) { }
        public byte Get_Rated_Life() { return 0; }
        public void Show_Rated_Temp(byte v) { }
        public byte Get_Rated_Temp() { return 0; }
        public void Show_Man_YY(byte v) { }
        public byte Get_Man_YY() { return 0; }
        public void Show_Man_WW(byte v) { }
        public byte Get_Man_WW() { return 0; }
        public void Show_CRI(byte v) { }
        public byte Get_CRI() { return 0; }
        public void Show_DisTyp(byte v) { }
        public byte Get_DisTyp() { return 0; }
        public void Show_BPS_Sta(byte v) { }
        public byte Get_BPS_Sta() { return 0; }
        public void Show_InputPwr(ushort v) { }
        public ushort Get_InputPwr() { return 0; }
        public void Show_InputPwrMin(ushort v) { }
        public ushort Get_InputPwrMin() { return 0; }
        public void Show_AcVoltMin(ushort v) { }
        public ushort Get_AcVoltMin() { return 0; }
        public void Show_AcVoltMax(ushort v) { }
        public ushort Get_AcVoltMax() { return 0; }
        public void Show_CCT(ushort v) { }
        public ushort Get_CCT() { return 0; }
        public void Show_Rated_Starts(ushort v) { }
        public ushort Get_Rated_Starts() { return 0; }
        public void Show_LightOutput(uint v) { }
        public uint Get_LightOutput() { return 0; }
        public void Show_Color(string v) { }
        public string Get_Color() { return ""; }
        public void Show_ID_String(string v) { }
        public string Get_ID_String() { return ""; }
    }
}
