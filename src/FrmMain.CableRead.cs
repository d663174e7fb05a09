/*
 * Reads a device's settings over a cable link as a state machine keyed on
 * bStatus_USB_Read_In_Process, with one step run for each tick of tmr_usb_Read. Most odd steps
 * send a short checksummed query, and the next step reads the reply, checks it, and takes values
 * out of it at fixed byte offsets. When read_by_btn is true, those values are loaded into the
 * frmHome, frmTmr, frmOTP and frmCLO forms; otherwise they are compared with what the forms
 * already hold, and any difference sets verify_fail. A failed item only records a code in
 * usb_read_res and the sequence goes on. The last step turns usb_read_res and verify_fail into the
 * status text and re-enables the toolbar buttons.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WindowsFormsApplication_AirSet
{
	public partial class FrmMain : Form
	{
        /// <summary>
        /// Both timers are stopped first, so one step runs per tick, and each step restarts
        /// tmr_usb_Read itself with the delay it needs. A step that does not restart the timer ends
        /// the run: step 22, and a failed first send. A state of 0, or any value outside 1 to 22,
        /// does nothing beyond stopping the timers and calling update_write_Cycle.
        /// </summary>
        private void timer_usb_Read_Tick(object sender, EventArgs e)
        {
            tmr_Connect.Stop();
            tmr_usb_Read.Stop();
            update_write_Cycle(false, null);

            if (bStatus_USB_Read_In_Process == 1)
            {
                // usb_read_res is cleared only here, so a code set by any later step lasts until
                // step 22. A later failure overwrites an earlier one: a code 2 from step 2
                // followed by a failure in step 4 ends as 3.
                usb_read_res = 0;
                // The request steps from 1 to 13 all send this same eight-byte frame with a
                // different byte 6. Byte 7 is a placeholder for the checksum written on the next
                // line.
                byte[] bytData = {0x55, 0x06, 0x05, 0xFF,0xFF,0xFF, 0xe3, 0xFF};
                // The checksum is computed by CrcCheck.GetChecksum with arguments 1 and 7, so byte
                // 0 is passed over, and the result goes into the last byte.
                bytData[7] = CrcCheck.GetChecksum(bytData, 1, 7);

                // Only this first request checks the send result. If the send fails, the run ends
                // at once: the state goes to 0, the ok flag is cleared and the start button is
                // re-enabled, and the timer stays stopped.
                if (SendMessage(bytData, 8) > 0)
                {
                    label_STATUS.Text = str_Reading;
                    bStatus_USB_Read_In_Process++;
                    // After a send, the next tick waits usb_set_read_dly_ms for the device to
                    // answer. After a receive step, the next step follows after 5 ms.
                    tmr_usb_Read.Interval = usb_set_read_dly_ms;
                    tmr_usb_Read.Start();
                }
                else
                {
                    bStatus_USB_Read_In_Process = 0;
                    set_ok_flag(false);
                    Change_EnableSTA_Button(true);
                }
            }
            else if (bStatus_USB_Read_In_Process == 2)
            {
                byte[] bytDataRead = new byte[32];
                UInt32 Length = 0;
                // Replies are read into a 32-byte buffer. Length receives the number of bytes
                // read, and zero counts as no reply.
                ReceiveMessage(bytDataRead, ref Length);

                if (Length > 0)
                {
                    // A reply counts as valid only when GetChecksum, taken from index 1 over the
                    // received length, returns zero. A valid reply whose byte 2 is 0x15 is still
                    // treated as a failure.
                    if (CrcCheck.GetChecksum(bytDataRead, 1, Length) == 0)
                    {
                        if (bytDataRead[2] != 0x15)
                        {
                            // Bytes 7 and 8 give the major and minor numbers, and 0xFF in either
                            // is shown as 1 or 0. For example, 02 05 shows "2.5" and FF FF shows
                            // "1.0".
                            byte MajorRev = bytDataRead[7];
                            byte MinorRev = bytDataRead[8];
                            if (MajorRev == 0xff) MajorRev = 1;
                            if (MinorRev == 0xff) MinorRev = 0;
                            frmHome.SetFwRevision(MajorRev.ToString() + "." + MinorRev.ToString());
                        }
                        else
                        {
                            // A failure reading the firmware revision uses code 2, which step 22
                            // shows as str_Err4. Every later read step uses code 3.
                            usb_read_res = 2;
                        }
                    }
                    else
                    {
                        usb_read_res = 2;
                    }
                }
                else
                {
                    usb_read_res = 2;
                }
                // The step moves on whether or not the read worked, so one bad item does not stop
                // the rest of the read.
                bStatus_USB_Read_In_Process++;
                tmr_usb_Read.Interval = 5;
                tmr_usb_Read.Start();
            }
            else if (bStatus_USB_Read_In_Process == 3)
            {
                byte[] bytData = { 0x55, 0x06, 0x05, 0xFF,0xFF,0xFF, 0xe9, 0xff };
                bytData[7] = CrcCheck.GetChecksum(bytData, 1, 7);
                SendMessage(bytData, 8);
                bStatus_USB_Read_In_Process++;
                tmr_usb_Read.Interval = usb_set_read_dly_ms;
                tmr_usb_Read.Start();
            }
            else if (bStatus_USB_Read_In_Process == 4)
            {
                byte[] bytDataRead = new byte[32];
                UInt32 Length = 0;
                ReceiveMessage(bytDataRead, ref Length);

                if (Length > 0)
                {
                    if (CrcCheck.GetChecksum(bytDataRead, 1, Length) == 0)
                    {
                        if (bytDataRead[2] != 0x15)
                        {
                            // The model stays null if every model byte is 0xFF.
                            string strdrivermodel = null;
                            // A reply shorter than 29 bytes gives 20 model characters from bytes 7
                            // to 26. A longer one gives 23 characters from bytes 7 to 29, which
                            // still fits in the 32-byte buffer.
                            if (Length < 29)
                            {
                                for (byte i = 0; i < 20; i++)
                                {
                                    // 0xFF bytes are dropped wherever they fall, not only at the
                                    // end, and the characters on either side of them are joined.
                                    if (bytDataRead[i + 7] != 0xFF)
                                    {
                                        // Each byte becomes one char with the same numeric value,
                                        // so bytes above 0x7F give code points in the U+0080 to
                                        // U+00FF range.
                                        strdrivermodel += ((char)bytDataRead[i + 7]).ToString();
                                    }
                                }
                            }
                            else
                            {
                                for (byte i = 0; i < 23; i++)
                                {
                                    if (bytDataRead[i + 7] != 0xFF)
                                    {
                                        strdrivermodel += ((char)bytDataRead[i + 7]).ToString();
                                    }
                                }
                            }
                            frmHome.SetDrvModel(strdrivermodel);
                        }
                        else
                        {
                            usb_read_res = 3;
                        }
                    }
                    else
                    {
                        usb_read_res = 3;
                    }
                }
                else
                {
                    usb_read_res = 3;
                }
                bStatus_USB_Read_In_Process++;
                tmr_usb_Read.Interval = 5;
                tmr_usb_Read.Start();
            }
            else if (bStatus_USB_Read_In_Process == 5)
            {
                byte[] bytData = { 0x55, 0x06, 0x05, 0xFF,0xFF,0xFF, 0xec, 0xff };
                bytData[7] = CrcCheck.GetChecksum(bytData, 1, 7);
                SendMessage(bytData, 8);
                bStatus_USB_Read_In_Process++;
                tmr_usb_Read.Interval = usb_set_read_dly_ms;
                tmr_usb_Read.Start();
            }
            else if (bStatus_USB_Read_In_Process == 6)
            {
                byte[] bytDataRead = new byte[32];
                UInt32 Length = 0;
                ReceiveMessage(bytDataRead, ref Length);

                if (Length > 0)
                {
                    if (CrcCheck.GetChecksum(bytDataRead, 1, Length) == 0)
                    {
                        if (bytDataRead[2] != 0x15)
                        {
                            // Both values are little-endian: bytes 7 and 8 form Rlo, and bytes 9
                            // and 10 form Rhi. For example, 2C 01 E8 03 gives Rlo = 300 and Rhi =
                            // 1000.
                            ushort Rlo = bytDataRead[8];
                            Rlo = (ushort)(Rlo << 8);
                            Rlo = (ushort)(Rlo + bytDataRead[7]);
                            ushort Rhi = bytDataRead[10];
                            Rhi = (ushort)(Rhi << 8);
                            Rhi = (ushort)(Rhi + bytDataRead[9]);
                            // The value from bytes 9 and 10 is passed first, then the one from
                            // bytes 7 and 8.
                            frmHome.SetIoutRang(Rhi, Rlo);
                        }
                        else
                        {
                            usb_read_res = 3;
                        }
                    }
                    else
                    {
                        usb_read_res = 3;
                    }
                }
                else
                {
                    usb_read_res = 3;
                }
                bStatus_USB_Read_In_Process++;
                tmr_usb_Read.Interval = 5;
                tmr_usb_Read.Start();
            }
            else if (bStatus_USB_Read_In_Process == 7)
            {
                byte[] bytData = { 0x55, 0x06, 0x05, 0xFF,0xFF,0xFF, 0xed, 0xFF };
                bytData[7] = CrcCheck.GetChecksum(bytData, 1, 7);
                SendMessage(bytData, 8);
                bStatus_USB_Read_In_Process++;
                tmr_usb_Read.Interval = usb_set_read_dly_ms;
                tmr_usb_Read.Start();
            }
            else if (bStatus_USB_Read_In_Process == 8)
            {
                byte[] bytDataRead = new byte[32];
                UInt32 Length = 0;
                ReceiveMessage(bytDataRead, ref Length);

                if (Length > 0)
                {
                    if (CrcCheck.GetChecksum(bytDataRead, 1, Length) == 0)
                    {
                        if (bytDataRead[2] != 0x15)
                        {
                            // Bytes 7 (low) and 8 (high) form the output current setting, so 0xF4
                            // 0x01 gives 500.
                            ushort IoutSet = bytDataRead[8];
                            IoutSet = (ushort)(IoutSet << 8);
                            IoutSet = (ushort)(IoutSet + bytDataRead[7]);
                            // The value read is always shown. What happens next depends on whether
                            // this pass is a plain read or a check after a write.
                            frmHome.SetIoutRead(IoutSet);

                            // When read_by_btn is true, the device value replaces the form's
                            // setting. When it is false, the pass checks the device against the
                            // form and reports the result in step 22 as a write outcome.
                            if (read_by_btn)
                            {
                                frmHome.ResetIoutSet(IoutSet);
                            }
                            else
                            {
                                // Any difference from the form's setting marks the check as
                                // failed, and the read still carries on with the rest of the
                                // items.
                                if (frmHome.GetIoutSet() != IoutSet)
                                {
                                    verify_fail = true;
                                }
                            }
                        }
                        else
                        {
                            usb_read_res = 3;
                        }
                    }
                    else
                    {
                        usb_read_res = 3;
                    }
                }
                else
                {
                    usb_read_res = 3;
                }
                bStatus_USB_Read_In_Process++;
                tmr_usb_Read.Interval = 5;
                tmr_usb_Read.Start();
            }
            else if (bStatus_USB_Read_In_Process == 9)
            {
                byte[] bytData = { 0x55, 0x06, 0x05, 0xFF,0xFF,0xFF, 0xea, 0xFF };
                bytData[7] = CrcCheck.GetChecksum(bytData, 1, 7);
                SendMessage(bytData, 8);
                bStatus_USB_Read_In_Process++;
                tmr_usb_Read.Interval = usb_set_read_dly_ms;
                tmr_usb_Read.Start();
            }
            else if (bStatus_USB_Read_In_Process == 10)
            {
                byte[] bytDataRead = new byte[32];
                UInt32 Length = 0;
                ReceiveMessage(bytDataRead, ref Length);

                if (Length > 0)
                {
                    if (CrcCheck.GetChecksum(bytDataRead, 1, Length) == 0)
                    {
                        if (bytDataRead[2] != 0x15)
                        {
                            // The dimming mode is the single byte 7. On a read it is stored in
                            // both frmHome and frmTmr, so both forms agree afterwards.
                            byte DimMode = bytDataRead[7];
                            if (read_by_btn)
                            {
                                frmHome.SetDimMode(DimMode);
                                frmTmr.SetMode(DimMode);
                            }
                            else
                            {
                                byte Mode = frmHome.GetDimMode();
                                // When frmHome holds mode 4, the mode to check is the one held by
                                // frmTmr. Step 15 tests the same value 4 to decide whether to read
                                // the timer table.
                                if (Mode == 4)
                                {
                                    Mode = frmTmr.GetMode();
                                }
                                if (Mode != DimMode)
                                {
                                    verify_fail = true;
                                }
                            }
                        }
                        else
                        {
                            usb_read_res = 3;
                        }
                    }
                    else
                    {
                        usb_read_res = 3;
                    }
                }
                else
                {
                    usb_read_res = 3;
                }
                bStatus_USB_Read_In_Process++;
                tmr_usb_Read.Interval = 5;
                tmr_usb_Read.Start();
            }
            else if (bStatus_USB_Read_In_Process == 11)
            {
                byte[] bytData = { 0x55, 0x06, 0x05, 0xFF,0xFF,0xFF, 0xe5, 0xFF };
                bytData[7] = CrcCheck.GetChecksum(bytData, 1, 7);
                SendMessage(bytData, 8);
                bStatus_USB_Read_In_Process++;
                tmr_usb_Read.Interval = usb_set_read_dly_ms;
                tmr_usb_Read.Start();
            }
            else if (bStatus_USB_Read_In_Process == 12)
            {
                byte[] bytDataRead = new byte[32];
                UInt32 Length = 0;
                ReceiveMessage(bytDataRead, ref Length);

                if (Length > 0)
                {
                    if (CrcCheck.GetChecksum(bytDataRead, 1, Length) == 0)
                    {
                        if (bytDataRead[2] != 0x15)
                        {
                            ushort Loff = bytDataRead[8];
                            Loff = (ushort)(Loff << 8);
                            Loff = (ushort)(Loff + bytDataRead[7]);
                            ushort Hoff = (ushort)((ushort)(bytDataRead[10] << 8) + bytDataRead[9]);
                            // Raw values are in hundredths, so 350 becomes 3.5. The low level is
                            // capped at 4 and the high level at 4.2, so a raw 450 becomes 4.0 and
                            // 4.2 respectively.
                            double OFFLevL = Loff;
                            OFFLevL /= 100;
                            if (OFFLevL > 4) OFFLevL = 4;
                            double OFFLevH = Hoff;
                            OFFLevH /= 100;
                            if (OFFLevH > 4.2) OFFLevH = 4.2;
                            if (read_by_btn)
                            {
                                frmHome.SetDimOff_L(OFFLevL);
                                frmHome.SetDimOff_H(OFFLevH);
                            }
                            else
                            {
                                // The form values are compared as doubles after the same scaling
                                // and caps, so they must match the capped value exactly.
                                if (frmHome.GetDimOff_L() != OFFLevL)
                                {
                                    verify_fail = true;
                                }
                                if (frmHome.GetDimOff_H() != OFFLevH)
                                {
                                    verify_fail = true;
                                }
                            }
                        }
                        else
                        {
                            usb_read_res = 3;
                        }
                    }
                    else
                    {
                        usb_read_res = 3;
                    }
                }
                else
                {
                    usb_read_res = 3;
                }
                bStatus_USB_Read_In_Process++;
                tmr_usb_Read.Interval = 5;
                tmr_usb_Read.Start();
            }
            else if (bStatus_USB_Read_In_Process == 13)
            {
                byte[] bytData = { 0x55, 0x06, 0x05, 0xFF,0xFF,0xFF, 0xf4, 0xFF };
                bytData[7] = CrcCheck.GetChecksum(bytData, 1, 7);
                SendMessage(bytData, 8);
                bStatus_USB_Read_In_Process++;
                tmr_usb_Read.Interval = usb_set_read_dly_ms;
                tmr_usb_Read.Start();
            }
            else if (bStatus_USB_Read_In_Process == 14)
            {
                byte[] bytDataRead = new byte[32];
                UInt32 Length = 0;
                ReceiveMessage(bytDataRead, ref Length);

                if (Length > 0)
                {
                    if (CrcCheck.GetChecksum(bytDataRead, 1, Length) == 0)
                    {
                        // These defaults stay in use only when the reply is refused (byte 2 is
                        // 0x15).
                        ushort OTP_TempH = 800;  // default temperature
                        ushort OTP_TempL = 650;  // default temperature
                        byte OTP_Dimm = 50;
                        byte ReadStatus = 0x00;
                        // Unlike the other steps, a refused reply here sets no error code. It
                        // leaves ReadStatus at 0, which shows the NTC read-fail status and skips
                        // the check below.
                        if (bytDataRead[2] != 0x15)
                        {
                            ReadStatus = 0xE0;
                            OTP_TempH = bytDataRead[8];
                            OTP_TempH <<= 8;
                            OTP_TempH += bytDataRead[7];
                            // Integer division drops the tenth, so a raw 853 becomes 85.
                            OTP_TempH /= 10;      // LSB = 0.1degC
                            OTP_TempL = bytDataRead[10];
                            OTP_TempL <<= 8;
                            OTP_TempL += bytDataRead[9];
                            OTP_TempL /= 10;      // LSB = 0.1degC
                            OTP_Dimm = bytDataRead[11];
                            // Both temperatures are held to the range 1 to 1600, and the low one
                            // is never left above the high one. For example, H = 70 and L = 90
                            // become H = 70 and L = 70.
                            if (OTP_TempH > 1600) OTP_TempH = 1600;
                            if (OTP_TempL > 1600) OTP_TempL = 1600;
                            if (OTP_TempL < 1) OTP_TempL = 1;
                            if (OTP_TempH < 1) OTP_TempH = 1;
                            if (OTP_TempL > OTP_TempH) OTP_TempL = OTP_TempH;
                            // A dimming value of 0 or above 99 becomes 100. The check below treats
                            // 100 as lamp OTP off and 1 to 99 as on, so the default 50 on a
                            // refused reply turns lamp OTP on.
                            if (OTP_Dimm > 99) OTP_Dimm = 100;
                            if (OTP_Dimm < 1)  OTP_Dimm = 100;
                        }
                        if (OTP_Dimm <= 99)
                        {
                            frmHome.SetLampOTPEna(true);   // enable lamp OTP
                        }
                        else
                        {
                            frmHome.SetLampOTPEna(false);  // disable lamp OTP
                        }
                        if (ReadStatus == 0)
                        {
                            frmOTP.ShowStatus(str_NTC_read_fail);
                        }
                        else
                        {
                            frmOTP.ShowStatus(str_NTC_read_ok);
                        }
                        // On a plain read, the OTP values are written into frmOTP only when lamp
                        // OTP is enabled, and the check above has just decided that from OTP_Dimm.
                        if (read_by_btn)
                        {  // reset Lamp OTP
                            if (frmHome.GetLampOTPEna())
                            {  // if Lamp OTP enable
                                frmOTP.Reset_Config(OTP_TempH, OTP_TempL, OTP_Dimm);
                            }
                        }
                        else
                        {
                            // The comparison runs only when the reply was accepted. A refused
                            // reply therefore never sets verify_fail here.
                            if (ReadStatus != 0)
                            {
                                ushort tempH = 1600;
                                ushort tempL = 1600;
                                byte dim = 100;
                                frmOTP.GetConfig(ref tempH, ref tempL, ref dim);
                                if ((tempH != OTP_TempH) || (tempL != OTP_TempL) || (dim != OTP_Dimm))
                                {
                                    verify_fail = true;
                                }
                            }
                        }
                    }
                    else
                    {
                        usb_read_res = 3;
                    }
                }
                else
                {
                    usb_read_res = 3;
                }
                bStatus_USB_Read_In_Process++;
                tmr_usb_Read.Interval = 5;
                tmr_usb_Read.Start();
            }
            else if (bStatus_USB_Read_In_Process == 15)
            {
                // TmrLoop is reset before the timer table is read. If the home mode is not 4, the
                // state jumps by 3 straight to step 18 and the timer table is skipped.
                TmrLoop = 0;
                if (frmHome.GetDimMode() != 4)
                {  // Timer Mode Only
                    bStatus_USB_Read_In_Process += 3;
                }
                else
                {
                    bStatus_USB_Read_In_Process++;
                }
                tmr_usb_Read.Interval = 5;
                tmr_usb_Read.Start();
            }
            else if (bStatus_USB_Read_In_Process == 16)
            {
                // Steps 16 and 17 alternate in a loop. Step 16 sends a request for table entry
                // TmrLoop, and step 17 reads the reply and steps back to 16. TmrLoop 0 to 6 ask
                // for entries 0 to 6.
                if (TmrLoop <= 6)
                {
                    byte[] bytData = { 0x55, 0x07, 0x05, 0xFF,0xFF,0xFF, 0xee, 0xFF, 0xFF };
                    bytData[7] = TmrLoop;
                    bytData[8] = CrcCheck.GetChecksum(bytData, 1, 8);
                    SendMessage(bytData, 9);
                    bStatus_USB_Read_In_Process++;
                }
                else if (TmrLoop == 7)
                {
                    byte[] bytData = { 0x55, 0x07, 0x05, 0xff,0xFF,0xFF, 0xee, 0xff, 0xff };
                    // The eighth request, at TmrLoop 7, asks for index 0xF0 instead of 7.
                    bytData[7] = 0xf0;
                    bytData[8] = CrcCheck.GetChecksum(bytData, 1, 8);
                    SendMessage(bytData, 9);
                    bStatus_USB_Read_In_Process++;
                }
                else
                {
                    // After eight request and reply pairs, TmrLoop is 8, so the collected table
                    // values are either loaded into frmTmr or compared with it. A true result from
                    // CmpConfig counts as a mismatch.
                    if (read_by_btn)
                    {
                        frmTmr.SetConfig(frmTmr.GetMode(), TsDimLev, TsDimTim, TsSlewRate);
                    }
                    else
                    {
                        if (frmTmr.CmpConfig(frmTmr.GetMode(), TsDimLev, TsDimTim, TsSlewRate))
                        {
                            verify_fail = true;
                        }
                    }
                    // Adding 2 goes from 16 to 18, past the reply step, to start the CLO read.
                    bStatus_USB_Read_In_Process += 2;
                }
                // TmrLoop is increased on every pass through step 16, including the final one, so
                // each request is sent for a new index.
                TmrLoop++;
                tmr_usb_Read.Interval = usb_set_read_dly_ms;
                tmr_usb_Read.Start();
            }
            else if (bStatus_USB_Read_In_Process == 17)
            {
                byte[] bytDataRead = new byte[32];
                UInt32 Length = 0;
                ReceiveMessage(bytDataRead, ref Length);

                if (Length > 0)
                {
                    if (CrcCheck.GetChecksum(bytDataRead, 1, Length) == 0)
                    {
                        if (bytDataRead[2] != 0x15)
                        {
                            // The entry is picked by the index echoed in the reply, not by
                            // TmrLoop. An index other than 0, 1 to 6 or 0xF0 is ignored.
                            byte loop = bytDataRead[7];
                            ushort value = bytDataRead[9];
                            value = (ushort)(value << 8);
                            value = (ushort)(value + bytDataRead[8]);
                            byte dim = bytDataRead[10];
                            if (loop == 0)
                            {
                                // Index 0 carries the slew rate, and indexes 1 to 6 fill slots 0
                                // to 5 of the time and level arrays.
                                TsSlewRate = value;
                            }
                            else if (loop <= 6)
                            {
                                TsDimTim[loop - 1] = value;
                                TsDimLev[loop - 1] = dim;
                            }
                            else if (loop == 0xF0)
                            {  // Mid Night Off & Power On Delay
                                frmTmr.SetMidNight(bytDataRead[8]);
                                // Byte 9 counts half units, so 7 becomes 3.5.
                                decimal On_Tim = bytDataRead[9];
                                On_Tim /= 2;
                                frmTmr.SetPwrOnTime(On_Tim);
                            }
                        }
                    }
                    else
                    {
                        usb_read_res = 3;
                    }
                }
                else
                {
                    usb_read_res = 3;
                }
                // Going back to step 16 sends the next request, or finishes the table once TmrLoop
                // has passed 7.
                bStatus_USB_Read_In_Process--;
                tmr_usb_Read.Interval = 5;
                tmr_usb_Read.Start();
            }
            else if (bStatus_USB_Read_In_Process == 18)
            {
                // The CLO header is read with index 0. The same request with indexes 1 to 14
                // fetches the CLO table in step 20.
                byte[] bytData = { 0x55, 0x07, 0x05, 0xFF, 0xFF, 0xFF, 0xf6, 0xFF, 0xFF };
                bytData[7] = 0x00;
                bytData[8] = CrcCheck.GetChecksum(bytData, 1, 8);
                SendMessage(bytData, 9);
                bStatus_USB_Read_In_Process++;
                tmr_usb_Read.Interval = usb_set_read_dly_ms;
                tmr_usb_Read.Start();
            }
            else if (bStatus_USB_Read_In_Process == 19)
            {
                byte[] bytDataRead = new byte[32];
                UInt32 Length = 0;
                ReceiveMessage(bytDataRead, ref Length);

                if (Length > 0)
                {
                    if (CrcCheck.GetChecksum(bytDataRead, 1, Length) == 0)
                    {
                        // CLO_Ena stays 0 on a refused reply, so CLO then shows as disabled.
                        byte CLO_Ena = 0x00;
                        if (bytDataRead[2] != 0x15)
                        {
                            // Byte 8 holds the CLO enable byte. Bytes 9 (low) and 10 (high) give
                            // the total hours, so 0x10 0x27 shows 10000 hours.
                            CLO_Ena = bytDataRead[8];
                            ushort HOUR = bytDataRead[10];
                            HOUR = (ushort)(HOUR << 8);
                            HOUR = (ushort)(HOUR + bytDataRead[9]);
                            frmCLO.SetTotalHours(HOUR.ToString() + " " + str_Hours);
                        }
                        // Only the exact value 0xE0 counts as enabled. Any other byte, or a
                        // refused reply, turns CLO off in frmHome.
                        if (CLO_Ena == 0xE0)
                        {
                            frmHome.SetCLOEna(true);
                        }
                        else
                        {
                            frmHome.SetCLOEna(false);
                        }
                    }
                    else
                    {
                        usb_read_res = 3;
                    }
                }
                else
                {
                    usb_read_res = 3;
                }
                // After a bad or missing reply, SetCLOEna was not called, so the form's previous
                // CLO state decides here. If CLO is enabled, TmrLoop starts at 1 for step 20; if
                // not, adding 3 jumps straight to step 22.
                if (frmHome.GetCLOEna() == true)
                {  // CL Mode is Enable
                    TmrLoop = 1;
                    bStatus_USB_Read_In_Process++;
                }
                else
                {
                    bStatus_USB_Read_In_Process += 3;
                }
                tmr_usb_Read.Interval = 5;
                tmr_usb_Read.Start();
            }
            else if (bStatus_USB_Read_In_Process == 20)
            {
                // Steps 20 and 21 loop like steps 16 and 17, asking for CLO entries 1 to 14
                // (0x0E). The finishing branch runs when TmrLoop reaches 15.
                if (TmrLoop <= 0x0E)
                {
                    byte[] bytData = { 0x55, 0x07, 0x05, 0xff, 0xFF, 0xFF, 0xf6, 0xff, 0xff };
                    bytData[7] = TmrLoop;
                    bytData[8] = CrcCheck.GetChecksum(bytData, 1, 8);
                    SendMessage(bytData, 9);
                    bStatus_USB_Read_In_Process++;
                }
                else
                {
                    // The arrays are scaled in place. All 14 levels are halved (200 becomes 100),
                    // and times are divided by 1000 for slots 1 to 13 (5000 becomes 5), while slot
                    // 0 keeps its time value as read.
                    for (byte i = 0; i < 0x0E; i++)
                    {
                        CLO_DimLev[i] /= 2;
                    }
                    for (byte i = 1; i < 0x0E; i++)
                    {
                        CLO_DimTim[i] /= 1000;
                    }
                    if (read_by_btn)
                    {
                        frmCLO.SetConfig(CLO_DimLev, CLO_DimTim);
                    }
                    else
                    {
                        if (frmCLO.CmpConfig(CLO_DimLev, CLO_DimTim))
                        {
                            verify_fail = true;
                        }
                    }
                    // Adding 2 skips the reply step and goes to the final step 22.
                    bStatus_USB_Read_In_Process += 2;
                }
                TmrLoop++;
                tmr_usb_Read.Interval = usb_set_read_dly_ms;
                tmr_usb_Read.Start();
            }
            else if (bStatus_USB_Read_In_Process == 21)
            {
                byte[] bytDataRead = new byte[32];
                UInt32 Length = 0;
                ReceiveMessage(bytDataRead, ref Length);

                if (Length > 0)
                {
                    if (CrcCheck.GetChecksum(bytDataRead, 1, Length) == 0)
                    {
                        if (bytDataRead[2] != 0x15)
                        {
                            byte loop = bytDataRead[7];
                            ushort value = bytDataRead[9];
                            value = (ushort)(value << 8);
                            value = (ushort)(value + bytDataRead[8]);
                            byte dim = bytDataRead[10];
                            // Only indexes 1 to 14 are stored, in slots 0 to 13. Any other index
                            // in a reply is dropped.
                            if ((loop >= 1) && (loop <= 0x0E))
                            {
                                CLO_DimTim[loop - 1] = value;
                                CLO_DimLev[loop - 1] = dim;
                            }
                        }
                    }
                    else
                    {
                        usb_read_res = 3;
                    }
                }
                else
                {
                    usb_read_res = 3;
                }
                // Going back to step 20 sends the next CLO request.
                bStatus_USB_Read_In_Process--;
                tmr_usb_Read.Interval = 5;
                tmr_usb_Read.Start();
            }
            else if (bStatus_USB_Read_In_Process == 22)
            {
                bStatus_USB_Read_In_Process = 0;
                // The state goes back to 0 and the timer is not restarted, so the run stops here.
                // Error codes take priority over everything else. If there is no error, a plain
                // read reports read OK. A check after a write reports write failure if any item
                // differed, and write OK otherwise.
                if (usb_read_res == 1) label_STATUS.Text = str_Err3;
                else if (usb_read_res == 2) label_STATUS.Text = str_Err4;
                else if (usb_read_res == 3) label_STATUS.Text = str_Err5;
                else if (read_by_btn == true)
                {
                    label_STATUS.Text = str_Read_End_OK;
                    set_ok_flag(true);
                }
                else if (verify_fail == true)
                {
                    label_STATUS.Text = str_Write_Fail;
                }
                else
                {
                    label_STATUS.Text = str_Write_End_OK;
                    set_ok_flag(true);
                }
                // The toolbar buttons are re-enabled on every finish, whether or not an error
                // occurred.
                tBtn_nfc.Enabled = true;
                tBtn_wire.Enabled = true;
                tBtn_Write.Enabled = true;
                tBtn_Read.Enabled = true;
                tBtn_Save.Enabled = true;
                tBtn_Load.Enabled = true;
                tBtn_Read.ForeColor = Color.Black;
            }
        }

    
    }
}
