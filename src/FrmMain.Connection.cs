/*
 * Handles the choice between the Gen2 NFC, Gen1 NFC and cable programmers, switches the interface
 * language, and builds the serial frames sent to the Gen2 programmer. bt_Set_Mode_Changed stops
 * tmr_Connect, records the mode in airset_mode_selected and airset_v2_selected, opens the serial
 * port for Gen2, and restarts the timer. tmr_Connect_Tick runs a small state machine on
 * bStatus_Connect_In_Process: step 0 waits 10 ms, step 1 sends a version query, and step 2 reads
 * the reply. After each read the state drops back to 1, so the query repeats every second until a
 * valid reply stops the timer. Every nfc_v2 frame starts with ':' and ends with a one-byte
 * wrapping sum of all bytes after the ':'. Each sender clears pending input before writing, so the
 * next read sees only the new reply.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;

namespace WindowsFormsApplication_AirSet
{
    public partial class FrmMain : Form
    {

        private void bt_Help_Click(object sender, EventArgs e)
        {
            FormHelp frmHelp = new FormHelp();
            frmHelp.StartPosition = FormStartPosition.CenterParent;
            frmHelp.ShowDialog();
        }

        private void bt_Set_Mode_Changed(object sender, EventArgs e)
        {
 
            // The step is reset to 0 and the timer stopped before the modal dialog, so no tick can
            // probe with the old mode while the user chooses; the timer is restarted at the end of
            // this method.
            bStatus_Connect_In_Process = 0;
            tmr_Connect.Stop();

            FormHelp2 frmHelp2 = new FormHelp2();
            frmHelp2.StartPosition = FormStartPosition.CenterScreen;
            DialogResult choice = frmHelp2.ShowDialog();
            // Yes selects Gen2 and OK selects Gen1. Any other result, including closing the
            // dialog, falls through to cable mode.
            if (choice == DialogResult.Yes)
            {
                tBtn_nfc.Text = "NFC Gen2";

                PrgNfcV2cfg frm_setcom = new PrgNfcV2cfg();
                frm_setcom.StartPosition = FormStartPosition.CenterParent;
                frm_setcom.ShowDialog();

                airset_mode_selected = true;
                airset_v2_selected = true;


                // The port name comes from the configuration dialog. Open failures are swallowed
                // inside nfc_v2_InitComm, and the connect tick then reports the closed port with
                // str_Err3.
                nfc_v2_InitComm(frm_setcom.GetCOMM());
            }
            else if (choice == DialogResult.OK)
            {
                tBtn_nfc.Text = "NFC Gen1";
                airset_mode_selected = true;
                airset_v2_selected = false;
            }
            else
            {
                tBtn_nfc.Text = "Cable";
                airset_mode_selected = false;
                airset_v2_selected = false;
            }

            // All feature sub-forms are hidden and their toggle buttons reset to the form colour,
            // so nothing appears selected under the new mode.
            frmOTP.Visible = false;
            frmTmr.Visible = false;
            frmCLO.Visible = false;
            frmDAL.Visible = false;
            frmD4i.Visible = false;
            tBtn_TMR.BackColor = this.BackColor;
            tBtn_OTP.BackColor = this.BackColor;
            tBtn_CLO.BackColor = this.BackColor;
            tBtn_DAL.BackColor = this.BackColor;
            tBtn_D4i.BackColor = this.BackColor;

            // Setting the interval before Start makes the first tick come after 100 ms; that tick
            // only advances step 0 to 1.
            tmr_Connect.Interval = 100;
            tmr_Connect.Start();
        }

        private void language_switch(object sender, EventArgs e)
        {
            // The button shows the language the next click selects. "EN" switches the interface to
            // English and relabels the button "CHS"; any other text switches to Chinese and
            // relabels it "EN".
            if (bt_Lang_Swt.Text == "EN")
            {
                ((Button)sender).Text = "CHS";

                tBtn_Load.Text = "Load";
                tBtn_Save.Text = "Save";
                tBtn_Read.Text = "Read";
                tBtn_Write.Text = "Write";
                tBtn_Stop.Text = "Stop";
                tBn_OffLine_Save.Text = "Sync";
                tBtn_TMR.Text = "Time Dimming";
                tBtn_CLO.Text = "Constant Lumen";
                tBtn_OTP.Text = "Thermal Protection";
                lab_status.Text = "Status:";

                // These str_ fields are the status messages used elsewhere. Reassigning them
                // changes later messages but not text already on screen.
                str_Connect = "Connecting NFC programmer, please wait ...";
                str_Connect_cbl = "Connecting cable programmer, please wait ...";
                str_Search = "Searching LED driver ......";
                str_WriteInProgreess = "LED driver is found, please wait, do not remove programmer";
                str_Wait = "NFC programmer is ready for operation now";
                str_Err1 = "Internal RAM error，software is closing ...";
                str_Err2 = "Driver data file is lost";
                str_Err3 = "No programmer detected";
                str_Err4 = "No LED driver detected";
                str_Err5 = "Communcation fails, please try to read/set LED driver again";
                str_IsetOutRange = "Set current value is out of range, please re-input";
                str_Hours = "Hours";
                str_Prg_Rev = "Cable Programmer Version ";
                str_Reading = "Reading LED driver parameters ...";
                str_Read_End_OK = "Read LED driver parameters OK";
                str_Writing = "Seting LED driver parameters ...";
                str_Write_End_OK = "Set up over and verify OK";
                str_Write_Abort = "No need to update again";
                str_Write_OK_Times = " driver(s) are set ok";
                str_Wait_Reset = "Wait for CPU reset";
                str_NTC_read_ok = "NTC parameters read OK";
                str_NTC_read_fail = "NTC parameters read FAIL, this driver may NOT support this Func.";
                str_NTC_set_ok = "NTC parameters set OK";
                str_NTC_set_fail = "NTC parameters set FAIL, this driver may NOT support this Func.";

                // The child forms are told to relabel their own controls so the whole window
                // follows the switch.
                frmHome.SwtLangEng();
                frmTmr.SwtLangEng();
                frmOTP.SwtLangEng();
                frmCLO.SwtLangEng();

            }
            else
            {
                bt_Lang_Swt.Text = "EN";

                tBtn_Load.Text = "读取档案";
                tBtn_Save.Text = "保存档案";
                tBtn_Read.Text = "读取设置";
                tBtn_Write.Text = "写入设置";
                tBtn_Stop.Text = "停止";
                tBn_OffLine_Save.Text = "同步档案";
                tBtn_TMR.Text = "定时调光";
                tBtn_CLO.Text = "恒定流明";
                tBtn_OTP.Text = "过热保护";
                lab_status.Text = "状态:";

                str_Connect = "正在连接NFC编程器, 请等待 ...";
                str_Connect_cbl = "正在连接有线编程器, 请等待 ...";
                str_Search = "正在搜索LED驱动电源 ...";
                str_WriteInProgreess = "LED驱动电源已找到, 请勿移动NFC编程器";
                str_Wait = "NFC编程器已准备就绪";
                str_Err1 = "发生内部错误，软件即将关闭，请重启软件";
                str_Err2 = "驱动电源型号数据库文件丢失";
                str_Err3 = "没有发现<编程器>，请检查接线后再尝试";
                str_Err4 = "没有发现<驱动电源>";
                str_Err5 = "通信数据错误，请尝试再次执行<读/或写>操作";
                str_IsetOutRange = "设置的电流数据超限，请重新输入";
                str_Hours = "小时";
                str_Prg_Rev = "有线编程器版本 ";
                str_Reading = "正在读取LED驱动电源的设定参数 ...";
                str_Read_End_OK = "读取LED驱动电源参数成功";
                str_Writing = "正在更新LED驱动电源的设定参数 ...";
                str_Write_End_OK = "设置&校验成功";
                str_Write_Abort = "无需再次更新本驱动电源";
                str_Write_OK_Times = "驱动电源，已完成设置";
                str_Wait_Reset = "设定更新完毕，请等待重启生效";
                str_NTC_read_ok = "过热保护参数读取成功";
                str_NTC_read_fail = "过热保护参数读取失败，该驱动电源不支持该项功能";
                str_NTC_set_ok = "过热保护参数更新成功";
                str_NTC_set_fail = "过热保护参数更新失败，该驱动电源不支持该项功能";

                frmHome.SwtLangChs();
                frmTmr.SwtLangChs();
                frmOTP.SwtLangChs();
                frmCLO.SwtLangChs();
            }
        }

        /// <summary>
        /// Adds 10 to res and maps the sum r to 1024 * r / (r + 2000), truncated. For example, res
        /// 90 gives r = 100, and 102400 / 2100 = 48.76, so 48 is returned. Over the whole ushort
        /// range the result stays between 5 (res 0) and 993, below 1024.
        /// </summary>
        ushort set_OTP_res_val(ushort res)
        {
            int old = 10 + res;
            return (ushort)(1024.0 * old / (old + 2000));
        }

        /// <summary>
        /// Shows or hides every control named "Flag_OK" that sits directly on a FormHome hosted in
        /// panel_home. Nested controls are not searched, and every child of panel_home must be a
        /// Form because the loop casts each one.
        /// </summary>
        void set_ok_flag(bool b)
        {
            foreach (Form frm in panel_home.Controls)
            {
                if (frm is FormHome)
                {
                    foreach (Control ctl in frm.Controls)
                    {
                        if (ctl.Name == "Flag_OK")
                            ctl.Visible = b;
                    }
                }
            }

        }

        void update_write_Cycle(bool visible, string txt)
        {
            lab_TotalSetNum.Text = txt;
        }

        /// <summary>
        /// Reads a big-endian word from AirSet.g_aryAnswer at index and index + 1. For example,
        /// bytes 0x01, 0x2C give 300. Because index is a byte, only offsets up to 255 can be
        /// addressed.
        /// </summary>
        ushort ReadWordFromBuffer(byte index)
        {
            ushort ret;

            ret = AirSet.g_aryAnswer[index++];
            ret = (ushort)((ret << 8) + AirSet.g_aryAnswer[index]);

            return ret;
        }

        Byte ReadByteFromBuffer(byte index)
        {
            return AirSet.g_aryAnswer[index];
        }

        /// <summary>
        /// Reconfigures serialPort1 for 115200 baud, 8 data bits, no parity, one stop bit and no
        /// handshake, then opens it. Any exception is caught and ignored, leaving the port closed;
        /// tmr_Connect_Tick checks IsOpen and shows str_Err3 in that case.
        /// </summary>
        private void nfc_v2_InitComm(string comm)
        {
    

  
                try
                {
                    this.serialPort1.Close();
                    this.serialPort1.PortName = comm;
                    this.serialPort1.BaudRate = 115200;
                    this.serialPort1.Parity = Parity.None;
                    this.serialPort1.StopBits = StopBits.One;
                    this.serialPort1.DataBits = 8;
                    this.serialPort1.Handshake = Handshake.None;
                    this.serialPort1.WriteTimeout = 500;
                this.serialPort1.ReadTimeout = 1500;
                this.serialPort1.WriteBufferSize = 512;
                this.serialPort1.ReadBufferSize = 512;
                    this.serialPort1.NewLine = "\r";
                 
                    this.serialPort1.Open();
  
                }
                catch (UnauthorizedAccessException)
                {
                  
                }
                catch (Exception)
                {
             
                }
         

        }

        /// <summary>
        /// Sends a block-read request: ':' and '2', then 2, a length byte of 2 covering block_num
        /// and block_cnt, and a checksum. The 0xff is overwritten by the wrapping sum of indices 1
        /// to 5. For block 0 with count 4, the sum is 50 ('2') + 2 + 2 + 0 + 4 = 58.
        /// </summary>
        private void nfc_v2_read_blocks(byte block_num, byte block_cnt)
        {
            byte[] send_buf = new byte[] { (byte)':', (byte)'2', 2, 2, block_num, block_cnt, 0xff };

            send_buf[6] = send_buf[1];
            send_buf[6] += send_buf[2];
            send_buf[6] += send_buf[3];
            send_buf[6] += send_buf[4];
            send_buf[6] += send_buf[5];

            serialPort1.DiscardInBuffer();
            serialPort1.Write(send_buf, 0, 7);
        }

        /// <summary>
        /// Each block is 4 bytes, so block_cnt blocks take block_cnt * 4 data bytes copied from
        /// buf. The length byte counts that data plus block_num and block_cnt. With count 2: 8 data
        /// bytes, length 10, checksum over indices 1 to 13 stored at index 14, and 15 bytes sent.
        /// The 128-byte buffer holds at most 30 blocks.
        /// </summary>
        private void nfc_v2_write_blocks(byte block_num, byte block_cnt, byte[] buf)
        {
            byte[] send_buf = new byte[128];
            int i;
            int block_len = block_cnt * 4;

            send_buf[0] = (byte)':';
            send_buf[1] = (byte)'2';
            send_buf[2] = 3;
            send_buf[3] = (byte)(block_len + 2);
            send_buf[4] = block_num;
            send_buf[5] = block_cnt;
            for (i = 0; i < block_len; i++)
                send_buf[6 + i] = buf[i];

            byte crc = 0;

            for (i = 1; i <= block_len + 5; i++)
                crc += send_buf[i];

            send_buf[block_len + 6] = crc;
            
            serialPort1.DiscardInBuffer();
            serialPort1.Write(send_buf, 0, block_len + 7);
        }


        /// <summary>
        /// Accepts a reply only if it starts with ':' and the byte at index length + 4 equals the
        /// wrapping sum of indices 1 to length + 3, where length is buf[3]. For length 2, indices 1
        /// to 5 are summed and compared with buf[6]. A one-byte reply whose byte at index 4 is 0xfe
        /// is always rejected. buf must reach index length + 4.
        /// </summary>
        private bool nfc_v2_check_feedback(byte[] buf)
        {
            byte length;
            byte command;
            byte crc;
            int i;

            if (buf[0] != (byte)':')
                return false;

            length = buf[3];
            command = buf[4];

            if ((length == 1) && (command == 0xfe))
            {           // version message
                return false;
            }

            crc = 0;

            for (i = 1; i < length + 4; i++)
                crc += buf[i];


            if (buf[length + 4] != crc)
                return false;

            return true;
        }

        /// <summary>
        /// Frame type '3' with 2: the length byte 5 covers block_num plus the first four bytes of
        /// buf. The checksum over indices 1 to 8 goes at index 9, and 10 bytes are sent.
        /// </summary>
        private void nfc_v2_offline_write_single_block(byte block_num, byte[] buf)
        {
            byte[] send_buf = new byte[64];


            send_buf[0] = (byte)':';
            send_buf[1] = (byte)'3';
            send_buf[2] = 2;
            send_buf[3] = 5;
            send_buf[4] = block_num;

            send_buf[5] = buf[0];
            send_buf[6] = buf[1];
            send_buf[7] = buf[2];
            send_buf[8] = buf[3];

            byte crc = 0;

            for (int i = 1; i < 9; i++)
                crc += send_buf[i];

            send_buf[9] = crc;

            serialPort1.DiscardInBuffer();
            serialPort1.Write(send_buf, 0, 10);

        }

        /// <summary>
        /// A fixed six-byte frame: '3' and 0, length 1, one payload byte of 1, and the checksum of
        /// indices 1 to 4 at index 5.
        /// </summary>
        private void nfc_v2_offline_reset()
        {
            byte[] send_buf = new byte[32];


            send_buf[0] = (byte)':';
            send_buf[1] = (byte)'3';
            send_buf[2] = 0;
            send_buf[3] = 1;
            send_buf[4] = 1;
      
            byte crc = 0;

            for (int i = 1; i < 5; i++)
                crc += send_buf[i];

            send_buf[5] = crc;

            serialPort1.DiscardInBuffer();
            serialPort1.Write(send_buf, 0, 6);

        }

        /// <summary>
        /// Same six-byte shape as nfc_v2_offline_reset; only the byte at index 2 differs, here 4.
        /// </summary>
        private void nfc_v2_offline_save()
        {
            byte[] send_buf = new byte[32];


            send_buf[0] = (byte)':';
            send_buf[1] = (byte)'3';
            send_buf[2] = 4;
            send_buf[3] = 1;
            send_buf[4] = 1;

            byte crc = 0;

            for (int i = 1; i < 5; i++)
                crc += send_buf[i];

            send_buf[5] = crc;

            serialPort1.DiscardInBuffer();
            serialPort1.Write(send_buf, 0, 6);

        }

        /// <summary>
        /// Same six-byte shape, but the frame starts with '1' and 1 instead of '3'.
        /// </summary>
        private void nfc_v2_sw_reset()
        {
            byte[] send_buf = new byte[32];


            send_buf[0] = (byte)':';
            send_buf[1] = (byte)'1';
            send_buf[2] = 1;
            send_buf[3] = 1;
            send_buf[4] = 1;
  
            byte crc = 0;

            for (int i = 1; i < 5; i++)
                crc += send_buf[i];

            send_buf[5] = crc;

            serialPort1.DiscardInBuffer();
            serialPort1.Write(send_buf, 0, 6);

        }

        /// <summary>
        /// The name is encoded with the system default code page, then cut or zero-padded to
        /// exactly 32 bytes. A multibyte character can therefore be split at the cut. The frame
        /// holds the 32 name bytes at indices 4 to 35, with the checksum of indices 1 to 35 at
        /// index 36; 37 bytes are sent.
        /// </summary>
        private void nfc_v2_offline_write_name(string name)
        {
            byte[] send_buf = new byte[64];
            byte[] buf;
            byte[] temp_buff = new byte[32];
            int name_length;

            buf = System.Text.Encoding.Default.GetBytes(name);

            name_length = buf.Length;
            if (name_length > 32) name_length = 32;

            for (byte i = 0; i < 32; i++)
                temp_buff[i] = 0;
            for (byte i=0; i<name_length; i++)
                temp_buff[i] = buf[i];

            send_buf[0] = (byte)':';
            send_buf[1] = (byte)'3';
            send_buf[2] = 3;
            send_buf[3] = 32;


            for (byte i = 0; i < 32; i++)
                send_buf[i + 4] = temp_buff[i];

            byte crc = 0;

            for (int i = 1; i < 36; i++)
                crc += send_buf[i];

            send_buf[36] = crc;

            serialPort1.DiscardInBuffer();
            serialPort1.Write(send_buf, 0, 37);

        }




        /// <summary>
        /// The timer is stopped first so no tick fires while this one works. Each branch restarts
        /// it with its own interval or leaves it stopped to end polling.
        /// </summary>
        private void tmr_Connect_Tick(object sender, EventArgs e)
        {
            tmr_Connect.Stop();

            if (bStatus_Connect_In_Process == 0)
            {
                bStatus_Connect_In_Process++;

                tmr_Connect.Interval = 10;
                tmr_Connect.Start();
            }
            else if (bStatus_Connect_In_Process == 1)
            {
                if (airset_mode_selected == true)
                {
                    if (airset_v2_selected == true)
                    {
                        // Gen2 version query: ':' '1' 0 1 2 plus a checksum. The sum of indices 1
                        // to 4 is 50 + 0 + 1 + 2 = 53.
                        byte[] buf = new byte[] { (byte)':', (byte)'1', 0, 1, 2, 0xff};

                        buf[5] = buf[1];
                        buf[5] += buf[2];
                        buf[5] += buf[3];
                        buf[5] += buf[4];

                        label_STATUS.Text = "NFC Programmer Gen2";

                        // If the port did not open, the status says so, the timer is not
                        // restarted and polling stops until the mode is chosen again.
                        if (serialPort1.IsOpen)
                        {
                            serialPort1.DiscardInBuffer();
                            serialPort1.Write(buf, 0, 6);
                            bStatus_Connect_In_Process++;
                            tmr_Connect.Interval = 100;
                            tmr_Connect.Start();
                        }
                        else
                        {
                            label_STATUS.Text = str_Err3;
                        }
                    }
                    else
                    {
                        // For Gen1 the state stays at 1. While the handle check returns a positive
                        // value, USBconnect is called again every 200 ms; otherwise the ready
                        // message is shown and the timer is left stopped.
                        int ret = AirSet.USBHandlecheck();

                        if (ret > 0)
                        {
                            AirSet.USBconnect();
                            label_STATUS.Text = str_Connect;
                            tmr_Connect.Interval = 200;
                            tmr_Connect.Start();
                        }
                        else
                        {
                            label_STATUS.Text = str_Wait;
                            return;
                        }
                    }
                }
                else
                {
                    // Cable query with a 0x55 lead byte. CrcCheck.GetChecksum(buf, 1, 7) fills the
                    // last byte, and the reply is read after usb_set_read_dly_ms.
                    byte[] buf = new byte[8] { 0x55, 6, 5, 255, 255, 255, 3, 255 };

                    buf[7] = CrcCheck.GetChecksum(buf, 1, 7);
                    SendMessage(buf, 8);

                    label_STATUS.Text = str_Connect_cbl;

                    bStatus_Connect_In_Process++;
                    tmr_Connect.Interval = usb_set_read_dly_ms;
                    tmr_Connect.Start();
                }
            }
            else
            {
                if (airset_mode_selected == true)
                {
                    // If the port closed in the meantime, nothing restarts the timer and polling
                    // ends.
                    if (serialPort1.IsOpen)
                    {
                        byte[] buf = new byte[64];
                        // Only the bytes that have arrived so far are read. A reply split across
                        // ticks fails the check and is simply queried again.
                        int size = serialPort1.BytesToRead;

                        // As on the cable, the query is resent every second until a valid reply
                        // arrives.
                        bStatus_Connect_In_Process--;
                        tmr_Connect.Interval = 1000;
                        tmr_Connect.Start();

                        if (size > 0)
                        {
                 
                            serialPort1.Read(buf, 0, size);

                            if (nfc_v2_check_feedback(buf))
                            {
                                // The two version bytes are shown as major.minor; for example, 1
                                // and 3 display as "1.3".
                                byte major = buf[4];
                                byte minor = buf[5];

                                string ver = major.ToString() + "." + minor.ToString();
                                label_STATUS.Text = "NFC Programmer Gen2: " + ver;
                                tmr_Connect.Stop();
                            }

                        }


                    }
                }
                else
                {
                    byte[] buf = new byte[32];
                    uint size = 0;

                    // The reply is read before the state is lowered, and the timer is restarted
                    // before parsing. An empty or bad reply therefore retries after one second,
                    // and only a valid one stops it.
                    ReceiveMessage(buf, ref size);

                    bStatus_Connect_In_Process--;
                    tmr_Connect.Interval = 1000;
                    tmr_Connect.Start();

                    if (size > 0)
                    {
                        byte crc = CrcCheck.GetChecksum(buf, 1, size);
                        // The reply is accepted only when GetChecksum over it from index 1 returns
                        // 0 and the byte at index 2 is not 21.
                        if ((crc == 0) && (21 != buf[2]))
                        {
                            byte ver_major, ver_minor, ver_day;

                            // Three version bytes at indices 7 to 9 are shown dotted after
                            // str_Prg_Rev; for example, 2, 1 and 15 give "2.1.15".
                            ver_major = buf[7];
                            ver_minor = buf[8];
                            ver_day = buf[9];

                            label_STATUS.Text = str_Prg_Rev + ver_major.ToString() + "." + ver_minor.ToString() + "." + ver_day.ToString();
                            tmr_Connect.Stop();

                        }
                    }


                }


            }


        }
    }
}
