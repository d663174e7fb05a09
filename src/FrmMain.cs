/*
 * Hosts the programmer's main window. It loads seven setting pages into panel_home, and on a
 * background thread it keeps trying to open the CH9326 HID device until it succeeds; SendMessage
 * and ReceiveMessage then use that handle. The Read, Write, Stop and Sync toolbar clicks start one
 * of several timers, picked by airset_mode_selected and airset_v2_selected. Shared byte and
 * Boolean flags mark an operation as running or asked to stop. Profiles are saved and loaded as
 * XML, and the chosen language and mode go to Config.xml when the window closes. FrmMain_Load must
 * finish before any handler runs, because that is where the pages and the device thread are
 * created.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.Threading;
using System.Xml;

namespace WindowsFormsApplication_AirSet
{
    public partial class FrmMain : Form
    {
        #region msg
        /// <summary>
        /// The setting pages are created only in FrmMain_Load and stay null if AirSet.Init throws
        /// there, so every handler below depends on Load having got past that step.
        /// </summary>
        private FormHome frmHome;
        private FormTmrDim frmTmr;
        private FormOTP frmOTP;
        private FormCLO frmCLO;
        private D4i frmD4i;
        private DAL frmDAL;
        private DMX frmDMX;

        #endregion

        CheckSum.CRC CrcCheck = new CheckSum.CRC();
        NFC_FUNC.NFC AirSet = new NFC_FUNC.NFC();

        /// <summary>
        /// Stays true while InitSelDev is looping on the open call, so SendMessage can tell that an
        /// opener thread is already running and does not start a second one.
        /// </summary>
        bool m_bInit;
        /// <summary>
        /// A value of -1 means no device is open. InitSelDev replaces it with a real handle, and
        /// SendMessage puts it back to -1 when the device no longer answers, which lets the next
        /// send start reconnecting.
        /// </summary>
        IntPtr m_hHID = new IntPtr(-1);
        byte[] temp = new byte[32];
        /// <summary>
        /// Each *_In_Process byte is set to 1 by a click handler when that operation starts, and a
        /// nonzero value means it is running. The matching bInform_*_Stop flag asks the running
        /// timer sequence to end.
        /// </summary>
        byte bStatus_Connect_In_Process;
        byte bStatus_USB_Read_In_Process;
        byte bStatus_USB_Write_In_Process;
        byte bStatus_NFC_Read_In_Process;
        Boolean bInform_NFC_Read_Stop;
        byte bStatus_NFC_Write_In_Process;
        Boolean bInform_NFC_Write_Stop;
        byte write_ok_times;
        Boolean Iset_out_of_range = false;
        Boolean write_operation = false;
        /// <summary>
        /// Set only by bt_Read_Click in cable mode: true when the Read button raised the click,
        /// false when code calls the handler with a null sender, which also clears verify_fail.
        /// </summary>
        Boolean read_by_btn = false;
        Boolean verify_fail = false;
        byte read_retry_times = 3;
        byte usb_read_res;
        byte usb_set_res;
        /// <summary>
        /// Holds the raw text of the "mode" element from Config.xml. It stays null when the file or
        /// the element is missing.
        /// </summary>
        string str_cfg_mode;

        /// <summary>
        /// Status texts in English. The ones used in this class are written to label_STATUS.
        /// </summary>
        string str_Connect = "Connecting NFC programmer, please wait ...";
        string str_Connect_cbl = "Connecting Cable programmer, please wait ...";
        string str_Search = "Searching LED driver ......";
        string str_WriteInProgreess = "LED driver is found, please wait, do not remove programmer";
        string str_Wait = "NFC programmer is ready for operation now";
        string str_Err1 = "Error, software is closing ...";
        string str_Err2 = "Error, driver data file is lost";
        string str_Err3 = "Error, No Programmer detected";
        string str_Err4 = "Error, No LED driver detected";
        string str_Err5 = "Error, communcation fails, please try to read/set LED driver again";
        string str_IsetOutRange = "Set current value is out of range, please re-input";
        string str_Hours = "Hours";
        string str_Prg_Rev = "Cable Programmer Version ";
        string str_Reading = "Reading LED driver parameters ...";
        string str_Sync = "Sync Profile Data to LED driver ...";
        string str_Sync_End = "Sync Profile OK";
        string str_Read_End_OK = "Read LED driver parameters OK";
        string str_Writing = "Seting LED driver parameters ...";
        string str_Write_End_OK = "Parameters set up and verify OK";
        string str_Write_Fail = "Parameters set up FAIL";
        string str_Write_Abort = "No need to update again";
        string str_Write_OK_Times = " driver(s) are set ok";
        string str_Wait_Reset = "Wait for CPU reset";
        string str_NTC_read_ok = "NTC parameters read OK";
        string str_NTC_read_fail = "NTC parameters read FAIL, this driver may NOT support NTC Func.";
        string str_NTC_set_ok = "NTC parameters set OK";
        string str_NTC_set_fail = "NTC parameters set FAIL, this driver may NOT support NTC Func.";

        /// <summary>
        /// True selects the NFC path and false the cable path, and FormClosing saves it as "nfc" or
        /// "cable". Inside NFC mode, airset_v2_selected chooses between the v2 timers and the older
        /// ones. Sync starts only when both are true.
        /// </summary>
        bool airset_mode_selected = true;
        bool airset_v2_selected = true;


        const ushort usb_set_read_dly_ms = 100;     // add some delay after USB write command, because MCU required.
        const ushort nfc_v2_set_read_dly_ms = 200;     // add some delay after NFC v2 serial command, because MCU required.
        /// <summary>
        /// These hold six timer steps and fourteen CLO steps, the same counts the profile files use
        /// for their timer and clo groups.
        /// </summary>
        ushort[] TsDimLev = new ushort[6];
        double[] TsDimTim = new double[6];
        decimal[] CLO_DimLev = new decimal[14];
        ushort[] CLO_DimTim =new ushort[14];

        ushort TsSlewRate;
        byte TmrLoop;

        /// <summary>
        /// Filled from the OfflineCfg dialog just before the offline save timer is started.
        /// </summary>
        string profile_name;
        Boolean nfc_v2_read_fail = false;

        byte wr_block_str;
        byte wr_block_end;

        /// <summary>
        /// Builds only the designer controls. All runtime setup waits for FrmMain_Load.
        /// </summary>
        public FrmMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs in this order: start AirSet, build and dock the pages, start the HID opener thread,
        /// read Config.xml, then apply the mode.
        /// </summary>
        private void FrmMain_Load(object sender, EventArgs e)
        {
            try
            {
                // If this init fails the program closes, as str_Err1 says: no sub-form is created
                // and the HID opener thread never starts.
                AirSet.Init();
            }
            catch
            {
                label_STATUS.Text = str_Err1;
                Close();
                return;
            }

            // TopLevel must be false before a Form can be added to panel_home as a child control.
            // WinForms rejects adding a top-level form to a control's Controls collection.
            frmHome = new FormHome();
            frmHome.TopLevel = false;
            frmTmr = new FormTmrDim();
            frmTmr.TopLevel = false;
            frmCLO = new FormCLO();
            frmCLO.TopLevel = false;
            frmOTP = new FormOTP();
            frmOTP.TopLevel = false;
            frmD4i = new D4i();
            frmD4i.TopLevel = false;
            frmDAL = new DAL();
            frmDAL.TopLevel = false;
            frmDMX = new DMX();
            frmDMX.TopLevel = false;
            panel_home.Controls.Clear();
            panel_home.Controls.Add(frmHome);
            panel_home.Controls.Add(frmTmr);
            panel_home.Controls.Add(frmCLO);
            panel_home.Controls.Add(frmOTP);
            panel_home.Controls.Add(frmD4i);
            panel_home.Controls.Add(frmDAL);
            panel_home.Controls.Add(frmDMX);

            // Casting every control to Form works only because panel_home holds nothing but the
            // seven pages after the Clear above.
            foreach (Form f in panel_home.Controls)
            {
                f.FormBorderStyle = FormBorderStyle.None; //設定窗體無邊框
                f.Dock = DockStyle.Fill;  //設定子窗體在父窗體中填充顯示
            }
            // The six feature pages are moved from Fill to Bottom docking, so only frmHome fills
            // the panel. Only frmHome is shown here. The others stay hidden until
            // bt_Sub_Func_Click makes one visible.
            frmCLO.Dock = DockStyle.Bottom;
            frmTmr.Dock = DockStyle.Bottom;
            frmOTP.Dock = DockStyle.Bottom;
            frmD4i.Dock = DockStyle.Bottom;
            frmDAL.Dock = DockStyle.Bottom;
            frmDMX.Dock = DockStyle.Bottom;
            frmHome.Show();


            // Fills g with the HID GUID from the DLL. InitSelDev then runs on a background thread
            // so the window stays responsive while it polls for the device, and IsBackground keeps
            // that thread from holding the process open after the window closes.
            Guid g = Guid.NewGuid();
            CH9326DLL.CH9326GetHidGuid(ref g);
            Thread new_thread = new Thread(InitSelDev);
            new_thread.IsBackground = true;
            new_thread.Start();

            XmlDocument xmlDoc = new XmlDocument();
            // With no resolver, loading Config.xml fetches no external resources such as DTDs.
            xmlDoc.XmlResolver = null;

            try
            {
                // Load errors are ignored, so a missing or broken file leaves an empty document.
                // The finally block still runs, and on an empty document indexing [0] of an empty
                // node list gives null, which the null checks skip.
                xmlDoc.Load(AppDomain.CurrentDomain.BaseDirectory + "Config.xml");
            }
            catch
            {
            }
            finally
            {
                XmlNode node = xmlDoc.GetElementsByTagName("lang")[0];  // 语言
                if (node !=null)
                {
                    // Any stored language other than "ENG" runs the language button's own handler
                    // once. FormClosing writes "CHS" or "ENG", so the setting round-trips.
                    if (node.InnerXml != "ENG")
                        language_switch(null, null);
                }
                node = xmlDoc.GetElementsByTagName("mode")[0];
                if (node != null)
                {
                    str_cfg_mode = node.InnerXml;
                }
            }

            // Clears the designer's placeholder text.
            label_STATUS.Text = "";

            // Runs last, after str_cfg_mode has been read, and calls the mode button's handler
            // with a null sender.
            bt_Set_Mode_Changed(null, null);
        }

        /// <summary>
        /// Shuts down in order: NFC field off, AirSet exit, stop and close the HID device, then
        /// write Config.xml. The two AirSet calls each have their own try, so one failing does not
        /// skip the other. This also covers the case where FrmMain_Load closed the form after a
        /// failed Init.
        /// </summary>
        private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                AirSet.FieldOff();
            }
            catch
            {
            }

            try
            {
                AirSet.Exit();
            }
            catch
            {

            }

            // These calls take m_hHID as it stands, including -1 when no device was ever opened.
            CH9326DLL.CH9326StopThread(m_hHID);
            CH9326DLL.CH9326CloseDevice(m_hHID);

            // save mode, language.
            XmlDocument xml_Doc = new XmlDocument();
            // 创建根结点及属性
            XmlElement content_root = xml_Doc.CreateElement("config");
            // The file is rebuilt from scratch each time as config/cfg/lang and mode, which
            // replaces any other content Config.xml had.
            xml_Doc.AppendChild(content_root);
            // 写标签
            XmlElement cfg = xml_Doc.CreateElement("cfg");
            content_root.AppendChild(cfg);
            // 创建子结点及赋值
            XmlElement lang_node = xml_Doc.CreateElement("lang");
            XmlElement mode_node = xml_Doc.CreateElement("mode");

            cfg.AppendChild(lang_node);
            cfg.AppendChild(mode_node);

            // "CHS" is saved when the button reads "EN", otherwise "ENG". FrmMain_Load toggles the
            // language only for values other than "ENG", so the choice comes back on the next
            // start.
            if (bt_Lang_Swt.Text == "EN")
                lang_node.InnerText = "CHS";
            else
                lang_node.InnerText = "ENG";

            if (airset_mode_selected == true)
            {
                mode_node.InnerText = "nfc";
            }
            else
            {
                mode_node.InnerText = "cable";
            }

            try
            {
                // A failed save is ignored and closing goes on.
                xml_Doc.Save(AppDomain.CurrentDomain.BaseDirectory + "Config.xml");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs on a background thread. It repeats the open call for VID 0x1A86 and PID 0xE010
        /// until a handle other than -1 comes back, then clears m_bInit. It sets 3000 ms read and
        /// write timeouts and sets up the DLL's thread-mode reading, which ReceiveMessage uses
        /// through CH9326ReadThreadData.
        /// </summary>
        public void InitSelDev()
        {
            UInt16 usReadPacketLength = 0;
            UInt16 usWritePacketLength = 0;

            m_bInit = true;

            while (m_hHID == new IntPtr(-1))
            {
                // 打开设备
                m_hHID = CH9326DLL.CH9326OpenDevice(0x1A86, 0xE010);
            }

            m_bInit = false;

            if (m_hHID != new IntPtr(-1))
            {
                CH9326DLL.CH9326GetBufferLen(m_hHID, ref usReadPacketLength, ref usWritePacketLength);           // 获取设备的一次最大读写数据包

                CH9326DLL.CH9326SetTimeOut(m_hHID, 3000, 3000);

                CH9326DLL.CH9326InitThreadData(m_hHID);                     // 线程模式读取数据时初始化数据
            }
        }

        // 发送数据
        public uint SendMessage(byte[] SendBuffer, uint SentLen)
        {
            // Returns 0 when no device is usable and 1 once CH9326WriteData has been called; the
            // DLL's own return value is not looked at. For example, a first call with no device
            // returns 0 and starts InitSelDev. A second call while that thread is still polling
            // also returns 0, but because m_bInit is true no new thread starts.
            IntPtr hWriteEvent;

            // 检查设备
            if (m_hHID == new IntPtr(-1))
            {
                label_STATUS.Text = str_Err3;
                if (!m_bInit)
                {
                    Thread new_thread = new Thread(InitSelDev);
                    new_thread.IsBackground = true;
                    new_thread.Start();
                }
                return 0;
            }

            // 检查设备是否已经拔出
            UInt16 uiPID = new UInt16();
            UInt16 uiReadPacketLength = new UInt16();
            UInt16 uiWritePacketLength = new UInt16();

            // A zero result is taken as the device having been unplugged. The handle is closed and
            // reset to -1, so the next call takes the reconnect branch above.
            if (CH9326DLL.CH9326GetAttributes(m_hHID, ref uiPID, ref uiReadPacketLength, ref uiWritePacketLength) == 0)
            {
                label_STATUS.Text = str_Err3;
                CH9326DLL.CH9326CloseDevice(m_hHID);
                m_hHID = new IntPtr(-1);
                return 0;
            }

            // A manual-reset event, created already signaled, is passed to the write and closed
            // straight after the call returns.
            hWriteEvent = winapi.CreateEvent(IntPtr.Zero, true, true, "");

            CH9326DLL.CH9326WriteData(m_hHID, SendBuffer, SentLen, hWriteEvent);

            winapi.CloseHandle(hWriteEvent);

            return 1;
        }

        // 接收数据
        public byte ReceiveMessage(byte[] ReadBuffer, ref uint pReadLen)
        {
            // With no device this returns 0 and leaves pReadLen unchanged.
            if (m_hHID == new IntPtr(-1))
            {
                return 0;
            }
            // Passes the whole buffer length in as the capacity. The DLL then sets pReadLen to the
            // count actually read, and its result is cut down to a byte.
            pReadLen = Convert.ToUInt32(ReadBuffer.Length);

            return (byte)CH9326DLL.CH9326ReadThreadData(m_hHID, ReadBuffer, ref pReadLen);
        }

        /// <summary>
        /// Turns seven toolbar buttons on or off and sets their text back to black, which clears
        /// the red shown by a running operation. tBtn_Stop is never changed here, so it stays
        /// usable. Callers that pass false then re-enable one button so it can act as that
        /// operation's stop toggle.
        /// </summary>
        private void Change_EnableSTA_Button(bool En)
        {
            tBtn_nfc.Enabled = En;
            tBtn_wire.Enabled = En;
            tBtn_Save.Enabled = En;
            tBtn_Load.Enabled = En;
            tBtn_Write.Enabled = En;
            tBtn_Read.Enabled = En;
            tBn_OffLine_Save.Enabled = En;

            tBtn_nfc.ForeColor = Color.Black;
            tBtn_wire.ForeColor = Color.Black;
            tBtn_Save.ForeColor = Color.Black;
            tBtn_Load.ForeColor = Color.Black;
            tBtn_Write.ForeColor = Color.Black;
            tBtn_Read.ForeColor = Color.Black;
            tBn_OffLine_Save.ForeColor = Color.Black;
        }

        /// <summary>
        /// Sync requires a current above 0 from frmHome, and an exception while reading it counts
        /// as 0. All of the logic sits in finally, so it runs after the catch has set 0.
        /// </summary>
        private void tBn_OffLine_Save_Click(object sender, EventArgs e)
        {
            ushort Iset=0;

            try
            {
                Iset = frmHome.GetIoutSet();
            }
            catch
            {
                Iset = 0;
            }
            finally
            {
                if (Iset > 0)
                {
                    set_ok_flag(false);

                    // get profile file name
                    OfflineCfg new_form = new OfflineCfg();
                    new_form.StartPosition = FormStartPosition.CenterParent ;
                    // Cancel leaves everything as it was. On OK, profile_name is stored, but the
                    // timer starts only in NFC v2 mode; otherwise nothing else happens.
                    if (new_form.ShowDialog() == DialogResult.OK)
                    {
                        profile_name = new_form.GetProfileName();

                        if ((airset_mode_selected == true )&&
                            (airset_v2_selected == true))
                        {
                            bStatus_NFC_Write_In_Process = 1;
                            bInform_NFC_Write_Stop = false;
                            // Starts the offline save sequence at 50 ms, disables the toolbar, and
                            // leaves only Sync enabled.
                            tmr_nfc_v2_offline_save.Interval = 50;
                            tmr_nfc_v2_offline_save.Start();

                            Change_EnableSTA_Button(false);
                            tBn_OffLine_Save.Enabled = true;
                        }
                    }
                }
                else
                {
                    label_STATUS.Text = str_IsetOutRange;
                }

            }
 
        }

        /// <summary>
        /// In NFC mode this is a toggle. A second click while a read runs only raises
        /// bInform_NFC_Read_Stop and sets both read timers to 50 ms so the stop is picked up soon.
        /// In cable mode every click starts the USB read timer, with no toggle.
        /// </summary>
        private void bt_Read_Click(object sender, EventArgs e)
        {
            if (airset_mode_selected == true)
            {
                if (bStatus_NFC_Read_In_Process > 0)
                {
                    bInform_NFC_Read_Stop = true;

                    tmr_nfc_v2_read.Interval  =50;
                    tmr_nfc_Read.Interval = 50;
                }
                else
                {
                    bInform_NFC_Read_Stop = false;
                    bStatus_NFC_Read_In_Process = 1;

                    if (airset_v2_selected == true)
                        {
                            tmr_nfc_v2_read.Interval  =50;
                            tmr_nfc_v2_read.Start();
                        }
                    else
                    {
                        tmr_nfc_Read.Interval = 50;
                        tmr_nfc_Read.Start();
                    }
                    // Every other toolbar button is disabled, and Read stays enabled, shown in
                    // red, as the way to stop.
                    Change_EnableSTA_Button(false);
                    tBtn_Read.ForeColor = Color.Red;
                    tBtn_Read.Enabled = true;
                }
            }
            else
            {
                bStatus_USB_Read_In_Process = 1;
                tmr_usb_Read.Interval = 50;
                tmr_usb_Read.Start();

                Change_EnableSTA_Button(false);
                set_ok_flag(false);
                // A null sender marks a call made from code rather than from the button.
                if (sender == null)
                {
                    read_by_btn = false;
                    verify_fail = false;
                }
                else
                {
                    read_by_btn = true;
                }
            }
        }

        /// <summary>
        /// Same current check as Sync, and set_ok_flag(false) runs even when the click only asks a
        /// running NFC write to stop. NFC mode toggles like Read, choosing the v2 or older timer.
        /// Cable mode starts the USB write timer and leaves no button to cancel it.
        /// </summary>
        private void bt_Write_Click(object sender, EventArgs e)
        {
            ushort  Iset = 0;

            try
            {
                Iset = frmHome.GetIoutSet();
            }
            catch
            {
                Iset = 0;
            }
            finally
            {
                if (Iset > 0)
                {
                    set_ok_flag(false);
                    if (airset_mode_selected == true)
                    {
                        if (bStatus_NFC_Write_In_Process > 0)
                        {
                            bInform_NFC_Write_Stop = true;

                            tmr_nfc_v2_write.Interval = 50;
                            tmr_nfc_Write.Interval = 50;
                        }
                        else
                        {
                            bStatus_NFC_Write_In_Process = 1;
                            bInform_NFC_Write_Stop = false;

                            if (airset_v2_selected == true)
                            {
                                tmr_nfc_v2_write.Interval = 50;
                                tmr_nfc_v2_write.Start();
                            }
                            else
                            {
                                tmr_nfc_Write.Interval = 50;
                                tmr_nfc_Write.Start();
                            }

                            Change_EnableSTA_Button(false);
                            tBtn_Write.ForeColor = Color.Red;
                            tBtn_Write.Enabled = true;
                        }
                    }
                    else
                    {
                        bStatus_USB_Write_In_Process = 1;
                        tmr_usb_Write.Interval = 50;
                        tmr_usb_Write.Start();

                        Change_EnableSTA_Button(false);
                    }
                }
                else
                {
                    label_STATUS.Text = str_IsetOutRange;
                }

            }
 
        }

        /// <summary>
        /// Acts only in NFC mode, so cable operations ignore Stop. The older timers are set to 50
        /// ms and the v2 timers to 200 ms. Sync also sets bStatus_NFC_Write_In_Process, so Stop
        /// raises bInform_NFC_Write_Stop for it too, though only the write timers' intervals
        /// change.
        /// </summary>
        private void bt_Stop_Click(object sender, EventArgs e)
        {
            if (airset_mode_selected == true)
            {
                if (bStatus_NFC_Write_In_Process > 0)
                {
                    bInform_NFC_Write_Stop = true;
                    tmr_nfc_Write.Interval = 50;
                    tmr_nfc_v2_write.Interval = 200;
                }

                if (bStatus_NFC_Read_In_Process > 0)
                {
                    bInform_NFC_Read_Stop = true;
                    tmr_nfc_Read.Interval = 50;
                    tmr_nfc_v2_read.Interval = 200;
                }
            }
        }

        /// <summary>
        /// The six page buttons share this handler and are told apart by their Name strings, so
        /// renaming one in the designer stops its match with no error. Clicking the button of the
        /// page already showing hides that page. Any other click hides the other five pages, resets
        /// all six button colors, turns the clicked one gray and shows its page. For example, with
        /// OTP showing, a CLO click hides OTP and shows CLO, and a second CLO click leaves no
        /// feature page showing.
        /// </summary>
        private void bt_Sub_Func_Click(object sender, EventArgs e)
        {
            ToolStripButton tb = (ToolStripButton)sender;
            if (tb.Name =="tBtn_TMR")
            {
                if (frmTmr.Visible)
                {
                    tb.BackColor = this.BackColor;
                    frmTmr.Visible = false;
                }
                else
                {
                    frmCLO.Visible = false;
                    frmOTP.Visible = false;
                    frmD4i.Visible = false;
                    frmDAL.Visible = false;
                    frmDMX.Visible = false;
                    tBtn_TMR.BackColor = this.BackColor;
                    tBtn_OTP.BackColor = this.BackColor;
                    tBtn_CLO.BackColor = this.BackColor;
                    tBtn_D4i.BackColor = this.BackColor;
                    tBtn_DAL.BackColor = this.BackColor;
                    tBtn_DMX.BackColor = this.BackColor;
                    tb.BackColor = Color.Gray;
                    frmTmr.Visible = true;
                }
            }

            if (tb.Name == "tBtn_CLO")
            {
                if (frmCLO.Visible)
                {
                    tb.BackColor = this.BackColor;
                    frmCLO.Visible = false;
                }
                else
                {
                    frmTmr.Visible = false;
                    frmOTP.Visible = false;
                    frmD4i.Visible = false;
                    frmDAL.Visible = false;
                    frmDMX.Visible = false;
                    tBtn_TMR.BackColor = this.BackColor;
                    tBtn_OTP.BackColor = this.BackColor;
                    tBtn_CLO.BackColor = this.BackColor;
                    tBtn_D4i.BackColor = this.BackColor;
                    tBtn_DAL.BackColor = this.BackColor;
                    tBtn_DMX.BackColor = this.BackColor;
                    tb.BackColor = Color.Gray;
                    frmCLO.Visible = true;
                }
            }
            if (tb.Name == "tBtn_OTP")
            {
                if (frmOTP.Visible)
                {
                    tb.BackColor = this.BackColor;
                    frmOTP.Visible = false;
                }
                else
                {
                    frmTmr.Visible = false;
                    frmCLO.Visible = false;
                    frmD4i.Visible = false;
                    frmDAL.Visible = false;
                    frmDMX.Visible = false;
                    tBtn_TMR.BackColor = this.BackColor;
                    tBtn_OTP.BackColor = this.BackColor;
                    tBtn_CLO.BackColor = this.BackColor;
                    tBtn_D4i.BackColor = this.BackColor;
                    tBtn_DAL.BackColor = this.BackColor;
                    tBtn_DMX.BackColor = this.BackColor;
                    tb.BackColor = Color.Gray;
                    frmOTP.Visible = true;
                }
            }

            if (tb.Name == "tBtn_D4i")
            {
                if (frmD4i.Visible)
                {
                    tb.BackColor = this.BackColor;
                    frmD4i.Visible = false;
                }
                else
                {
                    frmTmr.Visible = false;
                    frmCLO.Visible = false;
                    frmOTP.Visible = false;
                    frmDAL.Visible = false;
                    frmDMX.Visible = false;
                    tBtn_TMR.BackColor = this.BackColor;
                    tBtn_OTP.BackColor = this.BackColor;
                    tBtn_CLO.BackColor = this.BackColor;
                    tBtn_D4i.BackColor = this.BackColor;
                    tBtn_DAL.BackColor = this.BackColor;
                    tBtn_DMX.BackColor = this.BackColor;
                    tb.BackColor = Color.Gray;
                    frmD4i.Visible = true;
                }
            }

            if (tb.Name == "tBtn_DAL")
            {
                if (frmDAL.Visible)
                {
                    tb.BackColor = this.BackColor;
                    frmDAL.Visible = false;
                }
                else
                {
                    frmTmr.Visible = false;
                    frmCLO.Visible = false;
                    frmOTP.Visible = false;
                    frmD4i.Visible = false;
                    frmDMX.Visible = false;
                    tBtn_TMR.BackColor = this.BackColor;
                    tBtn_OTP.BackColor = this.BackColor;
                    tBtn_CLO.BackColor = this.BackColor;
                    tBtn_D4i.BackColor = this.BackColor;
                    tBtn_DAL.BackColor = this.BackColor;
                    tBtn_DMX.BackColor = this.BackColor;
                    tb.BackColor = Color.Gray;
                    frmDAL.Visible = true;
                }
            }

            if (tb.Name == "tBtn_DMX")
            {
                if (frmDMX.Visible)
                {
                    tb.BackColor = this.BackColor;
                    frmDMX.Visible = false;
                }
                else
                {
                    frmTmr.Visible = false;
                    frmCLO.Visible = false;
                    frmOTP.Visible = false;
                    frmD4i.Visible = false;
                    frmDAL.Visible = false;
                    tBtn_TMR.BackColor = this.BackColor;
                    tBtn_OTP.BackColor = this.BackColor;
                    tBtn_CLO.BackColor = this.BackColor;
                    tBtn_D4i.BackColor = this.BackColor;
                    tBtn_DAL.BackColor = this.BackColor;
                    tBtn_DMX.BackColor = this.BackColor;
                    tb.BackColor = Color.Gray;
                    frmDMX.Visible = true;
                }
            }
        }

        /// <summary>
        /// Load: puts every value of a profile file saved by bt_Export_Click back on its page
        /// through the page's own Set members, so that a following Write programs it. Cancel
        /// changes nothing; a file that cannot be read shows str_Err2.
        /// </summary>
        private void bt_Import_Click(object sender, EventArgs e)
        {
            if (openFileDialog.ShowDialog() != DialogResult.OK)
                return;

            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;

            try
            {
                xmlDoc.Load(openFileDialog.FileName);
                XmlElement root = xmlDoc.DocumentElement;
                // A missing element makes SelectSingleNode return null, and the InnerText access
                // then throws. Like any parse error, this ends in the catch with str_Err2. Values
                // are applied as they are read, so an error partway through leaves the pages
                // already set keeping their new values.
                string Val(string path) { return root.SelectSingleNode(path).InnerText; }
                byte B(string path) { return byte.Parse(Val(path)); }
                ushort W(string path) { return ushort.Parse(Val(path)); }
                // Doubles are parsed with the invariant culture to match the export, which writes
                // numbers that way, so a '.' decimal point reads back correctly on any system
                // locale.
                double D(string path) { return double.Parse(Val(path), CultureInfo.InvariantCulture); }

                ushort[] lev = new ushort[6];
                double[] tim = new double[6];
                for (int i = 0; i < 6; i++)
                {
                    lev[i] = W("timer/Lev" + i);
                    tim[i] = D("timer/Tim" + i);
                }
                byte tmr_mode = B("timer/Mode");
                // The mode goes to SetModeNFC first and is also passed to SetConfig with the six
                // levels, the six times and the slew value.
                frmTmr.SetModeNFC(tmr_mode);
                frmTmr.SetConfig(tmr_mode, lev, tim, W("timer/Slew"));
                frmTmr.SetMidNight(B("timer/MidNight"));
                // The stored byte is halved as a decimal, so a file value of 5 gives SetPwrOnTime
                // 2.5.
                frmTmr.SetPwrOnTime(B("timer/PwrOnTime") / 2m);

                decimal[] clo_lev = new decimal[14];
                ushort[] clo_tim = new ushort[14];
                for (int i = 0; i < 14; i++)
                {
                    // CLO levels are parsed as invariant decimals, in the format the export writes
                    // them.
                    clo_lev[i] = decimal.Parse(Val("clo/Lev" + i), CultureInfo.InvariantCulture);
                    clo_tim[i] = W("clo/Tim" + i);
                }
                frmCLO.SetConfig(clo_lev, clo_tim);

                frmOTP.Reset_Config(W("otp/THigh"), W("otp/TLow"), B("otp/Dim"));

                frmHome.ResetIoutSet(W("home/IoutSet"));
                byte dim_mode = B("home/DimMode");
                // A stored DimMode of 11 is replaced by the timer mode read above; for example,
                // DimMode 11 with timer Mode 3 passes 3. Any other DimMode passes through
                // unchanged.
                frmHome.SetDimModeNFC(dim_mode == 11 ? tmr_mode : dim_mode);
                frmHome.SetDimOff_L(D("home/DimOff_L"));
                frmHome.SetDimOff_H(D("home/DimOff_H"));
                // bool.Parse accepts the "True" and "False" text that the export writes for
                // Boolean values.
                frmHome.SetCLOEna(bool.Parse(Val("home/CLOEna")));
                frmHome.SetLampOTPEna(bool.Parse(Val("home/LampOTPEna")));

                frmDAL.Set_ShortAddr(B("dali/ShortAddr"));
                frmDAL.Set_DimmCurve(B("dali/DimmCurve"));
                frmDAL.Set_PowerOnLevel(B("dali/PowerOnLevel"));
                frmDAL.Set_SystemFailureLevel(B("dali/SystemFailureLevel"));
                frmDAL.Set_MinimumLevel(B("dali/MinimumLevel"));
                frmDAL.Set_MaximumLevel(B("dali/MaximumLevel"));
                frmDAL.Set_FadeRate(B("dali/FadeRate"));
                frmDAL.Set_FadeTime(B("dali/FadeTime"));
                frmDAL.Set_EOF(B("dali/EOF"));

                // GTIN and ID_Number are read as ulong and LightOutput as uint. Color and
                // ID_String are passed on as raw text.
                frmD4i.Show_GTIN(ulong.Parse(Val("d4i/GTIN")));
                frmD4i.Show_ID_Number(ulong.Parse(Val("d4i/ID_Number")));
                frmD4i.Show_Rated_Life(B("d4i/Rated_Life"));
                frmD4i.Show_Rated_Temp(B("d4i/Rated_Temp"));
                frmD4i.Show_Man_YY(B("d4i/Man_YY"));
                frmD4i.Show_Man_WW(B("d4i/Man_WW"));
                frmD4i.Show_InputPwr(W("d4i/InputPwr"));
                frmD4i.Show_InputPwrMin(W("d4i/InputPwrMin"));
                frmD4i.Show_AcVoltMin(W("d4i/AcVoltMin"));
                frmD4i.Show_AcVoltMax(W("d4i/AcVoltMax"));
                frmD4i.Show_LightOutput(uint.Parse(Val("d4i/LightOutput")));
                frmD4i.Show_CRI(B("d4i/CRI"));
                frmD4i.Show_CCT(W("d4i/CCT"));
                frmD4i.Show_DisTyp(B("d4i/DisTyp"));
                frmD4i.Show_Color(Val("d4i/Color"));
                frmD4i.Show_Rated_Starts(W("d4i/Rated_Starts"));
                frmD4i.Show_BPS_Sta(B("d4i/BPS_Sta"));
                frmD4i.Show_ID_String(Val("d4i/ID_String"));

                frmDMX.Set_ShortAddr(W("dmx/ShortAddr"));
            }
            catch
            {
                label_STATUS.Text = str_Err2;
            }
        }

        /// <summary>
        /// Save: writes every setting the pages hold, taken through their own Get members, to a
        /// profile file, one element per value as Config.xml is kept. Cancel changes nothing.
        /// </summary>
        private void bt_Export_Click(object sender, EventArgs e)
        {
            // Cancel stops before anything is built.
            if (saveFileDialog.ShowDialog() != DialogResult.OK)
                return;

            XmlDocument xml_Doc = new XmlDocument();
            XmlElement content_root = xml_Doc.CreateElement("profile");
            xml_Doc.AppendChild(content_root);
            XmlElement group = null;
            // Add appends to whichever group Group created last, so Group must come first in each
            // section; group starts out null. Each element name must equal the path
            // bt_Import_Click reads back.
            void Group(string name) { group = xml_Doc.CreateElement(name); content_root.AppendChild(group); }
            void Add(string name, object value)
            {
                XmlElement node = xml_Doc.CreateElement(name);
                // The invariant culture keeps decimal points as '.' and writes Booleans as
                // "True"/"False", which is what the import's parsers expect.
                node.InnerText = Convert.ToString(value, CultureInfo.InvariantCulture);
                group.AppendChild(node);
            }

            Group("home");
            Add("IoutSet", frmHome.GetIoutSet());
            Add("DimMode", frmHome.GetDimModeNFC());
            Add("DimOff_L", frmHome.GetDimOff_L());
            Add("DimOff_H", frmHome.GetDimOff_H());
            Add("CLOEna", frmHome.GetCLOEna());
            Add("LampOTPEna", frmHome.GetLampOTPEna());

            Group("timer");
            ushort[] lev = new ushort[6];
            double[] tim = new double[6];
            ushort slew = 0;
            byte tmr_mode = frmTmr.GetModeNFC();
            // The mode is read first and passed in so GetConfig fills the six levels, six times
            // and slew for that mode. Import reads exactly six of each.
            frmTmr.GetConfig(tmr_mode, ref lev, ref tim, ref slew);
            Add("Mode", tmr_mode);
            for (int i = 0; i < 6; i++)
            {
                Add("Lev" + i, lev[i]);
                Add("Tim" + i, tim[i]);
            }
            Add("Slew", slew);
            Add("MidNight", frmTmr.GetMidNight());
            Add("PwrOnTime", frmTmr.GetPwrOnTime());

            Group("clo");
            decimal[] clo_lev = new decimal[14];
            ushort[] clo_tim = new ushort[14];
            // Fourteen level and time pairs, the count the import loop reads back.
            frmCLO.GetConfig(ref clo_lev, ref clo_tim);
            for (int i = 0; i < 14; i++)
            {
                Add("Lev" + i, clo_lev[i]);
                Add("Tim" + i, clo_tim[i]);
            }

            Group("otp");
            ushort t_high = 0, t_low = 0;
            byte dim = 0;
            // Written in the same order, THigh, TLow and Dim, that the import passes to
            // Reset_Config.
            frmOTP.GetConfig(ref t_high, ref t_low, ref dim);
            Add("THigh", t_high);
            Add("TLow", t_low);
            Add("Dim", dim);

            Group("dali");
            Add("ShortAddr", frmDAL.Get_ShortAddr());
            Add("DimmCurve", frmDAL.Get_DimmCurve());
            Add("PowerOnLevel", frmDAL.Get_PowerOnLevel());
            Add("SystemFailureLevel", frmDAL.Get_SystemFailureLevel());
            Add("MinimumLevel", frmDAL.Get_MinimumLevel());
            Add("MaximumLevel", frmDAL.Get_MaximumLevel());
            Add("FadeRate", frmDAL.Get_FadeRate());
            Add("FadeTime", frmDAL.Get_FadeTime());
            Add("EOF", frmDAL.Get_EOF());

            Group("d4i");
            Add("GTIN", frmD4i.Get_GTIN());
            Add("ID_Number", frmD4i.Get_ID_Number());
            Add("Rated_Life", frmD4i.Get_Rated_Life());
            Add("Rated_Temp", frmD4i.Get_Rated_Temp());
            Add("Man_YY", frmD4i.Get_Man_YY());
            Add("Man_WW", frmD4i.Get_Man_WW());
            Add("InputPwr", frmD4i.Get_InputPwr());
            Add("InputPwrMin", frmD4i.Get_InputPwrMin());
            Add("AcVoltMin", frmD4i.Get_AcVoltMin());
            Add("AcVoltMax", frmD4i.Get_AcVoltMax());
            Add("LightOutput", frmD4i.Get_LightOutput());
            Add("CRI", frmD4i.Get_CRI());
            Add("CCT", frmD4i.Get_CCT());
            Add("DisTyp", frmD4i.Get_DisTyp());
            Add("Color", frmD4i.Get_Color());
            Add("Rated_Starts", frmD4i.Get_Rated_Starts());
            Add("BPS_Sta", frmD4i.Get_BPS_Sta());
            Add("ID_String", frmD4i.Get_ID_String());

            Group("dmx");
            Add("ShortAddr", frmDMX.Get_ShortAddr());

            // Only the Save call is inside try. A failed write shows str_Err2, the same message a
            // failed load shows.
            try
            {
                xml_Doc.Save(saveFileDialog.FileName);
            }
            catch
            {
                label_STATUS.Text = str_Err2;
            }
        }
    }
}
