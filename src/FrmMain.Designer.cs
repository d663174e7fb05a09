namespace WindowsFormsApplication_AirSet
{
    partial class FrmMain
    {
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #endregion

        private System.Windows.Forms.Label label_STATUS;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Timer tmr_nfc_Write;
        private System.Windows.Forms.Timer tmr_nfc_Read;
        private System.Windows.Forms.ColorDialog colorDialog;
        private System.Windows.Forms.Timer tmr_Connect;
        private System.Windows.Forms.Label lab_status;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.Panel panel_home;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tBtn_nfc;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tBtn_Load;
        private System.Windows.Forms.ToolStripButton tBtn_Save;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tBtn_Read;
        private System.Windows.Forms.ToolStripButton tBtn_Write;
        private System.Windows.Forms.ToolStripButton tBtn_Stop;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton tBtn_TMR;
        private System.Windows.Forms.ToolStripButton tBtn_CLO;
        private System.Windows.Forms.ToolStripButton tBtn_OTP;
        private System.Windows.Forms.ToolStripButton tBtn_D4i;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button bt_Lang_Swt;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.Label lab_TotalSetNum;
        private System.Windows.Forms.Timer tmr_usb_Read;
        private System.Windows.Forms.Timer tmr_usb_Write;
        private System.Windows.Forms.PictureBox pictureBox_frmHelp;
        private System.Windows.Forms.ToolStripButton tBtn_wire;
        private System.Windows.Forms.Timer tmr_nfc_v2_read;
        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.Timer tmr_nfc_v2_write;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton tBn_OffLine_Save;
        private System.Windows.Forms.Timer tmr_nfc_v2_offline_save;
        private System.Windows.Forms.ToolStripButton tBtn_DAL;
        private System.Windows.Forms.ToolStripButton tBtn_DMX;
    }
}
