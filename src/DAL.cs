/*
 * Moves one settings block between byte values and numeric up-down controls: callers load each
 * setting with its Set_ method and read the edited value back with the matching Get_ method.
 */
using System.Windows.Forms;

namespace WindowsFormsApplication_AirSet
{
    /// <summary>
    /// DALI page: the settings of tag block 72, one byte each. The extended fade time is only
    /// shown; the writers store zero there.
    /// </summary>
    public partial class DAL : Form
    {
        public DAL()
        {
            // Creates the nud_ controls, so no Set_ or Get_ method may run before it.
            InitializeComponent();
        }

        /// <summary>
        /// NumericUpDown throws ArgumentOutOfRangeException when Value falls outside its
        /// Minimum..Maximum, so a byte that the control's range excludes fails here.
        /// </summary>
        public void Set_ShortAddr(byte v) { nud_ShortAddr.Value = v; }
        /// <summary>
        /// The decimal-to-byte cast drops any fraction, so 3.7 gives 3, and it throws
        /// OverflowException above 255.
        /// </summary>
        public byte Get_ShortAddr() { return (byte)nud_ShortAddr.Value; }
        public void Set_DimmCurve(byte v) { nud_DimmCurve.Value = v; }
        public byte Get_DimmCurve() { return (byte)nud_DimmCurve.Value; }
        public void Set_PowerOnLevel(byte v) { nud_PowerOnLevel.Value = v; }
        public byte Get_PowerOnLevel() { return (byte)nud_PowerOnLevel.Value; }
        public void Set_SystemFailureLevel(byte v) { nud_SystemFailureLevel.Value = v; }
        public byte Get_SystemFailureLevel() { return (byte)nud_SystemFailureLevel.Value; }
        public void Set_MinimumLevel(byte v) { nud_MinimumLevel.Value = v; }
        public byte Get_MinimumLevel() { return (byte)nud_MinimumLevel.Value; }
        public void Set_MaximumLevel(byte v) { nud_MaximumLevel.Value = v; }
        public byte Get_MaximumLevel() { return (byte)nud_MaximumLevel.Value; }
        public void Set_FadeRate(byte v) { nud_FadeRate.Value = v; }
        public byte Get_FadeRate() { return (byte)nud_FadeRate.Value; }
        public void Set_FadeTime(byte v) { nud_FadeTime.Value = v; }
        public byte Get_FadeTime() { return (byte)nud_FadeTime.Value; }
        /// <summary>
        /// The two extended fade time parts have setters only, so no value flows back from these
        /// controls.
        /// </summary>
        public void Set_ExtFadeTimeBase(byte v) { nud_ExtFadeTimeBase.Value = v; }
        public void Set_ExtFadeTimeMult(byte v) { nud_ExtFadeTimeMult.Value = v; }
        public void Set_EOF(byte v) { nud_EOF.Value = v; }
        public byte Get_EOF() { return (byte)nud_EOF.Value; }
    }
}
