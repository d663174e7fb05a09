/*
 * Runs an NFC write session as a state machine that a timer steps forward, doing one step per tick
 * as chosen by bStatus_NFC_Write_In_Process. Steps 1 and 2 connect to the reader and select the
 * tag. Steps 3 and 4 read the identity block and the current-range block and reshape the home
 * form's visible modes and pages. Steps 5 to 17 each build one 32-byte block or 4-byte word from
 * the sub-forms, compare it with what the tag holds and write only when they differ. A step that
 * writes stays put, so the next tick re-reads the tag and advances only once it matches. Step 18
 * reports the outcome, counts passes that changed the tag and loops back to step 3, while the
 * shared temp buffer, read_retry_times and write_operation carry state between ticks.
 */
using System;
using System.Windows.Forms;

namespace WindowsFormsApplication_AirSet
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Each call does at most one step. State 0 matches no branch below, so nothing restarts
        /// the timer in that state and the machine stays idle until other code changes the state
        /// and starts the timer.
        /// </summary>
        private void timer_nfc_Write_Tick(object sender, EventArgs e)
        {
            // tmr_Connect is stopped on every tick, so it cannot fire while this session is being
            // stepped.
            this.tmr_Connect.Stop();

            // The write timer is stopped on entry and each active branch restarts it at its end.
            // The next tick is therefore counted from when this step's reader calls finish, not
            // from when it began. The interval goes back to 100 ms here, and a branch may set it
            // longer.
            this.tmr_nfc_Write.Stop();
            this.tmr_nfc_Write.Interval = 100;
            // A stop request takes priority over everything. The RF field is switched off and the
            // state drops to 0, which no branch handles, so the timer is left stopped and the
            // session ends.
            if(bInform_NFC_Write_Stop)
            {
                AirSet.FieldOff();
                bStatus_NFC_Write_In_Process = 0;
                label_STATUS.Text = str_Wait;
                set_ok_flag(false);
                Change_EnableSTA_Button(true);
            }
            else if (AirSet.USBHandlecheck() > 0)
            {
                // Any tick on which USBHandlecheck reports a positive value forces the machine
                // back to step 1 from whatever step it was in. A later step can therefore be
                // interrupted, and the connect sequence then starts again.
                bStatus_NFC_Write_In_Process = 1;
            }
            // Step 1: while USBHandlecheck stays positive, USBconnect is called again every 500 ms
            // and the step does not change. Only a zero or negative result lets it move on to
            // selecting the tag.
            if (1 == bStatus_NFC_Write_In_Process)
            {
                if(AirSet.USBHandlecheck() >0)
                {
                    AirSet.USBconnect();
               label_STATUS.Text = str_Connect;
               tmr_nfc_Write.Interval = 500;
                }
                else
                {
                    bStatus_NFC_Write_In_Process++;
                }
                tmr_nfc_Write.Start();
               
            }
            else if (2 == bStatus_NFC_Write_In_Process)
            {
                // Step 2: a positive Select result sends the machine back to step 1, while zero or
                // less moves it to step 3 with three checksum retries armed for the identity read.
                if (AirSet.Select() > 0)
                {
                    label_STATUS.Text = str_Connect;
                    bStatus_NFC_Write_In_Process--;
                }
                else
                {
                    bStatus_NFC_Write_In_Process++;
                    read_retry_times = 3;
                }
                tmr_nfc_Write.Start();

            }
            else if (3 == bStatus_NFC_Write_In_Process)
            {
                // Step 3 reads block 0. If ReadBlock fails, the status shows searching and the
                // step repeats on the next tick with no limit. A read with a bad checksum uses up
                // read_retry_times instead.
                if (AirSet.ReadBlock(0))
                {
                    // A block counts as valid when GetChecksum over all 32 bytes returns 0. Every
                    // block written below stores the checksum of bytes 0 to 30 in byte 31, which
                    // is what makes it pass this test.
                    if (CrcCheck.GetChecksum(AirSet.g_aryAnswer, 0, 32) == 0)
                    {  
                        string strdrivermodel = null;
                        bool bTmr_Btn = true;
                        bool bAna_0_9 = true;
                        bool bTmr_Dim = true;
                        bool bAna_0_10 = true;
                        bool bPwm = true;
                        bool bOff = true;
                        bool bClo = true;
                        bool bDal = false;
                        bool bD4i = false;
                        bool bDmx = false;
                        string strMode_0_9, strMode_0_10, strMode_Tmr;
                        // Every answer byte becomes one character, so the model string covers the
                        // whole block, checksum byte included. Starting from null does no harm,
                        // because C# string concatenation treats null as empty.
                        for(byte i=0; i<AirSet.g_aryAnswer.Length;i++)
                        {
                            strdrivermodel +=((char)AirSet.g_aryAnswer[i]).ToString();
                        }
                        frmHome.SetDrvModel(strdrivermodel);
                        bStatus_NFC_Write_In_Process++;
                        read_retry_times = 3;
                        // The defaults offer all analog, PWM, timer and off modes plus CLO, with
                        // the DALI, D4i and DMX pages hidden. Byte 13 of block 0 then narrows or
                        // widens this set.
                        bAna_0_9 = true; bAna_0_10 = true; bTmr_Dim = true; bClo = true;
                        bPwm = true; bOff = true; bTmr_Btn = true;
                        bDal = false;
                        bD4i = false;
                        bDmx = false;
                        strMode_0_9 = "0-9V"; strMode_0_10 = "0-10V"; strMode_Tmr = "Timer";
                        // For 0x41, every mode is first switched off and only the 0-9V slot comes
                        // back, relabelled. Byte 17 equal to 0x44, or the first three bytes equal
                        // to 0x41 0x50 0x44, then widen the set. The three-byte match also
                        // restores the 0-10V and off modes with combined labels.
                        if (0x41 == AirSet.g_aryAnswer[13])  //dali Version 
                        {
                            bTmr_Btn = false; bClo = false;
                            bAna_0_9 = false; bAna_0_10 = false; bPwm = false; bTmr_Dim = false;
                            bOff = false;

                            bAna_0_9 = true;
                            strMode_0_9 = "DALI";
                            if (0x44 == AirSet.g_aryAnswer[17])  //dali Version 
                            {
                                bTmr_Btn = true; bClo = true; bDal = true; bD4i = true; bAna_0_9 = true;
                                strMode_0_9 = "DALI"; bTmr_Dim = true; strMode_Tmr = "Timer/DALI";
                            }

                            if (0x41 == AirSet.g_aryAnswer[0] && 0x50 == AirSet.g_aryAnswer[1] && 0x44 == AirSet.g_aryAnswer[2]) //APDx
                            {
                                bTmr_Btn = true; bClo = true; bDal = true; bD4i = true; bOff = true;
                                bAna_0_9 = true; strMode_0_9 = "0-9V/DALI"; bAna_0_10 = true;
                                strMode_0_10 = "0-10V/DALI"; bTmr_Dim = true; strMode_Tmr = "Timer/DALI";
                            }
                        }
                        else if(0x4d == AirSet.g_aryAnswer[13]) //Dmx version
                        {
                            // Byte 13 equal to 0x4d leaves a single relabelled mode slot and shows
                            // only the DMX page, which makes step 6 use the short DMX layout.
                            bTmr_Btn = false; bClo = false; bDmx = true;
                            bAna_0_10 = false; bPwm = false; bTmr_Dim = false; bOff = false;
                            bAna_0_9 = true;
                            strMode_0_9 = "DMX";
                        }
                        else if (0x54 == AirSet.g_aryAnswer[13])  //Triac Version
                        {
                            // Byte 13 equal to 0x54 removes the 0-10V, PWM and off modes but keeps
                            // CLO and the timer mode. Any other value keeps the defaults.
                            bAna_0_10 = false; bPwm = false; bOff = false;
                            bAna_0_9 = true; strMode_0_9 = "NoneDim";
                            bTmr_Dim = true; strMode_Tmr = "Timer";
                        }

                        // ReRangeDimModeIco is called after all six visibility setters, so it runs
                        // with the final set for this tag.
                        this.frmHome.SetDimModeAnaVisibe(9, bAna_0_9, strMode_0_9);
                        this.frmHome.SetDimModeAnaVisibe(10, bAna_0_10, strMode_0_10);
                        this.frmHome.SetDimModePwmVisibe(bPwm);
                        this.frmHome.SetDimModeTmrVisibe(bTmr_Dim, strMode_Tmr);
                        this.frmHome.SetDimOFFVisibe(bOff);
                        this.frmHome.SetCLOVisibe(bClo);
                        this.frmHome.ReRangeDimModeIco();

                        // These button visibilities are read back by steps 6 and 13 to 17, which
                        // use them to pick a block layout or to skip writing a block. Step 3 must
                        // therefore finish before those steps run.
                        this.tBtn_TMR.Visible = bTmr_Btn;
                        this.tBtn_CLO.Visible = bClo;
                        this.tBtn_DAL.Visible = bDal;
                        this.tBtn_D4i.Visible = bD4i;
                        this.tBtn_DMX.Visible = bDmx;
                    }
                    else if (read_retry_times > 0)
                    {
                        // With three retries armed, a bad checksum is tolerated four times in a
                        // row. The counter goes 3, 2, 1, 0, and the fourth failure moves on
                        // without applying any identity data.
                        read_retry_times--;
                    }
                    else
                    {
                        // When the retries are used up the step is skipped, so the form keeps
                        // whatever modes and pages it showed before.
                        bStatus_NFC_Write_In_Process++;
                        read_retry_times = 3;
                    }
                    label_STATUS.Text = str_WriteInProgreess;
                }
                else
                {
                    // A failed read leaves the state unchanged, so the same step is retried every
                    // 100 ms until a tag answers or USBHandlecheck forces a reconnect. Steps 4 to
                    // 9 and 13 to 17 behave the same way.
                    label_STATUS.Text = str_Search;
                    set_ok_flag(false);
                }
                tmr_nfc_Write.Start();
            }
            else if (4 == bStatus_NFC_Write_In_Process)
            {
                // Step 4 reads block 16 and passes two 16-bit words from it to SetIoutRang as
                // Iout_L and Iout_H. Retries follow the same four-failure rule as step 3.
                if (AirSet.ReadBlock(16))
                {
                    if (CrcCheck.GetChecksum(AirSet.g_aryAnswer, 0, 32) == 0)
                    {
                        UInt16 Iout_L = ReadWordFromBuffer(0);
                        UInt16 Iout_H = ReadWordFromBuffer(2);
                        this.frmHome.SetIoutRang(Iout_L, Iout_H);

                        bStatus_NFC_Write_In_Process++;
                        read_retry_times = 3;
                    }
                    else if (read_retry_times > 0)
                    {
                        read_retry_times--;
                    }
                    else
                    {
                        // As in step 3, a fourth bad checksum moves on, and the form keeps the
                        // range it had before.
                        bStatus_NFC_Write_In_Process++;
                        read_retry_times = 3;
                    }
                    label_STATUS.Text = str_WriteInProgreess;
                }
                else
                {
                    label_STATUS.Text = str_Search;
                    set_ok_flag(false);
                }
                tmr_nfc_Write.Start();
            }
            else if (5 == bStatus_NFC_Write_In_Process)
            {
                // Step 5 writes the dim-off thresholds only when the home form offers the off
                // mode; otherwise it advances at once without touching the tag.
                if (this.frmHome.GetDimOFFVisibe())
                {
                    // Dim mode 4 forces the thresholds to 0.0 and 0.2 before they are read back,
                    // overriding whatever the form held.
                    if (this.frmHome.GetDimMode() == 4)
                    {
                        this.frmHome.SetDimOff_L(0.0);
                        this.frmHome.SetDimOff_H(0.2);
                    }
                    double Dimoff_L = this.frmHome.GetDimOff_L();
                    double Dimoff_H = this.frmHome.GetDimOff_H();
                    // Scaling to hundredths lets the gap rule work in whole numbers and gives the
                    // integers stored on the tag. For example, 0.10 and 0.25 become 10 and 25.
                    // Since 10 + 20 > 25, the upper value is raised to 30 and the form shows 0.30.
                    Dimoff_L *= 100;
                    Dimoff_H *= 100;

                    if (Dimoff_L + 20 > Dimoff_H)    //The gap between Imin and Dimoff should be more than 0.2 
                    {
                        Dimoff_H = Dimoff_L + 20;
                        this.frmHome.SetDimOff_H(Dimoff_H / 100);
                    }
                    // Block 16 is read again rather than reusing step 4's data, because temp must
                    // hold the tag's current bytes around the two words being replaced.
                    if (AirSet.ReadBlock(16))
                    {
                        if (CrcCheck.GetChecksum(AirSet.g_aryAnswer, 0, 32) == 0)
                        {
                            // Rounded to whole hundredths: 0.57 * 100 is 56.99... in binary.
                            UInt16 Twd_DimOff_H = (UInt16)Math.Round(Dimoff_H);
                            UInt16 Twd_DimOff_L = (UInt16)Math.Round(Dimoff_L);

                            // The whole block is copied so that bytes 12 to 30 go back unchanged.
                            // Only bytes 8 to 11 receive the new upper and lower values, high byte
                            // first, and byte 31 gets a fresh checksum.
                            for (byte i = 0; i < 32; i++)
                            {
                                temp[i] = AirSet.g_aryAnswer[i];
                            }
                            temp[8] = (byte)(Twd_DimOff_H >> 8);
                            temp[9] = (byte)(Twd_DimOff_H);
                            temp[10] = (byte)(Twd_DimOff_L >> 8);
                            temp[11] = (byte)(Twd_DimOff_L);
                            temp[31] = CrcCheck.GetChecksum(temp, 0, 32 - 1);
                            bool bChange = false;
                            // Only the four threshold bytes are compared, so a difference
                            // elsewhere in the block does not by itself cause a write.
                            for (byte i = 8; i < 12; i++)
                            {
                                if (AirSet.g_aryAnswer[i] != temp[i])
                                {
                                    bChange = true;
                                }
                            }
                            if (bChange)
                            {
                                // A write does not advance the state. The next tick re-reads block
                                // 16 and moves on only when the stored bytes match, which also
                                // confirms the write. write_operation records that this pass
                                // changed the tag.
                                write_operation = true;
                                // Bytes 8 to 31 are written to address 18. Blocks read at 32, 40,
                                // 48 and 56 hold 32 bytes each but are 8 addresses apart, so one
                                // address unit is four bytes and 18 is where byte 8 of the block
                                // at 16 sits. Bytes 0 to 7 are not rewritten.
                                byte[] store = new byte[24];
                                for (byte i = 0; i < 24; i++)
                                {
                                    store[i] = temp[i+8]; //replace dim off value
                                }
                                AirSet.WriteBlock(18, store);
                            }
                            else
                            {
                                bStatus_NFC_Write_In_Process++;
                                read_retry_times = 3;
                            }
                        }
                        else if (read_retry_times > 0)
                        {
                            read_retry_times--;
                        }
                        else
                        {
                            bStatus_NFC_Write_In_Process++;
                            read_retry_times = 3;
                        }
                        // After any successful read the label shows in-progress, whether or not a
                        // write happened. It switches to searching only when a read fails.
                        label_STATUS.Text = str_WriteInProgreess;
                    }
                    else
                    {
                        label_STATUS.Text = str_Search;
                        set_ok_flag(false);
                    }
                }
                else
                {
                    bStatus_NFC_Write_In_Process++;
                }
                tmr_nfc_Write.Start();
            }
            else if (6 == bStatus_NFC_Write_In_Process)
            {
                // Step 6 builds block 32 from the current setting, the mode number, offtime, and
                // either the DMX address or the timer profile.
                UInt16 Iout = this.frmHome.GetIoutSet();
                UInt16 dmx_addr = this.frmDMX.Get_ShortAddr();
                byte midNight = this.frmTmr.GetMidNight();
                byte offtime = 0xff;
                byte DimMode = this.frmHome.GetDimModeNFC();
                // Mode 11 is replaced by the timer form's own mode number. That mode's profile is
                // then fetched into the TsDimLev, TsDimTim and TsSlewRate fields used below.
                if (11 == DimMode)
                {    //Timer
                    DimMode = this.frmTmr.GetModeNFC();
                    frmTmr.GetConfig(DimMode, ref TsDimLev, ref TsDimTim, ref TsSlewRate);
                    // Levels are converted from percent to a 0-1024 scale and truncated. For
                    // example, 50 becomes 512, and 33 gives 337.92, stored as 337.
                    for (byte i = 0; i < 6; i++)
                    {
                        double Tmp = TsDimLev[i];
                        Tmp *= 1024;
                        Tmp /= 100;
                        TsDimLev[i] = (UInt16)Tmp;
                    }
                    // Only in mode 14 are the five times divided by 100 and truncated, so 3650
                    // becomes 36. Other timer modes write the times as fetched.
                    if (DimMode == 14)
                    {
                        for (byte i = 0; i < 5; i++)
                        {
                            double Tmp = TsDimTim[i];
                            Tmp /= 100;
                            TsDimTim[i] = (UInt16)Tmp;
                        }
                    }
                }

                if (AirSet.ReadBlock(32))
                {
                    // temp is prefilled with 0xff, so every byte up to 30 that the layout does not
                    // set is written as 0xff.
                    for (byte i = 0; i < temp.Length; i++)
                    {
                        temp[i] = 0xff;
                    }
                    byte iTmp = 0;
                    // When the DMX page is shown, the record is six bytes: the current setting,
                    // the mode, offtime and the DMX address, with each 16-bit value high byte
                    // first.
                    if (tBtn_DMX.Visible)
                    {
                        temp[iTmp++] = (byte)(Iout >> 8);
                        temp[iTmp++] = (byte)(Iout);
                        temp[iTmp++] = DimMode;
                        temp[iTmp++] = offtime;
                        temp[iTmp++] = (byte)(dmx_addr >> 8);
                        temp[iTmp++] = (byte)(dmx_addr);
                    }
                    else
                    {
                        // Otherwise the current setting, mode and offtime fill bytes 0 to 3. Six
                        // levels interleaved with five times fill bytes 4 to 25, and the slew rate
                        // fills bytes 26 and 27. This branch writes the TsDimLev and TsDimTim
                        // fields whatever the mode.
                        temp[iTmp++] = (byte)(Iout >> 8);
                        temp[iTmp++] = (byte)(Iout);
                        temp[iTmp++] = DimMode;
                        temp[iTmp++] = offtime;
                        temp[iTmp++] = (byte)(TsDimLev[0] >> 8);
                        temp[iTmp++] = (byte)(TsDimLev[0]);
                        temp[iTmp++] = (byte)((UInt16)TsDimTim[0] >> 8);
                        temp[iTmp++] = (byte)(TsDimTim[0]);
                        temp[iTmp++] = (byte)(TsDimLev[1] >> 8);
                        temp[iTmp++] = (byte)(TsDimLev[1]);
                        temp[iTmp++] = (byte)((UInt16)TsDimTim[1] >> 8);
                        temp[iTmp++] = (byte)(TsDimTim[1]);
                        temp[iTmp++] = (byte)(TsDimLev[2] >> 8);
                        temp[iTmp++] = (byte)(TsDimLev[2]);
                        temp[iTmp++] = (byte)((UInt16)TsDimTim[2] >> 8);
                        temp[iTmp++] = (byte)(TsDimTim[2]);
                        temp[iTmp++] = (byte)(TsDimLev[3] >> 8);
                        temp[iTmp++] = (byte)(TsDimLev[3]);
                        temp[iTmp++] = (byte)((UInt16)TsDimTim[3] >> 8);
                        temp[iTmp++] = (byte)(TsDimTim[3]);
                        temp[iTmp++] = (byte)(TsDimLev[4] >> 8);
                        temp[iTmp++] = (byte)(TsDimLev[4]);
                        temp[iTmp++] = (byte)((UInt16)TsDimTim[4] >> 8);
                        temp[iTmp++] = (byte)(TsDimTim[4]);
                        temp[iTmp++] = (byte)(TsDimLev[5] >> 8);
                        temp[iTmp++] = (byte)(TsDimLev[5]);
                        temp[iTmp++] = (byte)(TsSlewRate >> 8);
                        temp[iTmp++] = (byte)(TsSlewRate);
                        // iTmp is 28 at this point, so mode 15 puts midNight in byte 28; other
                        // modes leave that byte at 0xff.
                        if (DimMode == 15) // NFCW_4D
                        {
                            temp[iTmp++] = midNight;
                        }
                    }
                    temp[31] = CrcCheck.GetChecksum(temp, 0, 32 - 1);
                    bool bChange = false;
                    // If the stored block fails its checksum, the write is forced. Otherwise bytes
                    // 0 to 30 are compared, and the first difference triggers a write of the whole
                    // block.
                    if (CrcCheck.GetChecksum(AirSet.g_aryAnswer, 0, 32) == 0)
                    {
                        for (byte i = 0; i < (32 - 1); i++)
                        {
                            if (AirSet.g_aryAnswer[i] != temp[i])
                            {
                                bChange = true;
                                break;
                            }
                        }
                    }
                    else
                    {
                        bChange = true;
                    }
                    if (bChange)
                    {
                        AirSet.WriteBlock(32, temp);
                        write_operation = true;
                    }
                    else
                    {
                        // SetIoutRead is reached only once the tag already holds this block, which
                        // is after any write has been confirmed by a re-read.
                        this.frmHome.SetIoutRead(Iout);   //Check Iout Range;
                        bStatus_NFC_Write_In_Process++;
                    }
                    label_STATUS.Text = str_WriteInProgreess;
                }
                else
                {
                    label_STATUS.Text = str_Search;
                    set_ok_flag(false);
                }
                tmr_nfc_Write.Start();
            }
            else if (7 == bStatus_NFC_Write_In_Process)
            {  //OTP
                // Step 7 builds the block at 40. Fields stay at 0xFFFF or 0xFF unless the feature
                // is on, so with it off the block is all 0xff apart from the checksum.
                UInt16 _50deg_const = 0xFFFF, _75deg_const = 0xFFFF, _110deg_const = 0xFFFF, _125deg_const = 0xFFFF;
                UInt16 _50deg_val = 0xFFFF, _75deg_val = 0xFFFF, _110deg_val = 0xFFFF, _125deg_val = 0xFFFF;
                byte _res_decrement = 0xFF, _decrement_time = 0xFF;

                bool OTPena = this.frmHome.GetLampOTPEna();
                if (OTPena)
                {
                    this.frmOTP.GetConfig(ref _125deg_const, ref _110deg_const, ref _decrement_time);
                    // Both constants are multiplied by 10, which wraps above 6553 in an unchecked
                    // context. The 75 and 50 slots reuse the 110 values. For example, 100 becomes
                    // 1000, stored as 0x03 then 0xE8.
                    _125deg_const *= 10; _110deg_const *= 10; _75deg_const = _110deg_const;
                    _50deg_const = _110deg_const;
                    _125deg_val = set_OTP_res_val(_125deg_const);
                    _110deg_val = set_OTP_res_val(_110deg_const); _75deg_val = _110deg_val;
                    _50deg_val = _110deg_val;
                    _res_decrement = _decrement_time;
                }
                if (AirSet.ReadBlock(40))
                {
                    for (byte i = 0; i < temp.Length; i++)
                    {
                        temp[i] = 0xff;
                    }
                    byte iTmp = 0;
                    // The layout is four 16-bit constants in bytes 0 to 7, four 16-bit values in 8
                    // to 15, the decrement bytes in 16 and 17, and 0xe0 in byte 18 only when
                    // enabled. All 16-bit values are high byte first.
                    temp[iTmp++] = (byte)(_50deg_const >> 8);
                    temp[iTmp++] = (byte)(_50deg_const);
                    temp[iTmp++] = (byte)(_75deg_const >> 8);
                    temp[iTmp++] = (byte)(_75deg_const);
                    temp[iTmp++] = (byte)(_110deg_const >> 8);
                    temp[iTmp++] = (byte)(_110deg_const);
                    temp[iTmp++] = (byte)(_125deg_const >> 8);
                    temp[iTmp++] = (byte)(_125deg_const);

                    temp[iTmp++] = (byte)(_50deg_val >> 8);
                    temp[iTmp++] = (byte)(_50deg_val);
                    temp[iTmp++] = (byte)(_75deg_val >> 8);
                    temp[iTmp++] = (byte)(_75deg_val);
                    temp[iTmp++] = (byte)(_110deg_val >> 8);
                    temp[iTmp++] = (byte)(_110deg_val);
                    temp[iTmp++] = (byte)(_125deg_val >> 8);
                    temp[iTmp++] = (byte)(_125deg_val);

                    // _res_decrement is either a copy of _decrement_time or, with the feature off,
                    // 0xFF like it, so bytes 16 and 17 always carry the same value.
                    temp[iTmp++] = _res_decrement;
                    temp[iTmp++] = _decrement_time;
                    if (OTPena)
                    {   //set OTP Ena
                        temp[iTmp++] = 0xe0;
                    }
                    temp[31] = CrcCheck.GetChecksum(temp, 0, 32 - 1);
                    bool bChange = false;
                    if (CrcCheck.GetChecksum(AirSet.g_aryAnswer, 0, 32) == 0)
                    {
                        for (byte i = 0; i < (32 - 1); i++)
                        {
                            if (AirSet.g_aryAnswer[i] != temp[i])
                            {
                                bChange = true;
                                break;
                            }
                        }
                    }
                    else
                    {
                        bChange = true;
                    }
                    if (bChange)
                    {
                        AirSet.WriteBlock(40, temp);
                        write_operation = true;
                    }
                    else
                    {
                        bStatus_NFC_Write_In_Process++;
                    }
                    label_STATUS.Text = str_WriteInProgreess;
                }
                else
                {
                    label_STATUS.Text = str_Search;
                    set_ok_flag(false);
                }
                tmr_nfc_Write.Start();
            }
            else if (8 == bStatus_NFC_Write_In_Process)
            {  //CLO
                // Step 8 prepares all fourteen CLO points but writes only the first seven, to
                // block 48. Step 9 writes the other seven from the same arrays, so it depends on
                // this step running first.
                bool CLOena = this.frmHome.GetCLOEna();
                if (CLOena)
                {
                    frmCLO.GetConfig(ref CLO_DimLev, ref CLO_DimTim);
                    // Levels go from percent to the 0-1024 scale as in step 6. Here the arithmetic
                    // is done in decimal, so the fraction is dropped only at the cast when the
                    // value is packed.
                    for (byte j = 0; j < 14; j++)
                    {
                        decimal data = CLO_DimLev[j];
                        data *= 1024;
                        data /= 100;
                        CLO_DimLev[j] = data;
                    }
                    // Times at indexes 1 to 12 are capped at 50 and then multiplied by 1000. The
                    // largest result is 50000, which fits the two bytes each entry gets. For
                    // example, 60 becomes 50 and then 50000. Indexes 0 and 13 are not scaled.
                    for (byte i = 1; i < 13; i++)
                    {
                        if (CLO_DimTim[i] > 50)
                        {
                            CLO_DimTim[i] = 50;
                        }
                        CLO_DimTim[i] *= 1000;
                    }
                }
                if (AirSet.ReadBlock(48))
                {
                    for (byte i = 0; i < temp.Length; i++)
                    {
                        temp[i] = 0xff;
                    }
                    // Each of the seven points takes four bytes, level then time, high byte first,
                    // filling bytes 0 to 27.
                    for (byte i = 0; i < 7; i++)
                    {
                        UInt32 TmpData;
                        TmpData = (UInt16)CLO_DimLev[i];
                        temp[i * 4] = (byte)(TmpData >> 8);
                        temp[i * 4 + 1] = (byte)TmpData;
                        temp[i * 4 + 2] = (byte)(CLO_DimTim[i] >> 8);
                        temp[i * 4 + 3] = (byte)(CLO_DimTim[i]);
                    }
                    if (CLOena)
                    {
                        // Byte 30 carries 0xE0 only when CLO is on, so switching CLO off makes the
                        // next comparison differ and rewrites the block without the marker.
                        temp[30] = 0xE0;
                    }
                    temp[31] = CrcCheck.GetChecksum(temp, 0, 32 - 1);
                    bool bChange = false;
                    if (CrcCheck.GetChecksum(AirSet.g_aryAnswer, 0, 32) == 0)
                    {
                        for (byte i = 0; i < (32 - 1); i++)
                        {
                            if (AirSet.g_aryAnswer[i] != temp[i])
                            {
                                bChange = true;
                                break;
                            }
                        }
                    }
                    else
                    {
                        bChange = true;
                    }
                    if (bChange)
                    {
                        AirSet.WriteBlock(48, temp);
                        write_operation = true;
                    }
                    else
                    {
                        bStatus_NFC_Write_In_Process++;
                    }
                    label_STATUS.Text = str_WriteInProgreess;
                }
                else
                {
                    label_STATUS.Text = str_Search;
                    set_ok_flag(false);
                }

                tmr_nfc_Write.Start();
            }
            else if (9 == bStatus_NFC_Write_In_Process)
            {
                // Step 9 lays out points 7 to 13 exactly as step 8 did and writes them to block
                // 56. It sets no enable marker, so byte 30 stays 0xff.
                if (AirSet.ReadBlock(56))
                {
                    for (byte i = 0; i < temp.Length; i++)
                    {
                        temp[i] = 0xff;
                    }
                    for (byte i = 0; i < 7; i++)
                    {
                        UInt32 TmpData;
                        TmpData = (UInt16)CLO_DimLev[i + 7];
                        temp[i * 4] = (byte)(TmpData >> 8);
                        temp[i * 4 + 1] = (byte)TmpData;
                        temp[i * 4 + 2] = (byte)(CLO_DimTim[i + 7] >> 8);
                        temp[i * 4 + 3] = (byte)(CLO_DimTim[i + 7]);
                    }
                    temp[31] = CrcCheck.GetChecksum(temp, 0, 32 - 1);
                    bool bRewrite = false;
                    if (CrcCheck.GetChecksum(AirSet.g_aryAnswer, 0, 32) == 0)
                    {
                        for (byte i = 0; i < (32 - 1); i++)
                        {
                            if (AirSet.g_aryAnswer[i] != temp[i])
                            {
                                bRewrite = true;
                                break;
                            }
                        }
                    }
                    else
                    {
                        bRewrite = true;
                    }
                    if (bRewrite)
                    {
                        AirSet.WriteBlock(56, temp);
                        write_operation = true;
                    }
                    else
                    {
                        bStatus_NFC_Write_In_Process++;
                    }
                    label_STATUS.Text = str_WriteInProgreess;
                }
                else
                {
                    label_STATUS.Text = str_Search;
                    set_ok_flag(false);
                }

                tmr_nfc_Write.Start();
            }
            else if (10 == bStatus_NFC_Write_In_Process)
            {
                // Steps 10 to 12 write four-byte words at 97, 98 and 99. Here a timer reset
                // request writes 00 00 ff ff to word 97, and without a request the step is
                // skipped. If ReadBlock fails, the state and label are left unchanged and the step
                // simply runs again.
                if (this.frmCLO.GetTmrResetSta())
                {
                    if (AirSet.ReadBlock(97))
                    {
                        byte[] resetTimer = new byte[4];
                        resetTimer[0] = 0x00;
                        resetTimer[1] = 0x00;
                        resetTimer[2] = 0xff;
                        resetTimer[3] = 0xff;
                        bool bChange = false;
                        for (byte i = 0; i < 4; i++)
                        {
                            if (resetTimer[i] != AirSet.g_aryAnswer[i])
                            {
                                bChange = true;
                                break;
                            }
                        }
                        if (bChange)
                        {
                            AirSet.WriteWord(97, resetTimer);
                            write_operation = true;
                        }
                        else
                        {
                            bStatus_NFC_Write_In_Process++;
                        }
                        label_STATUS.Text = str_WriteInProgreess;
                    }
                }
                else
                {
                    bStatus_NFC_Write_In_Process++;
                }
                tmr_nfc_Write.Start();
            }
            else if (11 == bStatus_NFC_Write_In_Process)
            {
                // Step 11 writes word 98 only when the timer form returns a power-on time other
                // than 0xff, the value the code treats as not set. The time fills bytes 2 and 3,
                // after two 0xff bytes.
                byte OnTime = this.frmTmr.GetPwrOnTime();
                bool EnableOnTime = false;
                if (OnTime != 0xff)
                {
                    EnableOnTime = true;
                }
                if (EnableOnTime)
                {
                    if (AirSet.ReadBlock(98))
                    {
                        byte[] resetOnTime = new byte[4];
                        resetOnTime[0] = 0xff;
                        resetOnTime[1] = 0xff;
                        resetOnTime[2] = OnTime;
                        resetOnTime[3] = resetOnTime[2];
                        bool bChange = false;
                        for (byte i = 0; i < 4; i++)
                        {
                            if (resetOnTime[i] != AirSet.g_aryAnswer[i])
                            {
                                bChange = true;
                                break;
                            }
                        }
                        if (bChange)
                        {
                            AirSet.WriteWord(98, resetOnTime);
                            write_operation = true;
                        }
                        else
                        {
                            bStatus_NFC_Write_In_Process++;
                        }
                        label_STATUS.Text = str_WriteInProgreess;
                    }
                }
                else
                {
                    bStatus_NFC_Write_In_Process++;
                }
                tmr_nfc_Write.Start();
            }
            else if (12 == bStatus_NFC_Write_In_Process)
            {
                // Step 12 merges both requests into word 99. Bytes 0 and 1 are 00 when a reset is
                // requested and ff otherwise, and byte 2 holds the power-on time. The step is
                // skipped only when neither request is present.
                byte[] resetTimerOnTime = new byte[4];
                resetTimerOnTime[0] = 0xff;
                resetTimerOnTime[1] = 0xff;
                resetTimerOnTime[2] = 0xff;
                bool bChange = false;
                if (this.frmCLO.GetTmrResetSta())
                {
                    bChange = true;
                    resetTimerOnTime[0] = 0x00;
                    resetTimerOnTime[1] = 0x00;
                }
                resetTimerOnTime[2] = this.frmTmr.GetPwrOnTime();

                if (resetTimerOnTime[2] != 0xff)
                {
                    bChange = true;
                }

                if (bChange)
                {
                    if (AirSet.ReadBlock(99))
                    {
                        // Byte 3 is the byte sum of bytes 0 to 2, wrapping modulo 256. With no
                        // reset and time 5, ff + ff + 05 = 0x203, so 0x03 is stored. With a reset
                        // and time 5 the sum is 05.
                        resetTimerOnTime[3] = resetTimerOnTime[0];
                        resetTimerOnTime[3] += resetTimerOnTime[1];
                        resetTimerOnTime[3] += resetTimerOnTime[2];
                        bool bWrite = false;
                        for (byte i = 0; i < 4; i++)
                        {
                            if (resetTimerOnTime[i] != AirSet.g_aryAnswer[i])
                            {
                                bWrite = true;
                                break;
                            }
                        }
                        if (bWrite)
                        {
                            AirSet.WriteWord(99, resetTimerOnTime);
                            write_operation = true;
                        }
                        else
                        {
                            bStatus_NFC_Write_In_Process++;
                        }
                        label_STATUS.Text = str_WriteInProgreess;
                    }
                }
                else
                {
                    bStatus_NFC_Write_In_Process++;
                }
                tmr_nfc_Write.Start();
            }
            else if (13 == bStatus_NFC_Write_In_Process)
            {
                // Step 13 runs only when step 3 showed the DALI page. Block 72 takes eight DALI
                // parameters in bytes 0 to 7, zeroed bytes in 8 to 11, the EOF value in byte 28
                // and 0x55 in byte 30; every other byte is 0xff.
                if (true == tBtn_DAL.Visible) 
                {
                    if (AirSet.ReadBlock(72))
                    {
                        for (byte i = 0; i < temp.Length; i++)
                        {
                            temp[i] = 0xff;
                        }

                        temp[0] = this.frmDAL.Get_ShortAddr();
                        temp[1] = this.frmDAL.Get_DimmCurve();
                        temp[2] = this.frmDAL.Get_PowerOnLevel();
                        temp[3] = this.frmDAL.Get_SystemFailureLevel();
                        temp[4] = this.frmDAL.Get_MinimumLevel();
                        temp[5] = this.frmDAL.Get_MaximumLevel();
                        temp[6] = this.frmDAL.Get_FadeRate();
                        temp[7] = this.frmDAL.Get_FadeTime();
                        temp[8] = 0x00;  // Memory Addr Hi bit
                        temp[9] = 0x00;  // Memory Addr Lo bit
                        temp[10] = 0x00; // Lamp failure Status
                        temp[11] = 0x00; // Status Information
                        temp[28] = this.frmDAL.Get_EOF();
                        temp[30] = 0x55; //Triac/0-10V/DALI
                        temp[31] = CrcCheck.GetChecksum(temp, 0, 32 - 1); //CRC Value ****
                        bool bWrite = false;
                        if (CrcCheck.GetChecksum(AirSet.g_aryAnswer, 0, 32) == 0)
                        {
                            for (byte i = 0; i < (32 - 1); i++)
                            {
                                if (AirSet.g_aryAnswer[i] != temp[i])
                                {
                                    bWrite = true;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            bWrite = true;
                        }
                        if (bWrite)
                        {
                            AirSet.WriteBlock(72, temp);
                            write_operation = true;
                        }
                        else
                        {
                            bStatus_NFC_Write_In_Process++;
                        }
                        label_STATUS.Text = str_WriteInProgreess;
                    }
                    else
                    {
                        label_STATUS.Text = str_Search;
                        set_ok_flag(false);
                    }
                }
                else
                {
                    bStatus_NFC_Write_In_Process++;
                }
                tmr_nfc_Write.Start();
            }
            else if (14 == bStatus_NFC_Write_In_Process)
            {
                // Step 14 writes D4i data to block 88 when step 3 showed the D4i page. All form
                // values are fetched before the read, so this tick uses one consistent set.
                if (true == tBtn_D4i.Visible) 
                {
                    UInt64 Tmp_GTIN = this.frmD4i.Get_GTIN();
                    UInt64 Tmp_ID_Number = this.frmD4i.Get_ID_Number();
                    UInt16 Tmp_InputPwr = this.frmD4i.Get_InputPwr();
                    UInt16 Tmp_InputPwrMin = this.frmD4i.Get_InputPwrMin();
                    UInt16 Tmp_AcVoltMin = this.frmD4i.Get_AcVoltMin();
                    UInt16 Tmp_AcVoltMax = this.frmD4i.Get_AcVoltMax();
                    UInt32 Tmp_LightOutput = this.frmD4i.Get_LightOutput();
                    byte Tmp_Man_YY = this.frmD4i.Get_Man_YY();
                    byte Tmp_Man_WW = this.frmD4i.Get_Man_WW();
                    byte Tmp_CRI = this.frmD4i.Get_CRI();
                    byte Tmp_Rated_Life = this.frmD4i.Get_Rated_Life();
                    byte Tmp_Rated_Temp = this.frmD4i.Get_Rated_Temp();
                    
                    if (AirSet.ReadBlock(88))
                    {
                        for (byte i = 0; i < temp.Length; i++)
                        {
                            temp[i] = 0xff;
                        }

                        // Only the low 48 bits of the GTIN fit in bytes 0 to 5, so any higher bits
                        // are dropped. The ID number uses all 64 bits in bytes 6 to 13, and the
                        // light output keeps its low 24 bits in bytes 26 to 28. Everything is
                        // stored high byte first.
                        temp[0] = (byte)(Tmp_GTIN >> 40);
                        temp[1] = (byte)(Tmp_GTIN >> 32);
                        temp[2] = (byte)(Tmp_GTIN >> 24);
                        temp[3] = (byte)(Tmp_GTIN >> 16);
                        temp[4] = (byte)(Tmp_GTIN >> 8);
                        temp[5] = (byte)(Tmp_GTIN);

                        temp[6] = (byte)(Tmp_ID_Number >> 56);
                        temp[7] = (byte)(Tmp_ID_Number >> 48);
                        temp[8] = (byte)(Tmp_ID_Number >> 40);
                        temp[9] = (byte)(Tmp_ID_Number >> 32);
                        temp[10] = (byte)(Tmp_ID_Number >> 24);
                        temp[11] = (byte)(Tmp_ID_Number >> 16);
                        temp[12] = (byte)(Tmp_ID_Number >> 8);
                        temp[13] = (byte)(Tmp_ID_Number);

                        temp[14] = Tmp_Rated_Life;
                        temp[15] = Tmp_Rated_Temp;
                        temp[16] = Tmp_Man_YY;
                        temp[17] = Tmp_Man_WW;

                        temp[18] = (byte)(Tmp_InputPwr >> 8);
                        temp[19] = (byte)(Tmp_InputPwr);
                        temp[20] = (byte)(Tmp_InputPwrMin >> 8);
                        temp[21] = (byte)(Tmp_InputPwrMin);
                        temp[22] = (byte)(Tmp_AcVoltMin >> 8);
                        temp[23] = (byte)(Tmp_AcVoltMin);
                        temp[24] = (byte)(Tmp_AcVoltMax >> 8);
                        temp[25] = (byte)(Tmp_AcVoltMax);
                        temp[26] = (byte)(Tmp_LightOutput >> 16);
                        temp[27] = (byte)(Tmp_LightOutput >> 8);
                        temp[28] = (byte)(Tmp_LightOutput);
                        temp[29] = Tmp_CRI;

                        // As on the DALI block, byte 30 holds 0x55 and byte 31 the checksum, so
                        // only bytes 0 to 29 carry data.
                        temp[30] = 0x55;
                        temp[31] = CrcCheck.GetChecksum(temp, 0, 32 - 1);
                        bool bWrite = false;
                        if (CrcCheck.GetChecksum(AirSet.g_aryAnswer, 0, 32) == 0)
                        {
                            for (byte i = 0; i < (32 - 1); i++)
                            {
                                if (AirSet.g_aryAnswer[i] != temp[i])
                                {
                                    bWrite = true;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            bWrite = true;
                        }

                        if (bWrite)
                        {
                            AirSet.WriteBlock(88, temp);
                            write_operation = true;
                        }
                        else
                        {
                            bStatus_NFC_Write_In_Process++;
                        }
                        label_STATUS.Text = str_WriteInProgreess;
                    }
                    else
                    {
                        label_STATUS.Text = str_Search;
                        set_ok_flag(false);
                    }
                }
                else
                {
                    bStatus_NFC_Write_In_Process++;
                }
                tmr_nfc_Write.Start();
            }
            else if (15 == bStatus_NFC_Write_In_Process)
            {
                // Step 15 writes the CCT, display type, a 24-byte colour text, the rated starts
                // and the back-up sensing status to block 104.
                if (true == tBtn_D4i.Visible)
                {
                    string Tmp_Color = this.frmD4i.Get_Color();
                    UInt16 Tmp_CCT = this.frmD4i.Get_CCT();
                    UInt16 Tmp_Rated_Starts = this.frmD4i.Get_Rated_Starts();
                    byte Tmp_DisTyp = this.frmD4i.Get_DisTyp();
                    byte Tmp_BPS_Sta = this.frmD4i.Get_BPS_Sta();

                    byte[] Color_Bytes = new byte[64];
                    // Encoding.Default can differ between machines and runtimes, so the stored
                    // bytes depend on where this runs. If GetBytes throws, as it does for a null
                    // string, the 64-byte array is zeroed and used instead.
                    try
                    {
                        Color_Bytes = System.Text.Encoding.Default.GetBytes(Tmp_Color);
                    }
                    catch
                    {
                        for (uint i = 0; i < Color_Bytes.Length; i++)
                        {
                            Color_Bytes[i] = 0;
                        }
                    }

                    // The text is cut or zero-padded to exactly 24 bytes. A 10-byte text fills
                    // bytes 0 to 9 and leaves 10 to 23 at 0, and the fallback array gives 24
                    // zeros.
                    byte[] tmpColor = new byte[24];
                    for (byte i = 0; i < 24; i++)
                    {
                        tmpColor[i] = 0;
                    }
                    int Len = Color_Bytes.Length;
                    if (Len > 24)
                    {
                        Len = 24;
                    }
                    for (byte i = 0; i < Len; i++)
                    {
                        tmpColor[i] = Color_Bytes[i];
                    }

                    if (AirSet.ReadBlock(104))
                    {
                        for (byte i = 0; i < temp.Length; i++)
                        {
                            temp[i] = 0xff;
                        }

                        temp[0] = (byte)(Tmp_CCT >> 8);
                        temp[1] = (byte)(Tmp_CCT);
                        temp[2] = Tmp_DisTyp;

                        // The colour bytes occupy block bytes 3 to 26, between the display type
                        // and the rated starts.
                        for (byte i = 0; i < 24; i++)
                        {
                            temp[i + 3] = tmpColor[i];
                        }
                        temp[27] = (byte)(Tmp_Rated_Starts >> 8);
                        temp[28] = (byte)Tmp_Rated_Starts;
                        temp[29] = Tmp_BPS_Sta;  // Back-up power sensing

                        temp[30] = 0x55;
                        temp[31] = CrcCheck.GetChecksum(temp, 0, 32 - 1);
                        bool bWrite = false;
                        if (CrcCheck.GetChecksum(AirSet.g_aryAnswer, 0, 32) == 0)
                        {
                            for (byte i = 0; i < (32 - 1); i++)
                            {
                                if (AirSet.g_aryAnswer[i] != temp[i])
                                {
                                    bWrite = true;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            bWrite = true;
                        }

                        if (bWrite)
                        {
                            AirSet.WriteBlock(104, temp);
                            write_operation = true;
                        }
                        else
                        {
                            bStatus_NFC_Write_In_Process++;
                        }
                        label_STATUS.Text = str_WriteInProgreess;
                    }
                    else
                    {
                        label_STATUS.Text = str_Search;
                        set_ok_flag(false);
                    }
                }
                else
                {
                    bStatus_NFC_Write_In_Process++;
                }
                tmr_nfc_Write.Start();
            }
            else if (16 == bStatus_NFC_Write_In_Process)
            {
                // Steps 16 and 17 split one ID text of up to 60 bytes across two blocks. Bytes 0
                // to 29 go to block 112 here, and bytes 30 to 59 go to block 120 in the next step.
                if (true == tBtn_D4i.Visible)
                {
                    string Tmp_IDString = this.frmD4i.Get_ID_String();

                    byte[] Id_Str_Bytes = new byte[64];

                    try
                    {
                        Id_Str_Bytes = System.Text.Encoding.Default.GetBytes(Tmp_IDString);
                    }
                    catch
                    {
                        for (uint i = 0; i < Id_Str_Bytes.Length; i++)
                        {
                            Id_Str_Bytes[i] = 0x00;
                        }
                    }

                    // The buffer is cut or zero-padded to 60 bytes. A 40-byte text puts its bytes
                    // 0 to 29 into block 112 and leaves block 120 with bytes 30 to 39 followed by
                    // twenty zeros.
                    byte[] byTmp_IdStr = new byte[60];
                    for (byte i = 0; i < 60; i++)
                    {
                        byTmp_IdStr[i] = 0;
                    }
                    int Len = Id_Str_Bytes.Length;
                    if (Len > 60)
                    {
                        Len = 60;
                    }
                    for (byte i = 0; i < Len; i++)
                    {
                        byTmp_IdStr[i] = Id_Str_Bytes[i];
                    }

                    if (AirSet.ReadBlock(112))
                    {
                        for (byte i = 0; i < temp.Length; i++)
                        {
                            temp[i] = 0xff;
                        }

                        // Only 30 text bytes fit because bytes 30 and 31 hold the 0x55 marker and
                        // the checksum.
                        for (byte i = 0; i < 30; i++)
                        {
                            temp[i] = byTmp_IdStr[i];
                        }

                        temp[30] = 0x55;
                        temp[31] = CrcCheck.GetChecksum(temp, 0, 32 - 1);
                        bool bWrite = false;

                        if (CrcCheck.GetChecksum(AirSet.g_aryAnswer, 0, 32) == 0)
                        {
                            for (byte i = 0; i < (32 - 1); i++)
                            {
                                if (AirSet.g_aryAnswer[i] != temp[i])
                                {
                                    bWrite = true;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            bWrite = true;
                        }

                        if (bWrite)
                        {
                            AirSet.WriteBlock(112, temp);
                            write_operation = true;
                        }
                        else
                        {
                            bStatus_NFC_Write_In_Process++;
                        }
                        label_STATUS.Text = str_WriteInProgreess;
                    }
                    else
                    {
                        label_STATUS.Text = str_Search;
                        set_ok_flag(false);
                    }
                }
                else
                {
                    bStatus_NFC_Write_In_Process++;
                }
                tmr_nfc_Write.Start();
            }
            else if (17 == bStatus_NFC_Write_In_Process)
            {
                // Step 17 fetches and encodes the ID text again rather than keeping step 16's
                // buffer, so both halves come from the form as it reads on each tick.
                if (true == tBtn_D4i.Visible)
                {
                    string Tmp_IDString = this.frmD4i.Get_ID_String();

                    byte[] Id_Str_Bytes = new byte[64];

                    try
                    {
                        Id_Str_Bytes = System.Text.Encoding.Default.GetBytes(Tmp_IDString);
                    }
                    catch
                    {
                        for (byte i = 0; i < Id_Str_Bytes.Length; i++)
                        {
                            Id_Str_Bytes[i] = 0x00;
                        }
                    }

                    byte[] byTmp_IdStr = new byte[60];
                    for (byte i = 0; i < 60; i++)
                    {
                        byTmp_IdStr[i] = 0;
                    }
                    int Len = Id_Str_Bytes.Length;
                    if (Len > 60)
                    {
                        Len = 60;
                    }
                    for (byte i = 0; i < Len; i++)
                    {
                        byTmp_IdStr[i] = Id_Str_Bytes[i];
                    }

                    if (AirSet.ReadBlock(120))
                    {
                        for (byte i = 0; i < temp.Length; i++)
                        {
                            temp[i] = 0xff;
                        }

                        for (byte i = 0; i < 30; i++)
                        {
                            // Offset 30 selects the second half of the 60-byte buffer.
                            temp[i] = byTmp_IdStr[i + 30];
                        }

                        temp[30] = 0x55;
                        temp[31] = CrcCheck.GetChecksum(temp, 0, 32 - 1);
                        bool bWrite = false;
                        if (CrcCheck.GetChecksum(AirSet.g_aryAnswer, 0, 32) == 0)
                        {
                            for (byte i = 0; i < (32 - 1); i++)
                            {
                                if (AirSet.g_aryAnswer[i] != temp[i])
                                {
                                    bWrite = true;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            bWrite = true;
                        }

                        if (bWrite)
                        {
                            AirSet.WriteBlock(120, temp);
                            write_operation = true;
                        }
                        else
                        {
                            bStatus_NFC_Write_In_Process++;
                        }
                        label_STATUS.Text = str_WriteInProgreess;
                    }
                    else
                    {
                        label_STATUS.Text = str_Search;
                        set_ok_flag(false);
                    }
                }
                else
                {
                    bStatus_NFC_Write_In_Process++;
                }
                tmr_nfc_Write.Start();
            }
            else if (18 == bStatus_NFC_Write_In_Process)
            {
                // When Iset_out_of_range is true, the pass ends without updating the count.
                if (Iset_out_of_range)
                {
                    // Clearing write_operation here keeps the writes of an out-of-range pass from
                    // being counted by the next pass.
                    write_operation = false;
                    label_STATUS.Text = str_IsetOutRange;
                    set_ok_flag(false);
                }
                else
                {
                    // write_operation is true only if some step from 5 to 17 wrote to the tag
                    // during this pass. A pass in which everything already matched shows
                    // str_Write_Abort and leaves write_ok_times unchanged.
                    if (write_operation)
                    {
                        write_operation = false;
                        write_ok_times++;
                        label_STATUS.Text = str_Write_End_OK;
                        set_ok_flag(true);
                    }
                    else
                    {
                        label_STATUS.Text = str_Write_Abort;
                        set_ok_flag(false);
                    }
                    // The counter text is refreshed after every pass that was not out of range,
                    // whether or not it wrote.
                    update_write_Cycle(true, write_ok_times.ToString() + str_Write_OK_Times);
                }
                // Returning to step 3 rather than 1 starts the next pass at the identity read,
                // skipping connect and select. The 2000 ms interval is the pause before that read,
                // and USBHandlecheck can still pull the machine back to step 1 first.
                bStatus_NFC_Write_In_Process = 3;
                tmr_nfc_Write.Interval = 2000;
                tmr_nfc_Write.Start();
            }
        }
    }
}
