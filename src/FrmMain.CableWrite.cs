/*
 * Writes the settings to the unit over the cable using a state machine driven by a timer. Each
 * tick of tmr_usb_Write reads the step number in bStatus_USB_Write_In_Process, does one action,
 * moves the step forward or back, and restarts the timer. A sending step builds a frame from
 * values held by frmHome, frmTmr, frmOTP and frmCLO, then waits usb_set_read_dly_ms. The next step
 * reads the reply, checks it and waits 5 ms. Apart from a failed first send, failures are recorded
 * in usb_set_res and the run carries on to step 23, which reports the result. Steps 12–13 and
 * 19–20 loop over point tables using the shared TmrLoop counter, and a clean run ends by starting
 * a read back.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
namespace WindowsFormsApplication_AirSet
{
    public partial class FrmMain : Form
    {
        #region Timer
        //--------------------------------
        ///<summary>
        ///Multi-sequence write Function
        ///</summary>
        //--------------------------------
        void timer_usb_Write_Tick(object sender, EventArgs e)
        {
            // Both timers are stopped on entry, and each branch restarts tmr_usb_Write with its
            // own interval, so steps never overlap. A step of 0 or above 24 matches no branch and
            // leaves the timer stopped, which is how the sequence ends. tmr_Connect is never
            // restarted here.
            tmr_Connect.Stop();
            tmr_usb_Write.Stop();
            if (bStatus_USB_Write_In_Process == 1) //process 1, Unlock the unit first
            {
                // usb_set_res is cleared only here. Later steps overwrite it with 2 or 3 but never
                // clear it, so the last failing step decides the message at step 23. For example,
                // a failed unlock (2) followed by a failed write-mode reply ends as 3.
                usb_set_res = 0;
                byte[] temp_byte = new byte[8] { 0x55, 6, 5, 255, 255, 255, 0xec, 255 };
                // The checksum of the bytes from index 1 onward is placed in the last byte; every
                // frame sent below is sealed the same way.
                temp_byte[7] = CrcCheck.GetChecksum(temp_byte, 1, 7);
                // A non-positive result from SendMessage aborts the run at once: the step resets
                // to 0 and the timer is not restarted. Later sends ignore the result of
                // SendMessage.
                if (0 < SendMessage(temp_byte, 8))
                {
                    label_STATUS.Text = str_Writing;
                    bStatus_USB_Write_In_Process++;
                    // Sending steps wait usb_set_read_dly_ms so a reply can arrive before the next
                    // tick reads it.
                    tmr_usb_Write.Interval = usb_set_read_dly_ms;
                    tmr_usb_Write.Start();
                }
                else
                {
                    bStatus_USB_Write_In_Process = 0;
                    set_ok_flag(false);
                    Change_EnableSTA_Button(true);
                }
                return;
            }
            else if (bStatus_USB_Write_In_Process == 2) //process 2, Check Unlock reply
            {
                byte[] temp_byte = new byte[32];
                UInt32 len = 0;
                // ReceiveMessage fills the buffer and reports the byte count through len; a count
                // of 0 is treated as no reply.
                ReceiveMessage(temp_byte, ref len);
                if (0 < len)
                {
                    // A reply is accepted when the checksum over bytes 1 up to len comes out as 0;
                    // every reply step uses this same test.
                    if (0 == CrcCheck.GetChecksum(temp_byte, 1, len))
                    {
                        if (0x15 != temp_byte[2])
                        {
                            // The reply holds two little-endian 16-bit values: iout_lo from bytes
                            // 7 and 8, and iout_hi from bytes 9 and 10. For example, byte 7 = 0x34
                            // and byte 8 = 0x12 give 0x1234, which is 4660.
                            UInt16 iout_lo = temp_byte[8];
                            iout_lo <<= 8;
                            iout_lo += temp_byte[7];

                            UInt16 iout_hi = temp_byte[10];
                            iout_hi <<= 8;
                            iout_hi += temp_byte[9];

                            frmHome.SetIoutRang(iout_hi, iout_lo);
                        }
                        else
                        { usb_set_res = 2; } //Unlock fail
                    }
                    else
                    {
                        usb_set_res = 2; //Unlock fail
                    }
                }
                else
                {
                    usb_set_res = 2; //Unlock fail
                }

                // A failed unlock does not stop the run. The step advances anyway, and the 2 in
                // usb_set_res is reported at step 23 unless a later failure replaces it with 3.
                bStatus_USB_Write_In_Process++;
                // Reply-reading steps restart after only 5 ms, because the step that follows just
                // sends.
                tmr_usb_Write.Interval = 5;
                tmr_usb_Write.Start();
                return;
            }
            //----------- Enter Write mode -----------------------
            else if (bStatus_USB_Write_In_Process == 3) //process 3, Set Write mode
            {
                byte[] temp_byte = new byte[10] { 0x55, 8, 0x50, 0xff, 0xff, 0xff, 0xe0, 85, 170, 255 };
                temp_byte[9] = CrcCheck.GetChecksum(temp_byte, 1, 9);
                // Unlike step 1, this send and all later sends are not checked; a lost frame shows
                // up only as a missing or failed reply in the next step.
                SendMessage(temp_byte, 10);
                bStatus_USB_Write_In_Process++;
                tmr_usb_Write.Interval = usb_set_read_dly_ms;
                tmr_usb_Write.Start();
            }
            else if (bStatus_USB_Write_In_Process == 4) //process 4, Check Write mode reply
            {
                byte[] temp_byte = new byte[32];
                UInt32 len = 0;
                ReceiveMessage(temp_byte, ref len);
                if (0 < len)
                {
                    if (0 == CrcCheck.GetChecksum(temp_byte, 1, len))
                    {
                        // With a valid checksum, this check fails only when byte 2 is 0x15 and
                        // accepts any other value. That is the reverse of step 2, where only a
                        // non-0x15 reply is parsed.
                        if (0x15 == temp_byte[2])
                        {
                            usb_set_res = 3; //Write Mode fail
                        }
                    }
                    else
                    {
                        usb_set_res = 3; //Write Mode fail
                    }
                }
                else
                {
                    usb_set_res = 3; //Write Mode fail
                }

                bStatus_USB_Write_In_Process++;
                tmr_usb_Write.Interval = 5;
                tmr_usb_Write.Start();
                return;
            }
            //----------------- Write Base config ----------------------
            else if (bStatus_USB_Write_In_Process == 5) //process 5, Set I-Out set
            {
                // The setting goes out little-endian in bytes 7 and 8: 1000 (0x03E8) is sent as
                // 0xE8, then 0x03.
                UInt16 Iout_set = frmHome.GetIoutSet();
                byte[] temp_byte = new byte[10] { 0x55, 8, 0x50, 0xff, 0xff, 0xff, 0xed, 0xff, 0xff, 0xff };
                temp_byte[7] = (byte)(Iout_set & 0x00ff);
                temp_byte[8] = (byte)((Iout_set >> 8) & 0x00ff);
                temp_byte[9] = CrcCheck.GetChecksum(temp_byte, 1, 9);
                SendMessage(temp_byte, 10);
                bStatus_USB_Write_In_Process++;
                tmr_usb_Write.Interval = usb_set_read_dly_ms;
                tmr_usb_Write.Start();
            }
            else if (bStatus_USB_Write_In_Process == 6) //process 6, Returen
            {
                // Same reply check as step 4; any failure stores 3 and the run continues.
                byte[] temp_byte = new byte[32];
                UInt32 len = 0;
                ReceiveMessage(temp_byte, ref len);
                if (0 < len)
                {
                    if (0 == CrcCheck.GetChecksum(temp_byte, 1, len))
                    {
                        if (0x15 == temp_byte[2]) //return with NAK code, 
                        {
                            usb_set_res = 3; //Set I set fail
                        }
                    }
                    else
                    {
                        usb_set_res = 3; //Set I set fail
                    }
                }
                else
                {
                    usb_set_res = 3; //Set I set fail
                }

                bStatus_USB_Write_In_Process++;
                tmr_usb_Write.Interval = 5;
                tmr_usb_Write.Start();
                return;
            }
            else if (bStatus_USB_Write_In_Process == 7) //process 7, Send I dim off
            {
                // In dim mode 4, the dim-off levels on frmHome are forced to 0 and 0.2 before
                // sending, which replaces whatever was entered there.
                if (frmHome.GetDimMode() == 4)
                {
                    frmHome.SetDimOff_L(0);
                    frmHome.SetDimOff_H(0.2);
                }
                Double dimoff_L = frmHome.GetDimOff_L();
                // Levels are sent in whole hundredths: 0.35 becomes 35, bytes 0x23, 0x00. Byte 7
                // selects the level, 1 for low and 2 for high.
                dimoff_L = Math.Round(dimoff_L * 100);
                byte[] temp_byte = new byte[11] { 0x55, 9, 0x50, 0xff, 0xff, 0xff, 0xe5, 0xff, 0xff, 0xff, 0xff };
                temp_byte[7] = 1;
                temp_byte[8] = (byte)(((UInt32)dimoff_L) & 0x00ff);
                temp_byte[9] = (byte)((((UInt32)dimoff_L) >> 8) & 0x00ff);
                temp_byte[10] = CrcCheck.GetChecksum(temp_byte, 1, 10);
                SendMessage(temp_byte, 11);
                bStatus_USB_Write_In_Process++;
                tmr_usb_Write.Interval = usb_set_read_dly_ms;
                tmr_usb_Write.Start();
            }
            else if (bStatus_USB_Write_In_Process == 8) //process 8, check
            {
                // Checks the reply to the low dim-off level; failures store 3 without stopping.
                byte[] temp_byte = new byte[32];
                UInt32 len = 0;
                ReceiveMessage(temp_byte, ref len);
                if (0 < len)
                {
                    if (0 == CrcCheck.GetChecksum(temp_byte, 1, len))
                    {
                        if (0x15 == temp_byte[2])
                        {
                            usb_set_res = 3; //Set fail
                        }
                    }
                    else
                    {
                        usb_set_res = 3; //Set fail
                    }
                }
                else
                {
                    usb_set_res = 3; //Set fail
                }

                bStatus_USB_Write_In_Process++;
                tmr_usb_Write.Interval = 5;
                tmr_usb_Write.Start();
                return;
            }
            else if (bStatus_USB_Write_In_Process == 9) //process 9, Send I dim off high
            {
                // The low level is read and rounded the same way as in step 7, so the comparison
                // below uses the value step 7 sent.
                Double dimoff_L = frmHome.GetDimOff_L();
                Double dimoff_H = frmHome.GetDimOff_H();
                dimoff_L = Math.Round(dimoff_L * 100);
                dimoff_H = Math.Round(dimoff_H * 100);
                // The high level is kept at least 20 hundredths above the low level, and any
                // correction is written back to frmHome. With low 0.35 and high 0.50, 35 + 20 = 55
                // > 50, so 55 is sent (0x37, 0x00) and frmHome gets 0.55. In mode 4, step 7 leaves
                // 0 and 20; since 20 is not above 20, the high level is sent unchanged.
                if ((dimoff_L + 20) > dimoff_H)
                {
                    dimoff_H = dimoff_L + 20;
                    frmHome.SetDimOff_H((dimoff_H / 100));
                }
                byte[] temp_byte = new byte[11] { 0x55, 9, 0x50, 0xff, 0xff, 0xff, 0xe5, 0xff, 0xff, 0xff, 0xff };
                temp_byte[7] = 2;
                temp_byte[8] = (byte)(((UInt32)dimoff_H) & 0x00ff);
                temp_byte[9] = (byte)((((UInt32)dimoff_H) >> 8) & 0x00ff);
                temp_byte[10] = CrcCheck.GetChecksum(temp_byte, 1, 10);
                SendMessage(temp_byte, 11);
                bStatus_USB_Write_In_Process++;
                tmr_usb_Write.Interval = usb_set_read_dly_ms;
                tmr_usb_Write.Start();
            }
            else if (bStatus_USB_Write_In_Process == 10) //process 10, check, checked else fail
            {
                // Checks the reply to the high dim-off level in the same way.
                byte[] temp_byte = new byte[32];
                UInt32 len = 0;
                ReceiveMessage(temp_byte, ref len);
                if (0 < len)
                {
                    if (0 == CrcCheck.GetChecksum(temp_byte, 1, len))
                    {
                        if (0x15 == temp_byte[2])
                        {
                            usb_set_res = 3; //Set fail
                        }
                    }
                    else
                    {
                        usb_set_res = 3; //Set fail
                    }
                }
                else
                {
                    usb_set_res = 3; //Set fail
                }

                bStatus_USB_Write_In_Process++;
                tmr_usb_Write.Interval = 5;
                tmr_usb_Write.Start();
                return;
            }
            else if (bStatus_USB_Write_In_Process == 11) //process 11, check
            {
                //Init time dimming pointer
                TmrLoop = 0;
                // Only dim mode 4 writes the time-dimming table. It goes to step 12 with the
                // configuration for frmTmr's current mode loaded into TsDimLev, TsDimTim and
                // TsSlewRate. Any other mode adds 3 and jumps straight to step 14.
                if (frmHome.GetDimMode() == 4)
                {
                    frmTmr.GetConfig(frmTmr.GetMode(), ref TsDimLev, ref TsDimTim, ref TsSlewRate);
                    bStatus_USB_Write_In_Process++;
                }
                else
                {
                    //Skip time dimming setting
                    bStatus_USB_Write_In_Process += 3;
                }
                tmr_usb_Write.Interval = 100; //100ms
                tmr_usb_Write.Start();
                return;
            }
            else if (bStatus_USB_Write_In_Process == 12) //process 12, time dimming
            {
                // Steps 12 and 13 form a loop: step 12 sends one frame chosen by TmrLoop and moves
                // to 13, which checks the reply and steps back to 12. TmrLoop 0 sends the slew
                // rate, 1 to 6 send the points, and 7 sends the midnight settings, so eight frames
                // go out in all.
                if (TmrLoop == 0) //Slew
                {
                    byte[] temp_byte = new byte[11] { 0x55, 9, 0x50, 0xFF, 0xFF, 0xFF, 0xee, 0xff, 0xff, 0xff, 0xff };
                    temp_byte[7] = 0;
                    // The slew rate is split into its low byte, then its high byte, with byte 7
                    // set to 0.
                    temp_byte[8] = (byte)TsSlewRate;
                    temp_byte[9] = (byte)(TsSlewRate >> 8);
                    temp_byte[10] = CrcCheck.GetChecksum(temp_byte, 1, 10);
                    SendMessage(temp_byte, 11);
                    bStatus_USB_Write_In_Process++;
                }
                else if (TmrLoop <= 6) //point1~6
                {
                    byte[] temp_byte = new byte[12] { 0x55, 10, 0x50, 0xFF, 0xFF, 0xFF, 0xee, 0xff, 0xff, 0xff, 0xff, 0xff };
                    // Byte 7 carries the point number 1 to 6, while the arrays are read at TmrLoop
                    // - 1, so point 1 uses index 0 and point 6 uses index 5. The time goes out low
                    // byte first, and the level as a single byte.
                    temp_byte[7] = TmrLoop;
                    temp_byte[8] = (byte)((UInt16)TsDimTim[TmrLoop - 1]);
                    temp_byte[9] = (byte)(((UInt16)TsDimTim[TmrLoop - 1]) >> 8);
                    temp_byte[10] = (byte)TsDimLev[TmrLoop - 1];
                    temp_byte[11] = CrcCheck.GetChecksum(temp_byte, 1, 11);
                    SendMessage(temp_byte, 12);
                    bStatus_USB_Write_In_Process++;
                }
                else if (TmrLoop == 7) //mid night dimmming
                {
                    byte[] temp_byte = new byte[11] { 0x55, 9, 0x50, 0xFF, 0xFF, 0xFF, 0xee, 0xff, 0xff, 0xff, 0xff };
                    // Byte 7 holds 0xF0 instead of a point number, followed by one byte each from
                    // frmTmr's midnight and power-on getters.
                    temp_byte[7] = 0xF0;
                    temp_byte[8] = frmTmr.GetMidNight();
                    temp_byte[9] = frmTmr.GetPwrOnTime();
                    temp_byte[10] = CrcCheck.GetChecksum(temp_byte, 1, 10);
                    SendMessage(temp_byte, 11);
                    bStatus_USB_Write_In_Process++;
                }
                else
                {
                    // Once TmrLoop passes 7 no frame is sent, and adding 2 skips the reply check
                    // to land on step 14. TmrLoop still increments but is reset before its next
                    // use.
                    bStatus_USB_Write_In_Process += 2;
                }
                TmrLoop++;
                tmr_usb_Write.Interval = usb_set_read_dly_ms;
                tmr_usb_Write.Start();
                return;
            }
            else if (bStatus_USB_Write_In_Process == 13) //processcheck13, 
            {
                byte[] temp_byte = new byte[32];
                UInt32 len = 0;
                ReceiveMessage(temp_byte, ref len);
                if (0 < len)
                {
                    // A bad checksum or 0x15 in byte 2 marks the table write as failed, but the
                    // loop still sends the remaining frames.
                    if (0 != CrcCheck.GetChecksum(temp_byte, 1, len) || 0x15 == temp_byte[2])
                    {
                        usb_set_res = 3; //Set Time dimming fail
                    }
                }
                else
                {
                    usb_set_res = 3; //Set Time dimming fail
                }

                // Stepping back to 12 is what repeats the loop; step 12 has already advanced
                // TmrLoop.
                bStatus_USB_Write_In_Process -= 1;
                tmr_usb_Write.Interval = 5;
                tmr_usb_Write.Start();
                return;
            }
            else if (bStatus_USB_Write_In_Process == 14) //process 14, set dimming mode
            {
                // Mode 4 is never sent as such; the mode stored on frmTmr replaces it. The dim-off
                // levels on frmHome are set again to 0 and 0.2, after steps 7 and 9 have already
                // sent them.
                Byte mode = frmHome.GetDimMode();
                if (mode == 4)
                {
                    mode = frmTmr.GetMode();
                    frmHome.SetDimOff_L(0);
                    frmHome.SetDimOff_H(0.2);
                }
                byte[] temp_byte = new byte[9] { 0x55, 7, 0x50, 0xff, 0xff, 0xff, 0xea, 0xff, 0xff };
                temp_byte[7] = mode;
                temp_byte[8] = CrcCheck.GetChecksum(temp_byte, 1, 8);
                SendMessage(temp_byte, 9);
                bStatus_USB_Write_In_Process++;
                tmr_usb_Write.Interval = usb_set_read_dly_ms;
                tmr_usb_Write.Start();
            }
            else if (bStatus_USB_Write_In_Process == 15) //process 15
            {
                // Checks the reply to the dimming-mode frame; failures store 3.
                byte[] temp_byte = new byte[32];
                UInt32 len = 0;
                ReceiveMessage(temp_byte, ref len);
                if (0 < len)
                {
                    if (0 == CrcCheck.GetChecksum(temp_byte, 1, len))
                    {
                        if (0x15 == temp_byte[2])
                        {
                            usb_set_res = 3; //Set fail
                        }
                    }
                    else
                    {
                        usb_set_res = 3; //Set fail
                    }
                }
                else
                {
                    usb_set_res = 3; //Set fail
                }

                bStatus_USB_Write_In_Process++;
                tmr_usb_Write.Interval = 5;
                tmr_usb_Write.Start();
                return;
            }
            else if (bStatus_USB_Write_In_Process == 16) //process 16, NTC config
            {
                // When OTP is disabled, the defaults 1600, 1600 and 100 are sent and frmOTP is
                // reset to them. In both cases the two temperatures are multiplied by 10, so 1600
                // goes out as 16000: 0x80, then 0x3E. Values above 6553 wrap when multiplied in
                // UInt16 under default unchecked arithmetic.
                UInt16 tHigh = 1600;
                UInt16 tLow = 1600;
                Byte dim = 100;
                if (frmHome.GetLampOTPEna())
                {
                    frmOTP.GetConfig(ref tHigh, ref tLow, ref dim);
                    tHigh *= 10;
                    tLow *= 10;
                }
                else
                {
                    frmOTP.Reset_Config(tHigh, tLow, dim);
                    tHigh *= 10;
                    tLow *= 10;
                }
                // The payload is the high value and the low value, each low byte first, followed
                // by the dim byte.
                byte[] temp_byte = new byte[13] { 0x55, 11, 0x50, 0xFF, 0xFF, 0xFF, 0xf4, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff };
                temp_byte[7] = (byte)(tHigh);
                temp_byte[8] = (byte)(tHigh >> 8);
                temp_byte[9] = (byte)(tLow);
                temp_byte[10] = (byte)(tLow >> 8);
                temp_byte[11] = dim;
                temp_byte[12] = CrcCheck.GetChecksum(temp_byte, 1, 12);
                SendMessage(temp_byte, 13);
                bStatus_USB_Write_In_Process++;
                tmr_usb_Write.Interval = usb_set_read_dly_ms;
                tmr_usb_Write.Start();
                return;
            }
            else if (bStatus_USB_Write_In_Process == 17)//process 17
            {
                byte[] temp_byte = new byte[32];
                UInt32 len = 0;
                ReceiveMessage(temp_byte, ref len);
                if (0 < len)
                {
                    if (0 == CrcCheck.GetChecksum(temp_byte, 1, len))
                    {
                        // A 0x15 here only changes the text shown on frmOTP and leaves usb_set_res
                        // alone, so the overall write can still report success. Only a bad
                        // checksum or a missing reply counts as a failure.
                        String str = str_NTC_set_ok;
                        if (0x15 == temp_byte[2])
                        {
                            str = str_NTC_set_fail;
                        }
                        frmOTP.ShowStatus(str);
                    }
                    else
                    {
                        usb_set_res = 3; //Set fail
                    }
                }
                else
                {
                    usb_set_res = 3; //Set fail
                }

                bStatus_USB_Write_In_Process++;
                tmr_usb_Write.Interval = 5;
                tmr_usb_Write.Start();
                return;
            }
            else if (bStatus_USB_Write_In_Process == 18) //CLO set point configuration
            {
                // When CLO is enabled, its table is loaded and scaled in place. All 14 levels are
                // doubled, and the times at indices 1 to 12 are capped at 50 and then multiplied
                // by 1000, so 70 becomes 50 and then 50000 (0xC350). The times at indices 0 and 13
                // keep their loaded values.
                if (frmHome.GetCLOEna())
                {
                    frmCLO.GetConfig(ref CLO_DimLev, ref CLO_DimTim);
                    for (byte loop = 0; loop < 14; loop++)
                    {
                        CLO_DimLev[loop] *= 2;
                    }
                    for (byte loop = 1; loop < 13; loop++)
                    {
                        if (CLO_DimTim[loop] > 50)
                        {
                            CLO_DimTim[loop] = 50;
                        }
                        CLO_DimTim[loop] *= 1000;
                    }
                }
                // TmrLoop is reset here because steps 19 and 20 reuse it as their point counter.
                TmrLoop = 0;
                bStatus_USB_Write_In_Process++;
                tmr_usb_Write.Interval = 10; //10ms
                tmr_usb_Write.Start();
                return;
            }
            else if (bStatus_USB_Write_In_Process == 19) //process 19, CLO set point
            {
                // TmrLoop 0 sends the enable frame, with byte 8 set to 0xE0 when CLO is on and
                // 0xFF when it is off. When off, TmrLoop becomes 99, so after the reply check the
                // next pass (TmrLoop 100) sends nothing and moves to step 21.
                if (TmrLoop == 0) //CLO enable
                {
                    byte[] temp_byte = new byte[10] { 0x55, 8, 0x50, 0xFF, 0xFF, 0xFF, 0xf6, 0xff, 0xff, 0xff };
                    temp_byte[7] = TmrLoop;
                    if(frmHome.GetCLOEna())
                    {
                        temp_byte[8] = 0xE0;
                    }
                    else
                    {
                        temp_byte[8] = 0xFF;
                        TmrLoop = 99;
                    }
                    temp_byte[9] = CrcCheck.GetChecksum(temp_byte, 1, 9);
                    SendMessage(temp_byte, 10);
                    bStatus_USB_Write_In_Process++;
                }
                else if (TmrLoop <= 14) //point1~14
                {
                    // Points 1 to 14 read the tables at TmrLoop - 1, so 15 frames are sent when
                    // CLO is on. Each carries the time as two bytes, low first, then the low byte
                    // of the level.
                    byte[] temp_byte = new byte[12] { 0x55, 10, 0x50, 0xFF, 0xFF, 0xFF, 0xf6, 0xff, 0xff, 0xff, 0xff, 0xff };
                    temp_byte[7] = TmrLoop;
                    temp_byte[8] = (byte)CLO_DimTim[TmrLoop - 1];
                    temp_byte[9] = (byte)(CLO_DimTim[TmrLoop - 1] >> 8);
                    temp_byte[10] = (byte)((UInt16)CLO_DimLev[TmrLoop - 1]);
                    temp_byte[11] = CrcCheck.GetChecksum(temp_byte, 1, 11);
                    SendMessage(temp_byte, 12);
                    bStatus_USB_Write_In_Process++;
                }
                else
                {
                    // Past point 14, adding 2 skips the reply check and goes on to step 21.
                    bStatus_USB_Write_In_Process += 2;
                }
                TmrLoop++;
                tmr_usb_Write.Interval = usb_set_read_dly_ms;
                tmr_usb_Write.Start();
                return;
            }
            else if (bStatus_USB_Write_In_Process == 20) //processcheck20, 
            {
                byte[] temp_byte = new byte[32];
                UInt32 len = 0;
                ReceiveMessage(temp_byte, ref len);
                if (0 < len)
                {
                    if (0 != CrcCheck.GetChecksum(temp_byte, 1, len) || 0x15 == temp_byte[2])
                    {
                        usb_set_res = 3; //Set CLO set point fail
                    }
                }
                else
                {
                    usb_set_res = 3; //Set CLO set point fail
                }

                // As at step 13, a failure is recorded and the loop continues; stepping back to 19
                // sends the next point.
                bStatus_USB_Write_In_Process -= 1;
                tmr_usb_Write.Interval = 5;
                tmr_usb_Write.Start();
                return;
            }
            //-------------- Config Write -------------------
            else if (bStatus_USB_Write_In_Process == 21) //process 21, Init Write Setting
            {
                // This frame follows all the settings, and its reply at step 22 is the last check
                // before the result is shown.
                byte[] temp_byte = new byte[10] { 0x55, 8, 0x50, 0xff, 0xff, 0xff, 0xe1, 0x55, 0xaa, 0xff};
                temp_byte[9] = CrcCheck.GetChecksum(temp_byte, 1, 9);
                SendMessage(temp_byte, 10);
                bStatus_USB_Write_In_Process++;
                tmr_usb_Write.Interval = usb_set_read_dly_ms;
                tmr_usb_Write.Start();
            }
            else if (bStatus_USB_Write_In_Process == 22) //process 22, Return
            {
                // Last reply check; a failure stores 3 and still proceeds to the result step.
                byte[] temp_byte = new byte[32];
                UInt32 len = 0;
                ReceiveMessage(temp_byte, ref len);
                if (0 < len)
                {
                    if (0 == CrcCheck.GetChecksum(temp_byte, 1, len))
                    {
                        if (0x15 == temp_byte[2])
                        {
                            usb_set_res = 3; //return NAK, Write setting fail
                        }
                    }
                    else
                    {
                        usb_set_res = 3; //Write setting fail
                    }
                }
                else
                {
                    usb_set_res = 3; //Write setting fail
                }

                bStatus_USB_Write_In_Process++;
                tmr_usb_Write.Interval = 5;
                tmr_usb_Write.Start();
                return;
            }
            else if (bStatus_USB_Write_In_Process == 23) //process 23, show result
            {
                // Only a run with no recorded failure waits 1.8 s and goes on to step 24. Codes 1,
                // 2 and 3 each show their own error text and end here, with no read back.
                if (usb_set_res == 0)
                {
                    label_STATUS.Text = str_Wait_Reset;
                    bStatus_USB_Write_In_Process++;
                    tmr_usb_Write.Interval = 1800;//Keep in Write mode 1.8s
                    tmr_usb_Write.Start();
                    return;
                }
                else if (usb_set_res == 1)
                {
                    label_STATUS.Text = str_Err3;
                }
                else if (usb_set_res == 2)
                {
                    label_STATUS.Text = str_Err4;
                }
                else if (usb_set_res == 3)
                {
                    label_STATUS.Text = str_Err5;
                }
                //Stop, Init
                bStatus_USB_Write_In_Process = 0;
                // The step is already 0 and the toolbar buttons are enabled again, with the write
                // button's text set back to black. The timer is not restarted, so no further tick
                // runs.
                tBtn_nfc.Enabled = true;
                tBtn_wire.Enabled = true;
                tBtn_Write.Enabled = true;
                tBtn_Read.Enabled = true;
                tBtn_Save.Enabled = true;
                tBtn_Load.Enabled = true;
                tBtn_Write.ForeColor = Color.Black;
                return;
            }
            else if (bStatus_USB_Write_In_Process == 24) //process 24, finish and read back
            {
                // A clean run resets the step and buttons the same way as step 23, then calls the
                // read button's handler directly to read the settings back.
                bStatus_USB_Write_In_Process = 0;
                tBtn_nfc.Enabled = true;
                tBtn_wire.Enabled = true;
                tBtn_Write.Enabled = true;
                tBtn_Read.Enabled = true;
                tBtn_Save.Enabled = true;
                tBtn_Load.Enabled = true;
                tBtn_Write.ForeColor = Color.Black;
                bt_Read_Click(null, null);
                return;
            }
        }
        //--------------------------------
        #endregion
    }
}
