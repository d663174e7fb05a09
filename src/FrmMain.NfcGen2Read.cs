/*
 * Reads a driver's NFC tag one region at a time over serialPort1, driven by a timer, and passes
 * the decoded settings to the home, timer, OTP, CLO, DMX, D4i and DALI forms.
 * bStatus_NFC_Read_In_Process holds the current step. Step 1 sends a start frame. Steps 2 to 13
 * each parse the reply to the previous request and then ask for the next region. Step 14 parses
 * the last region, and step 15 reports the result and loops back to step 1. Every tick stops the
 * timer, and each step that wants the loop to go on restarts it with its own interval, so a step
 * that returns early ends the loop. nfc_v2_read_fail is cleared at step 2 and set by any failed
 * step; the interface family found at step 3 decides which of the later steps do real work.
 */
using System;
using System.Windows.Forms;

namespace WindowsFormsApplication_AirSet
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Runs one step per tick. A step value outside 1 to 15, including the idle value 0,
        /// matches no branch, so the tick only stops the timers and nothing restarts them until
        /// some other code sets a step and starts tmr_nfc_v2_read again.
        /// </summary>
        private void tmr_nfc_v2_read_Tick(object sender, EventArgs e)
        {
            // Both timers are stopped before any work, so no second tick can arrive while a step
            // is still talking to the port; each branch below restarts tmr_nfc_v2_read only when
            // the loop should continue.
            tmr_Connect.Stop();
            tmr_nfc_v2_read.Stop();
            update_write_Cycle(false, null);

            // With the port closed the loop ends here. The stop flag is raised, the step goes back
            // to 0 and the timer is not restarted, so a later tick will not resume the cycle.
            if (serialPort1.IsOpen == false)
            {
                bInform_NFC_Read_Stop = true;
                bStatus_NFC_Read_In_Process = 0;
                label_STATUS.Text = str_Err3;
                set_ok_flag(false);
                Change_EnableSTA_Button(true);
                return;
            }
            // Replies land in a fixed 256-byte buffer. BytesToRead is sampled once per tick, so a
            // step only sees what has arrived by the time its delay runs out.
            byte[] feedback = new byte[256];
            int iBufferSize = serialPort1.BytesToRead;

            // Step 1 opens a cycle. It is also where a stop raised during the 500 ms or 3000 ms
            // wait after step 15 takes effect, ending the loop without restarting the timer.
            if (bStatus_NFC_Read_In_Process == 1)
            {
                // The OK flag is cleared at the start of every cycle. It is only set true at step
                // 15 after a cycle with no failed step, so it is true just during the pause that
                // follows a good read.
                set_ok_flag(false);
                if (bInform_NFC_Read_Stop == true)
                {
                    bStatus_NFC_Read_In_Process = 0;
                    Change_EnableSTA_Button(true);
                    return;
                }
                // Dropping leftover input here means the bytes read at step 2 can only be the
                // reply to the frame sent below, not a late tail from the previous cycle.
                serialPort1.DiscardInBuffer();

                // A six-byte start frame whose last byte is only a placeholder; it is overwritten
                // by the checksum computed next.
                byte[] send_one =
                {
                    0x3A, 0x31, 
                    0x00, 
                    0x01, 
                    2, 
                    0xFF  
                };
                // The checksum is the byte sum of bytes 1 to 4, wrapping at 256 and leaving out
                // byte 0: 0x31 + 0x00 + 0x01 + 0x02 = 0x34, so the frame goes out ending in 0x34.
                send_one[5] = send_one[1];
                send_one[5] += send_one[2];
                send_one[5] += send_one[3];
                send_one[5] += send_one[4];

                serialPort1.Write(send_one, 0, 6);
                bStatus_NFC_Read_In_Process++;
                // nfc_v2_set_read_dly_ms is the wait between sending a request and reading its
                // reply. Every step that sends something uses it before the next tick, while steps
                // that send nothing use a short fixed interval.
                tmr_nfc_v2_read.Interval = nfc_v2_set_read_dly_ms;
                tmr_nfc_v2_read.Start();
            }
            else if (bStatus_NFC_Read_In_Process == 2)
            {
                // The reply to the start frame goes through the frame check, but the result is not
                // used. Reading it here still consumes those bytes, so they do not mix into the
                // reply to the first block request.
                if (iBufferSize > 0)
                {
                    serialPort1.Read(feedback, 0, iBufferSize);

                    nfc_v2_check_feedback(feedback);
                }
                label_STATUS.Text = str_Reading + "0%";

                // This is the only place the fail flag is cleared, once per cycle. Any later step
                // that sets it keeps it set until step 15 reads it, so one bad region marks the
                // whole cycle as failed.
                nfc_v2_read_fail = false;
                // Asks for eight blocks starting at block 0x00. Each data step after this parses
                // the reply to the request made by the step before it, then sends its own request,
                // so the region decoded in a step is always the one named in the previous step.
                nfc_v2_read_blocks(0x00, 0x08);

                bStatus_NFC_Read_In_Process++;
                tmr_nfc_v2_read.Interval = nfc_v2_set_read_dly_ms;
                tmr_nfc_v2_read.Start();
            }
            else if (bStatus_NFC_Read_In_Process == 3)
            {
                if (iBufferSize > 0)
                {
                    serialPort1.Read(feedback, 0, iBufferSize);

                    // nfc_v2_check_feedback validates the framed reply; when it passes, the 32
                    // data bytes start at index 4 of the buffer.
                    if (nfc_v2_check_feedback(feedback) == true)
                    {   
                        // Moves the 32 data bytes down to index 0 in place. Walking upward is
                        // sound because each source byte, at i + 4, lies above every index already
                        // overwritten.
                        for (byte i = 0; i < 32; i++)
                        {
                            feedback[i] = feedback[i + 4];
                        }
                        //CRC should be 0
                        if (CrcCheck.GetChecksum(feedback, 0, 32) == 0)
                        {
                            // All 32 bytes become the model string, one char per byte, with any
                            // padding or NUL bytes kept. String concatenation treats the starting
                            // null as empty.
                            string strdrivermodel = null;
                            for (byte i = 0; i < 32; i++)
                            {
                                strdrivermodel += Convert.ToChar(feedback[i]).ToString();
                            }
                            frmHome.SetDrvModel(strdrivermodel);    //HEX[00:31] to Driver Model

                            // These are the defaults when byte 0x0D matches none of the three
                            // codes below: every dim mode plus the timer and CLO buttons is shown,
                            // while DALI, D4i and DMX stay hidden.
                            bool bEna_DIM = true, bEna_ANA_V = true, bEna_PWM = true, bEna_TMR = true;
                            bool bEna_OFF = true, bEna_TMR_Btn = true, bEna_CLO = true, bEna_DAL = false, bEna_D4i = false, bEna_DMX = false;
                            string str_ANA9V = "0-9V", str_ANA10V = "0-10V", str_Timer = "Timer";
                            

                            // Byte 0x0D selects the interface family. For 0x41 every feature is
                            // first switched off, then only the dim entry is switched back on,
                            // captioned DALI; the two nested checks widen that set.
                            if (feedback[0x0D] == 0x41)
                            {
                                bEna_TMR_Btn = false;
                                bEna_CLO = false;  //0x41 = 'A' DALI found.
                                bEna_DIM = false;
                                bEna_ANA_V = false;
                                bEna_PWM = false;
                                bEna_TMR = false;
                                bEna_OFF = false;

                                bEna_DIM = true;
                                str_ANA9V = "DALI";

                                // When byte 0x11 is 0x44, this adds the timer and CLO buttons,
                                // DALI, D4i and the timer mode captioned Timer/DALI. Analog, PWM
                                // and OFF stay hidden.
                                if (feedback[0x11] == 0x44)
                                {
                                    bEna_TMR_Btn = true;
                                    bEna_CLO = true;
                                    bEna_DAL = true;
                                    bEna_D4i = true;
                                    bEna_DIM = true;
                                    str_ANA9V = "DALI";
                                    bEna_TMR = true;
                                    str_Timer = "Timer/DALI";
                                    //0x44 = 'D'
                                }

                                // When the model string begins with 0x41 0x50 0x44, nearly every
                                // feature comes back, with the analog and timer modes given DALI
                                // captions. PWM and DMX are the only ones left hidden. This check
                                // runs after the 0x11 check and overrides it.
                                if (feedback[0x00] == 0x41 && feedback[0x01] == 0x50 && feedback[0x02] == 0x44)
                                {
                                    bEna_TMR_Btn = true;
                                    bEna_CLO = true;
                                    bEna_DAL = true;
                                    bEna_D4i = true;
                                    bEna_OFF = true;
                                    bEna_DIM = true;
                                    str_ANA9V = "0-9V/DALI";
                                    bEna_ANA_V = true;
                                    str_ANA10V = "0-10V/DALI";
                                    bEna_TMR = true;
                                    str_Timer = "Timer/DALI";
                                    //0x41 0x50 0x44 ('APD')
                                }
                            }
                            // For 0x4D, only the dim entry (captioned DMX) and the DMX button are
                            // shown. The timer and CLO buttons, and the analog, PWM, timer and OFF
                            // modes, are all hidden.
                            if (feedback[0x0D] == 0x4D)
                            {
                                bEna_TMR_Btn = false;
                                bEna_CLO = false; //0x4D = 'M' 
                                bEna_DMX = true;

                                bEna_ANA_V = false;
                                bEna_PWM = false;
                                bEna_TMR = false;
                                bEna_OFF = false;
                                bEna_DIM = true;
                                str_ANA9V = "DMX";
                            }
                            // For 0x54, analog, PWM and OFF are hidden and the dim entry is
                            // captioned NoneDim. The timer and CLO buttons, and the hidden DALI,
                            // D4i and DMX buttons, keep their defaults.
                            if (feedback[0x0D] == 0x54)
                            {
                                bEna_ANA_V = false;
                                bEna_PWM = false;
                                bEna_OFF = false;
                                bEna_DIM = true;
                                str_ANA9V = "NoneDim";
                                bEna_TMR = true;
                                str_Timer = "Timer";
                            }
                           
                            // The two analog slots are addressed as 9 and 10. Slot 9 also serves
                            // as the dim entry, so its caption carries DALI, DMX or NoneDim when
                            // the family calls for it.
                            frmHome.SetDimModeAnaVisibe(9, bEna_DIM, str_ANA9V);
                            frmHome.SetDimModeAnaVisibe(10, bEna_ANA_V, str_ANA10V);
                            frmHome.SetDimModePwmVisibe(bEna_PWM);
                            frmHome.SetDimModeTmrVisibe(bEna_TMR, str_Timer);
                            frmHome.SetDimOFFVisibe(bEna_OFF);
                            frmHome.SetCLOVisibe(bEna_CLO);
                            frmHome.ReRangeDimModeIco();

                            // These toolbar flags steer the rest of the cycle: tBtn_DMX at step 5,
                            // tBtn_D4i at steps 9 to 13, and tBtn_DAL at step 14. When this step
                            // fails, they keep whatever an earlier cycle set.
                            tBtn_TMR.Visible = bEna_TMR_Btn;
                            tBtn_CLO.Visible = bEna_CLO;
                            tBtn_DAL.Visible = bEna_DAL;
                            tBtn_D4i.Visible = bEna_D4i;
                            tBtn_DMX.Visible = bEna_DMX;

                            label_STATUS.Text = str_Reading + "10%";
                        }
                        else
                        {
                            // A CRC failure marks the cycle as failed but leaves the status text
                            // at its last percentage. A failed frame check or an empty buffer also
                            // switches the text to str_Search.
                            nfc_v2_read_fail = true;
                        }
                    }
                    else
                    {
                        nfc_v2_read_fail = true;
                        label_STATUS.Text = str_Search;
                    }
                }
                else
                {
                    nfc_v2_read_fail = true;
                    label_STATUS.Text = str_Search;
                }
                // The next region is requested even after a failure, so every cycle runs on to
                // step 15 rather than stopping partway.
                nfc_v2_read_blocks(0x10, 0x08);//16

                bStatus_NFC_Read_In_Process++;
                tmr_nfc_v2_read.Interval = nfc_v2_set_read_dly_ms;
                tmr_nfc_v2_read.Start();
            }
            else if (bStatus_NFC_Read_In_Process == 4)
            {
                if (iBufferSize > 0)
                {
                    // Parsing follows the pattern of step 3: frame check, shift of the data to
                    // index 0, then the 32-byte CRC.
                    serialPort1.Read(feedback, 0, iBufferSize);

                    if (nfc_v2_check_feedback(feedback) == true)
                    {
                        for (byte i = 0; i < 32; i++)
                        {
                            feedback[i] = feedback[i + 4];
                        }

                        //CRC should be 0
                        if (CrcCheck.GetChecksum(feedback, 0, 32) == 0)
                        {
                            // The current limits are big-endian words at bytes 0 to 1 and 2 to 3;
                            // for example, 0x01 0xF4 gives 500.
                            ushort IoutMin = feedback[0x00];
                            IoutMin <<= 8;
                            IoutMin += feedback[0x01];
                            ushort IoutMax = feedback[0x02];
                            IoutMax <<= 8;
                            IoutMax += feedback[0x03];
                            frmHome.SetIoutRang(IoutMin, IoutMax);


                            // The dim-off thresholds are stored in hundredths, so bytes 0x03 0xE8
                            // (1000) become 10.0. The high value comes from bytes 8 to 9 and the
                            // low one from bytes 10 to 11.
                            ushort DimOff_H = (ushort)((feedback[0x08] << 8) + feedback[0x09]);
                            ushort DimOff_L = (ushort)((feedback[0x0A] << 8) + feedback[0x0B]);

                            double DIMx = DimOff_L;
                            DIMx /= 100;
                            frmHome.SetDimOff_L(DIMx);

                            DIMx = DimOff_H;
                            DIMx /= 100;
                            frmHome.SetDimOff_H(DIMx); 


                            // Each step writes its percentage only on success, so the status line
                            // shows the last step that parsed cleanly, or str_Search.
                            label_STATUS.Text = str_Reading + "20%";
                        }
                        else
                        {
                            nfc_v2_read_fail = true;
                        }
                    }
                    else
                    {
                        nfc_v2_read_fail = true;
                        label_STATUS.Text = str_Search;
                    }
                }
                else
                {
                    nfc_v2_read_fail = true;
                    label_STATUS.Text = str_Search;
                }

                nfc_v2_read_blocks(0x20, 0x08);//32

                bStatus_NFC_Read_In_Process++;
                tmr_nfc_v2_read.Interval = nfc_v2_set_read_dly_ms;
                tmr_nfc_v2_read.Start();
            }
            else if (bStatus_NFC_Read_In_Process == 5)
            {
                if (iBufferSize > 0)
                {
                    serialPort1.Read(feedback, 0, iBufferSize);

                    if (nfc_v2_check_feedback(feedback) == true)
                    {
                        for (byte i = 0; i < 32; i++)
                        {
                            feedback[i] = feedback[i + 4];
                        }

                        //CRC should be 0
                        if (CrcCheck.GetChecksum(feedback, 0, 32) == 0)
                        {
                            // Output current comes from bytes 0 to 1 and the dimming mode from
                            // byte 2. How bytes 4 onward are read depends on the DMX button and on
                            // the mode.
                            ushort Iout = feedback[0x00];
                            Iout <<= 8;
                            Iout += feedback[0x01];
                            byte Mode = feedback[0x02];

                            // Bytes 4 to 5 are read as a DMX address only when step 3 showed the
                            // DMX button. The timer branch below reads the same two bytes as its
                            // first level.
                            if (tBtn_DMX.Visible == true)
                            {
                            	ushort Dmx_Addr = feedback[0x04];
                            	Dmx_Addr <<= 8;
                            	Dmx_Addr += feedback[0x05];
                            	frmDMX.Set_ShortAddr(Dmx_Addr);
                            }

                            
                            frmHome.SetIoutRead(Iout);
                            frmHome.ResetIoutSet(Iout);
                            frmHome.SetDimModeNFC(Mode);
                            frmTmr.SetModeNFC(Mode);

                            // Only these three mode codes carry a timer profile. For any other
                            // mode, TsDimLev, TsDimTim and TsSlewRate keep their values from an
                            // earlier read.
                            if (Mode == 0x0B || Mode == 0x0E || Mode == 0x0F)
                            {
                                ushort lev; //Level
                                ushort tim; //Time
                                // Six level/time pairs, four bytes each starting at byte 4, with
                                // each word big-endian. The last pair ends at byte 27.
                                for (byte i = 0; i < 6; i++)
                                {
                                    lev = feedback[i * 4 + 4];//0x04(4)  0x08(8)  0x0C(12) 0x10(16) 0x14(20) 0x18(24)
                                    lev <<= 8;
                                    lev += feedback[i * 4 + 5];

                                    tim = feedback[i * 4 + 6];//0x06(6)  0x0A(10) 0x0E(14) 0x12(18) 0x16(22) 0x1A(26)
                                    tim <<= 8;
                                    tim += feedback[i * 4 + 7];

                                    TsDimLev[i] = lev;
                                    TsDimTim[i] = tim;
                                }
                                // The sixth time word is copied out as the slew rate before any
                                // scaling. The time scaling below stops at index 4, so this entry
                                // stays raw in the array as well.
                                TsSlewRate = (ushort)TsDimTim[5];

                                
                                // Levels are rescaled from a 0–1024 range to a percentage and
                                // rounded to an integer. For example, 512 gives 50.0 → 50, 1023
                                // gives 99.90 → 100, and 128 gives exactly 12.5, which
                                // Math.Round's default midpoint rule sends to the even 12.
                                for (byte i = 0; i < 6; i++)
                                {
                                    double tmp2 = TsDimLev[i];
                                    tmp2 *= 100;
                                    tmp2 /= 1024;
                                    TsDimLev[i] = (ushort)Math.Round(tmp2);

                                    if (tmp2 - TsDimLev[i] > 0.6)
                                    {
                                        TsDimLev[i]++;
                                    }
                                }

                                // Only in mode 0x0E are the first five times multiplied by 100
                                // before they are handed on. The sixth entry, the slew rate, is
                                // left as read.
                                if (Mode == 0x0E)
                                {
                                    for (byte i = 0; i < 5; i++)
                                    {
                                        double tmp2 = TsDimTim[i];
                                        tmp2 *= 100;
                                        TsDimTim[i] = (ushort)tmp2;
                                    }
                                }

                             
                                // Byte 0x1C (28), just past the six pairs, is passed on as the
                                // midnight setting.
                                frmTmr.SetConfig(Mode, TsDimLev, TsDimTim, TsSlewRate);
                                frmTmr.SetMidNight(feedback[0x1C]);
                            }
                            label_STATUS.Text = str_Reading + "30%";
                          }
                        else
                        {
                            nfc_v2_read_fail = true;
                        }
                    }
                    else
                    {
                        nfc_v2_read_fail = true;
                        label_STATUS.Text = str_Search;
                    }
                }
                else
                {
                    nfc_v2_read_fail = true;
                    label_STATUS.Text = str_Search;
                }
                // Region 0x28 follows; its reply is decoded at step 6.
                nfc_v2_read_blocks(0x28, 0x08);//40

                bStatus_NFC_Read_In_Process++;
                tmr_nfc_v2_read.Interval = nfc_v2_set_read_dly_ms;
                tmr_nfc_v2_read.Start();
            }
            else if (bStatus_NFC_Read_In_Process == 6)
            {
                if (iBufferSize > 0)
                {
                    serialPort1.Read(feedback, 0, iBufferSize);


                    if (nfc_v2_check_feedback(feedback) == true)
                    {
                        for (byte i = 0; i < 32; i++)
                        {
                            feedback[i] = feedback[i + 4];
                        }

                        if (CrcCheck.GetChecksum(feedback, 0, 32) == 0)
                        {
                            ushort OTP_TOffHigh, OTP_DurationHigh;
                            byte OTP_LumiAdjRating;
                            // Both OTP times are stored ten times larger and divided with integer
                            // division: raw 16000 gives 1600 and raw 15 gives 1. The duration
                            // comes from bytes 4 to 5 and Toff from bytes 6 to 7.
                            OTP_DurationHigh = (ushort)(((feedback[0x04] << 8) + feedback[0x05]) / 10);  //High BIN Duration
                            OTP_TOffHigh = (ushort)(((feedback[0x06] << 8) + feedback[0x07]) / 10);  //High BIN Toff
                            OTP_LumiAdjRating = feedback[0x11];

                            byte OTPLockedParemetersReadBack = feedback[0x12];
                            
                            // Both times are clamped into 1–1600, and then the duration is capped
                            // at Toff. For example, a raw Toff of 20000 and a raw duration of
                            // 30000 become 2000 and 3000, both clamp to 1600, and the duration
                            // stays 1600. A raw value of 5 divides to 0 and is raised to 1.
                            if (OTP_TOffHigh > 1600)
                            {
                                OTP_TOffHigh = 1600;
                            }

                            if (OTP_DurationHigh > 1600)
                            {
                                OTP_DurationHigh = 1600;
                            }
                            if (OTP_TOffHigh < 1)
                            {
                                OTP_TOffHigh = 1;
                            }
                            if (OTP_DurationHigh < 1)
                            {
                                OTP_DurationHigh = 1;
                            }
                            if (OTP_DurationHigh > OTP_TOffHigh)
                            {
                                OTP_DurationHigh = OTP_TOffHigh;
                            }

                            // The luminance rating is kept as read when it is between 1 and 99. A
                            // value of 100 or more, and a value of 0, both become 100.
                            if (OTP_LumiAdjRating > 99)
                            {
                                OTP_LumiAdjRating = 100;
                            }
                            if (OTP_LumiAdjRating < 1)
                            {
                                OTP_LumiAdjRating = 100;
                            }

                            // Only the exact byte 0xE0 at 0x12 counts as enabled. The OTP form is
                            // reloaded only when the home form then reports OTP as enabled, so a
                            // disabled tag leaves that form's earlier values in place.
                            if (OTPLockedParemetersReadBack == 0xE0)
                            {
                                frmHome.SetLampOTPEna(true);
                            }
                            else
                            {
                                frmHome.SetLampOTPEna(false);
                            }
                            if (frmHome.GetLampOTPEna() == true)
                            {
                                frmOTP.Reset_Config(OTP_TOffHigh, OTP_DurationHigh, OTP_LumiAdjRating);
                            }
                            label_STATUS.Text = str_Reading + "40%";
                        }
                        else
                        {
                            nfc_v2_read_fail = true;
                        }
                    }
                    else
                    {
                        nfc_v2_read_fail = true;
                        label_STATUS.Text = str_Search;
                    }
                   }
                else
                {
                    nfc_v2_read_fail = true;
                    label_STATUS.Text = str_Search;
                }
                nfc_v2_read_blocks(0x30, 0x08);//48

                bStatus_NFC_Read_In_Process++;
                tmr_nfc_v2_read.Interval = nfc_v2_set_read_dly_ms;
                tmr_nfc_v2_read.Start();
            }
            else if (bStatus_NFC_Read_In_Process == 7)
            {
                if (iBufferSize > 0)
                {
                    serialPort1.Read(feedback, 0, iBufferSize);

                    if (nfc_v2_check_feedback(feedback) == true)
                    {
                        for (byte i = 0; i < 32; i++)
                        {
                            feedback[i] = feedback[i + 4];
                        }

                        if (CrcCheck.GetChecksum(feedback, 0, 32) == 0)
                        {
                            ushort lev;
                            ushort tim;

                            // Byte 30 holds the CLO flag, past the seven pairs at bytes 0 to 27.
                            // Only the exact value 0xE0 enables it.
                            if (feedback[0x001E] == 0xE0) //30 (0-based index)
                            {
                                frmHome.SetCLOEna(true);
                            }
                            else
                            {
                                frmHome.SetCLOEna(false);
                            }

                            // With CLO disabled, nothing is copied, and CLO_DimLev and CLO_DimTim
                            // keep their earlier contents.
                            if (frmHome.GetCLOEna() == true)
                            {
                                // These are the first seven of fourteen CLO points, four bytes
                                // each from byte 0, with a big-endian level then a big-endian
                                // time; they go into indexes 0 to 6, and step 8 fills 7 to 13.
                                for (byte i = 0; i < 7; i++)
                                {
                                    lev = feedback[i * 4];
                                    lev <<= 8;
                                    lev += feedback[i * 4 + 1];

                                    tim = feedback[i * 4 + 2];
                                    tim <<= 8;
                                    tim += feedback[i * 4 + 3];

                                    CLO_DimLev[i] = lev;
                                    CLO_DimTim[i] = tim;
                                }
                            }
                            label_STATUS.Text = str_Reading + "50%";
                        }
                        else
                        {
                            nfc_v2_read_fail = true;
                        }
                    }
                    else
                    {
                        nfc_v2_read_fail = true;
                        label_STATUS.Text = str_Search;
                    }
                }
                else
                {
                    nfc_v2_read_fail = true;
                    label_STATUS.Text = str_Search;
                }
                nfc_v2_read_blocks(0x38, 0x08);//56

                bStatus_NFC_Read_In_Process++;
                tmr_nfc_v2_read.Interval = nfc_v2_set_read_dly_ms;
                tmr_nfc_v2_read.Start();
            }
            else if (bStatus_NFC_Read_In_Process == 8)
            {
                if (iBufferSize > 0)
                {
                    serialPort1.Read(feedback, 0, iBufferSize);


                    if (nfc_v2_check_feedback(feedback) == true)
                    {
                        for (byte i = 0; i < 32; i++)
                        {
                            feedback[i] = feedback[i + 4];
                        }

                        if (CrcCheck.GetChecksum(feedback, 0, 32) == 0)
                        {
                            ushort lev;
                            ushort tim;
                            // This uses the home form's CLO flag as last set, normally by step 7
                            // of this same cycle.
                            if (frmHome.GetCLOEna() == true)
                            {
                                for (byte i = 0; i < 7; i++)
                                {
                                    lev = feedback[i * 4];
                                    lev <<= 8;
                                    lev += feedback[i * 4 + 1];

                                    tim = feedback[i * 4 + 2];
                                    tim <<= 8;
                                    tim += feedback[i * 4 + 3];

                                    // The second region continues the same layout, so its seven
                                    // pairs land at indexes 7 to 13.
                                    CLO_DimLev[i + 7] = lev;
                                    CLO_DimTim[i + 7] = tim;
                                }
                            }
                            label_STATUS.Text = str_Reading + "60%";
                        }
                        else
                        {
                            nfc_v2_read_fail = true;
                        }
                    }
                    else
                    {
                        nfc_v2_read_fail = true;
                        label_STATUS.Text = str_Search;
                    }
                }
                else
                {
                    nfc_v2_read_fail = true;
                    label_STATUS.Text = str_Search;
                }
                // The conversion below runs whenever CLO is enabled, whether or not this step's
                // reply passed, and it always covers all fourteen entries.
                if (frmHome.GetCLOEna() == true)
                {
                    // Levels go from a 0–1024 scale to a percentage rounded to half steps. A
                    // fraction above 0.5 rounds up to the next integer, a fraction between 0 and
                    // 0.5 becomes .5, and an exact .0 or .5 stays. For example, 300 gives 29.297 →
                    // 29.5, 700 gives 68.359 → 68.5, and 1000 gives 97.656 → 98.
                    for (byte i = 0; i < 7 * 2; i++)
                    {
                        double aa = (double)CLO_DimLev[i];
                        aa *= 100;
                        aa /= 1024;
                        double bb = aa - Math.Truncate(aa);
                        if (bb > 0.5)
                        {
                            aa = Math.Truncate(aa) + 1;
                        }
                        else if (bb != 0.5 && bb != 0)
                        {
                            aa = Math.Truncate(aa) + 0.5;
                        }
                        CLO_DimLev[i] = (decimal)aa;
                    }

                    // Times from index 1 onward are divided by 1000 and truncated, so 5000 becomes
                    // 5 and 999 becomes 0. Index 0 is passed on as read.
                    for (byte i = 1; i < 7 * 2; i++)
                    {
                        CLO_DimTim[i] = (ushort)(CLO_DimTim[i] / 1000);
                    }

                    frmCLO.SetConfig(CLO_DimLev, CLO_DimTim);
                }

                // The next request is region 0x60, not 0x40; step 9 takes the version and counters
                // from it.
                nfc_v2_read_blocks(0x60, 0x08);//96

                bStatus_NFC_Read_In_Process++;
                tmr_nfc_v2_read.Interval = nfc_v2_set_read_dly_ms;
                tmr_nfc_v2_read.Start();
            }
            else if (bStatus_NFC_Read_In_Process == 9)
            {
                if (iBufferSize > 0)
                {
                    serialPort1.Read(feedback, 0, iBufferSize);


                    if (nfc_v2_check_feedback(feedback) == true)
                    {
                        for (byte i = 0; i < 32; i++)
                        {
                            feedback[i] = feedback[i + 4];
                        }

                        // This step has only the frame check and no 32-byte CRC check; each of the
                        // two counter records below carries its own check byte instead.
                        string HM1 = null;

                        ushort hours_rec1 = 0;
                        ushort hours_rec2 = 0;

                        // Update FW Ver
                        byte T_Major = feedback[0];
                        byte T_Minor = feedback[1];
                        // A blank 0xFF reads as major 1 or minor 0, so an unprogrammed version
                        // shows as 1.0.
                        if (T_Major == 0xFF)
                        {
                            T_Major = 0x01;
                        }
                        if (T_Minor == 0xFF)
                        {
                            T_Minor = 0x00;
                        }

                        frmHome.SetFwRevision((T_Major).ToString() + "." + (T_Minor).ToString());

                        // Two four-byte counter records sit at bytes 4 to 7 and 8 to 11. Each
                        // holds a big-endian hour count, a start-count byte and a check byte equal
                        // to the wrapped byte sum of the first three. The pattern 00 00 FF FF in
                        // the first record is read as no data and shows 0 hours.
                        if (feedback[4] == 0 && feedback[5] == 0 && 0xFF == feedback[6] && 0xFF == feedback[7])
                        {
                            HM1 = "0 " + str_Hours; //not data ? 
                        }
                        else
                        {
                            // A record whose check byte does not match counts as 0 hours. For
                            // example, 00 64 05 69 is valid because 0x00 + 0x64 + 0x05 = 0x69, and
                            // it gives 100 hours.
                            if ((byte)(feedback[4] + feedback[5] + feedback[6]) != feedback[7])
                            {
                                hours_rec1 = 0;
                            }
                            else
                            {
                                hours_rec1 = feedback[4];
                                hours_rec1 <<= 8;
                                hours_rec1 += feedback[5];
                            }
                            if ((byte)(feedback[8] + feedback[9] + feedback[10]) != feedback[11])
                            {
                                hours_rec2 = 0;
                            }
                            else
                            {
                                hours_rec2 = feedback[8];
                                hours_rec2 <<= 8;
                                hours_rec2 += feedback[9];
                            }

                            // The larger of the two counts wins, so one corrupt or stale record
                            // does not hide the count held in the other.
                            if (hours_rec1 > hours_rec2)
                            {
                                HM1 = (hours_rec1).ToString();
                            }
                            else
                            {
                                HM1 = (hours_rec2).ToString();
                            }
                            HM1 = HM1 + " " + str_Hours;
                        }
                        frmCLO.SetTotalHours(HM1);


                        //Power ON count
                        decimal c = 0;
                        // When the second record begins FF FF and its last two bytes are equal,
                        // byte 10 is used directly. Otherwise each valid record offers its third
                        // byte, with 0xFF read as 0, and the larger of the two is taken.
                        if (0xFF == feedback[8] && 0xFF == feedback[9] && feedback[10] == feedback[11])
                        {
                            c = feedback[10]; //not data?
                        }
                        else
                        {
                            byte Start_1;
                            if ((byte)(feedback[4] + feedback[5] + feedback[6]) != feedback[7])
                            {
                                Start_1 = 0;
                            }
                            else
                            {
                                Start_1 = feedback[6];
                                if (Start_1 == 0xFF)
                                {
                                    Start_1 = 0;
                                }
                            }

                            byte Start_2;
                            if ((byte)(feedback[8] + feedback[9] + feedback[10]) != feedback[11])
                            {
                                Start_2 = 0;
                            }
                            else
                            {
                                Start_2 = feedback[10];
                                if (Start_2 == 0xFF)
                                {
                                    Start_2 = 0;
                                }
                            }

                            if (Start_1 > Start_2)
                            {
                                c = Start_1;
                            }
                            else
                            {
                                c = Start_2;
                            }
                        }

                        // c is a decimal, so halving keeps the fraction: a count of 5 becomes 2.5.
                        c /= 2;
                        frmTmr.SetPwrOnTime(c);

                        label_STATUS.Text = str_Reading + "70%";
                    }
                    else
                    {
                        nfc_v2_read_fail = true;
                        label_STATUS.Text = str_Search;
                    }
                }
                else
                {
                    nfc_v2_read_fail = true;
                    label_STATUS.Text = str_Search;
                }

                // Without D4i, steps 10 to 13 have nothing to parse, so no request goes out and
                // the next tick comes after only 20 ms.
                if (tBtn_D4i.Visible == true)
                {
                    nfc_v2_read_blocks(0x58, 0x08);//88

                    tmr_nfc_v2_read.Interval = nfc_v2_set_read_dly_ms;
                }
                else
                {
                    tmr_nfc_v2_read.Interval = 20;
                }
                bStatus_NFC_Read_In_Process++;
                tmr_nfc_v2_read.Start();
            }
            else if (bStatus_NFC_Read_In_Process == 10)
            {
                // Steps 10 to 13 do real work only when step 3 showed the D4i button. Otherwise
                // each one passes straight on after 20 ms without touching the port.
                if (tBtn_D4i.Visible == true)
                {
                    if (iBufferSize > 0)
                    {
                        serialPort1.Read(feedback, 0, iBufferSize);


                        if (nfc_v2_check_feedback(feedback) == true)
                        {
                            for (byte i = 0; i < 32; i++)
                            {
                                feedback[i] = feedback[i + 4];
                            }

                            if (CrcCheck.GetChecksum(feedback, 0, 32) == 0)
                            {
                                // GTIN is the first six bytes read big-endian, a 48-bit value. The
                                // identification number is the next eight bytes, which fill all 64
                                // bits of a ulong.
                                ulong GTIN = 0;
                                for (byte i = 0; i < 6; i++)
                                {
                                    GTIN <<= 8;
                                    GTIN |= feedback[i];
                                }
                                
                                ulong ID_Number = 0;
                                for (byte i = 6; i < 14; i++)
                                {
                                    ID_Number <<= 8;
                                    ID_Number |= feedback[i];
                                }

                                // Bytes 14 to 17 are single-byte fields passed on raw. After them
                                // come big-endian words at 18–19, 20–21, 22–23 and 24–25, a
                                // three-byte light output at 26–28, and the CRI at byte 29.
                                byte Rated_Life = feedback[0x0E];
                                byte Rated_Temp = feedback[0x0F];

                                byte Man_YY = feedback[0x10];
                                byte Man_WW = feedback[0x11];

                                ushort InputPwr = 0;
                                for (byte i = 18; i < 20; i++)
                                {
                                    InputPwr <<= 8;
                                    InputPwr |= feedback[i];
                                }

                                ushort InputPwrMin = 0;
                                for (byte i = 20; i < 22; i++)
                                {
                                    InputPwrMin <<= 8;
                                    InputPwrMin |= feedback[i];
                                }

                                ushort AcVoltMin = 0;
                                for (byte i = 22; i < 24; i++)
                                {
                                    AcVoltMin <<= 8;
                                    AcVoltMin |= feedback[i];
                                }

                                ushort AcVoltMax = 0;
                                for (byte i = 24; i < 26; i++)
                                {
                                    AcVoltMax <<= 8;
                                    AcVoltMax |= feedback[i];
                                }

                                uint LightOutput = 0;
                                for (byte i = 26; i < 29; i++)
                                {
                                    LightOutput <<= 8;
                                    LightOutput |= feedback[i];
                                }

                                byte CRI = feedback[0x001D];

                                frmD4i.Show_GTIN(GTIN);
                                frmD4i.Show_ID_Number(ID_Number);
                                frmD4i.Show_Rated_Life(Rated_Life);
                                frmD4i.Show_Rated_Temp(Rated_Temp);
                                frmD4i.Show_Man_YY(Man_YY);
                                frmD4i.Show_Man_WW(Man_WW);
                                frmD4i.Show_InputPwr(InputPwr);
                                frmD4i.Show_InputPwrMin(InputPwrMin);
                                frmD4i.Show_AcVoltMin(AcVoltMin);
                                frmD4i.Show_AcVoltMax(AcVoltMax);
                                frmD4i.Show_LightOutput(LightOutput);
                                frmD4i.Show_CRI(CRI);
                                label_STATUS.Text = str_Reading + "80%";
                            }
                            else
                            {
                                nfc_v2_read_fail = true;
                            }
                        }
                        else
                        {
                            nfc_v2_read_fail = true;
                            label_STATUS.Text = str_Search;
                        }
                    }
                    else
                    {
                        nfc_v2_read_fail = true;
                        label_STATUS.Text = str_Search;
                    }
                    nfc_v2_read_blocks(0x68, 0x08);//104

                    tmr_nfc_v2_read.Interval = nfc_v2_set_read_dly_ms;

                    bStatus_NFC_Read_In_Process++;
                    tmr_nfc_v2_read.Start();
                }
                else
                {
                    bStatus_NFC_Read_In_Process++;
                    tmr_nfc_v2_read.Interval = 20;
                    tmr_nfc_v2_read.Start();
                }
            }
            else if (bStatus_NFC_Read_In_Process == 11)
            {
                if (tBtn_D4i.Visible == true)
                {
                    if (iBufferSize > 0)
                    {
                        serialPort1.Read(feedback, 0, iBufferSize);


                        if (nfc_v2_check_feedback(feedback) == true)
                        {
                            for (byte i = 0; i < 32; i++)
                            {
                                feedback[i] = feedback[i + 4];
                            }
                            if (CrcCheck.GetChecksum(feedback, 0, 32) == 0)
                            {
                                // Bytes 0 to 1 give the CCT as a big-endian word, and byte 2 gives
                                // the display type.
                                ushort CCT = 0;

                                byte DisTyp;
                                string Color = null;
                                byte Dyn_POC;
                                ushort Rated_Starts;
                                byte BPS_Sta;

                                for (byte i = 0; i < 2; i++)
                                {
                                    CCT <<= 8;
                                    CCT |= feedback[i];
                                }



                                DisTyp = feedback[0x02];


                                for (byte i = 3; i < 27; i++)
                                {
                                    Color += Convert.ToChar(feedback[i]).ToString();
                                }

                                // The colour field covers bytes 3–26, 24 characters, and is cut at
                                // the first NUL. With no NUL (IndexOf gives -1) all 24 are kept; a
                                // NUL at index 0 makes the colour null.
                                int iCharLength = Color.IndexOf('\0');
                                if (iCharLength > 0)
                                {
                                    Color = Color.Remove(iCharLength, Color.Length - iCharLength);
                                }
                                else if (iCharLength == 0)
                                {
                                    Color = null;
                                }

                                // The rated starts are a big-endian word at bytes 27 to 28, just
                                // after the colour field.
                                Rated_Starts = 0;
                                for (byte i = 27; i < 29; i++)
                                {
                                    Rated_Starts <<= 8;
                                    Rated_Starts |= feedback[i];
                                }

                                BPS_Sta = feedback[0x1D];
                                //Write D4i UI
                                frmD4i.Show_CCT(CCT);
                                frmD4i.Show_DisTyp(DisTyp);        
                                frmD4i.Show_Color(Color);
                                frmD4i.Show_Rated_Starts(Rated_Starts);          
                                frmD4i.Show_BPS_Sta(BPS_Sta);
                                label_STATUS.Text = str_Reading + "85%";
                            }
                            else
                            {
                                nfc_v2_read_fail = true;
                            }
                        }
                        else
                        {
                            nfc_v2_read_fail = true;
                            label_STATUS.Text = str_Search;
                        }
                    }
                    else
                    {
                        nfc_v2_read_fail = true;
                        label_STATUS.Text = str_Search;
                    }
                    nfc_v2_read_blocks(0x70, 0x08);//112

                    tmr_nfc_v2_read.Interval = nfc_v2_set_read_dly_ms;

                    bStatus_NFC_Read_In_Process++;
                    tmr_nfc_v2_read.Start();
                }
                else
                {
                    bStatus_NFC_Read_In_Process++;
                    tmr_nfc_v2_read.Interval = 20;
                    tmr_nfc_v2_read.Start();
                }
            }
            else if (bStatus_NFC_Read_In_Process == 12)
            {
                if (tBtn_D4i.Visible == true)
                {
                    // Cleared first, so step 13 never appends to the last cycle's string.
                    frmD4i.Show_ID_String(null);
                    if (iBufferSize > 0)
                    {
                        serialPort1.Read(feedback, 0, iBufferSize);

                        if (nfc_v2_check_feedback(feedback) == true)
                        {
                            for (byte i = 0; i < 32; i++)
                            {
                                feedback[i] = feedback[i + 4];
                            }

                            if (CrcCheck.GetChecksum(feedback, 0, 32) == 0)
                            {
                                string strIDStr = null;
                                // Only the first 30 of the 32 bytes are taken as characters, with
                                // NULs kept. Step 13 appends 30 more from the next region, giving
                                // a 60-character string.
                                for (byte i = 0; i < 30; i++)
                                {
                                    strIDStr += Convert.ToChar(feedback[i]).ToString();
                                }
                                frmD4i.Show_ID_String(strIDStr);
                                label_STATUS.Text = str_Reading + "90%";
                            }
                            else
                            {
                                nfc_v2_read_fail = true;
                            }
                        }
                        else
                        {
                            nfc_v2_read_fail = true;
                            label_STATUS.Text = str_Search;
                        }
                    }
                    else
                    {
                        nfc_v2_read_fail = true;
                        label_STATUS.Text = str_Search;
                    }
                    nfc_v2_read_blocks(0x78, 0x08);//120

                    bStatus_NFC_Read_In_Process++;
                    tmr_nfc_v2_read.Interval = nfc_v2_set_read_dly_ms;
                    tmr_nfc_v2_read.Start();
                }
                else
                {
                    bStatus_NFC_Read_In_Process++;
                    tmr_nfc_v2_read.Interval = 20;
                    tmr_nfc_v2_read.Start();
                }
            }
            else if (bStatus_NFC_Read_In_Process == 13)
            {
                if (tBtn_D4i.Visible == true)
                {
                    if (iBufferSize > 0)
                    {
                        serialPort1.Read(feedback, 0, iBufferSize);

                        if (nfc_v2_check_feedback(feedback) == true)
                        {
                            for (byte i = 0; i < 32; i++)
                            {
                                feedback[i] = feedback[i + 4];
                            }

                            if (CrcCheck.GetChecksum(feedback, 0, 32) == 0)
                            {
                                string strIDStr = null;
                                for (byte i = 0; i < 30; i++)
                                {
                                    strIDStr += Convert.ToChar(feedback[i]).ToString();
                                }
                                // This appends to the string that step 12 showed. Since step 12
                                // clears it before reading, a failed step 12 leaves only this
                                // region's characters.
                                string strIdString = frmD4i.Get_ID_String();
                                strIdString += strIDStr;
                                frmD4i.Show_ID_String(strIdString);
                                label_STATUS.Text = str_Reading + "95%";
                            }
                            else
                            {
                                nfc_v2_read_fail = true;
                            }
                        }
                        else
                        {
                            nfc_v2_read_fail = true;
                            label_STATUS.Text = str_Search;
                        }
                    }
                    else
                    {
                        nfc_v2_read_fail = true;
                        label_STATUS.Text = str_Search;
                    }
                    // Region 0x48 carries the DALI settings parsed at step 14. It is requested
                    // only on this D4i path, but step 3 always sets tBtn_DAL and tBtn_D4i to the
                    // same value, so whenever step 14 parses, this request has already gone out.
                    nfc_v2_read_blocks(0x48, 0x08);//72

                    bStatus_NFC_Read_In_Process++;
                    tmr_nfc_v2_read.Interval = nfc_v2_set_read_dly_ms;
                    tmr_nfc_v2_read.Start();
                }
                else
                {
                    bStatus_NFC_Read_In_Process++;
                    tmr_nfc_v2_read.Interval = 20;
                    tmr_nfc_v2_read.Start();
                }
            }
            else if (bStatus_NFC_Read_In_Process == 14)
            {
                // The DALI settings are single bytes 0 to 9 plus byte 28, each passed to the DALI
                // form unchanged.
                if (tBtn_DAL.Visible == true)
                {
                    if (iBufferSize > 0)
                    {
                        serialPort1.Read(feedback, 0, iBufferSize);

                        if (nfc_v2_check_feedback(feedback) == true)
                        {
                            for (byte i = 0; i < 32; i++)
                            {
                                feedback[i] = feedback[i + 4];
                            }

                            if (CrcCheck.GetChecksum(feedback, 0, 32) == 0)
                            {
                                frmDAL.Set_ShortAddr(feedback[0]);
                                frmDAL.Set_DimmCurve(feedback[1]);
                                frmDAL.Set_PowerOnLevel(feedback[2]);
                                frmDAL.Set_SystemFailureLevel(feedback[3]);
                                frmDAL.Set_MinimumLevel(feedback[4]);
                                frmDAL.Set_MaximumLevel(feedback[5]);
                                frmDAL.Set_FadeRate(feedback[6]);
                                frmDAL.Set_FadeTime(feedback[7]);
                                frmDAL.Set_ExtFadeTimeBase(feedback[8]);
                                frmDAL.Set_ExtFadeTimeMult(feedback[9]);
                                frmDAL.Set_EOF(feedback[28]);
                                label_STATUS.Text = str_Reading + "100%";
                            }
                            else
                            {
                                nfc_v2_read_fail = true;
                            }
                        }
                        else
                        {
                            nfc_v2_read_fail = true;
                            label_STATUS.Text = str_Search;
                        }
                    }
                    else
                    {
                        nfc_v2_read_fail = true;
                        label_STATUS.Text = str_Search;
                    }

                    // This is the last data step: nothing more is requested, so step 15 follows
                    // after 20 ms.
                    bStatus_NFC_Read_In_Process++;
                    tmr_nfc_v2_read.Interval = 20;
                    tmr_nfc_v2_read.Start();
                }
                else
                {
                    bStatus_NFC_Read_In_Process++;
                    tmr_nfc_v2_read.Interval = 20;
                    tmr_nfc_v2_read.Start();
                }
            }
            else if (bStatus_NFC_Read_In_Process == 15)
            {
                // A failed cycle retries after 500 ms, while a clean one holds the OK state for
                // 3000 ms before reading again.
                if (nfc_v2_read_fail == true)
                {
                    label_STATUS.Text = str_Search;
                    set_ok_flag(false);
                    tmr_nfc_v2_read.Interval = 500;
                }
                else
                {
                    label_STATUS.Text = str_Read_End_OK;
                    set_ok_flag(true);
                    tmr_nfc_v2_read.Interval = 3000;
                }

                // The loop is first armed to restart at step 1. The stop check below then cancels
                // that restart when a stop was requested.
                bStatus_NFC_Read_In_Process = 1;
                tmr_nfc_v2_read.Start();

                // Unlike the stop path at step 1, which calls Change_EnableSTA_Button, this one
                // enables each toolbar button directly and resets the Read button's colour.
                if (bInform_NFC_Read_Stop == true)
                {
                    set_ok_flag(false);
                    tmr_nfc_v2_read.Stop();
                    bStatus_NFC_Read_In_Process = 0;
                    tBtn_nfc.Enabled = true;
                    tBtn_wire.Enabled = true;
                    tBtn_Write.Enabled = true;
                    tBtn_Read.Enabled = true;
                    tBtn_Save.Enabled = true;
                    tBtn_Load.Enabled = true;
                    tBtn_Read.ForeColor = System.Drawing.Color.Black;
                    tBn_OffLine_Save.Enabled = true;
                }
            }
        }
    }
}
