/*
 * Programs an NFC tag as a timer-driven state machine, with the current step held in
 * bStatus_NFC_Write_In_Process and one step handled per tick. Odd steps send a block read through
 * nfc_v2_read_blocks and wait nfc_v2_set_read_dly_ms for the reply. The even step that follows
 * takes the serial reply, builds the wanted 32-byte image in the shared temp buffer from the
 * settings forms, and calls nfc_v2_write_blocks only when the image differs from what was read.
 * After a write, or when no valid reply came, the state drops back one step so the read repeats
 * and the written data gets checked; only a matching read moves the pass forward. Step 25 reports
 * the result through write_operation and restarts at step 1 for the next tag, unless a stop was
 * requested.
 */
using System;
using System.Windows.Forms;

namespace WindowsFormsApplication_AirSet
{
    /// <summary>
    /// Main form of the programming utility.
    /// Contains all widgets that appear on the main interface, and all of the event handlers bound to them.
    /// </summary>
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Runs one step of the sequence per tick. A pass has to begin with
        /// bStatus_NFC_Write_In_Process set to 1. With 0, or any value above 25, no case matches,
        /// and because the timer was stopped just before, nothing starts it again, so the sequence
        /// stays idle.
        /// </summary>
        private void tmr_nfc_v2_write_Tick(object sender, EventArgs e)
        {
            // Both timers stop first so no other tick can run while this step works on the port.
            // Each branch that wants another step must call tmr_nfc_v2_write.Start itself, and any
            // path that returns without it ends the sequence.
            tmr_Connect.Stop();
            tmr_nfc_v2_write.Stop();
            // This 10 ms interval stays in force only for steps that restart the timer without
            // setting their own. Examples are a compare step that found a match, or a skipped
            // optional read. Read and write steps replace it with nfc_v2_set_read_dly_ms, and step
            // 25 uses 3000.
            tmr_nfc_v2_write.Interval = 10;

            // A closed port ends the run at once. The state goes back to 0, the stop flag is set,
            // the retry counter goes back to 5 and the Start control is enabled again. The timer
            // is not restarted, so no step follows.
            if (serialPort1.IsOpen == false)
            {
                bInform_NFC_Write_Stop = true;
                bStatus_NFC_Write_In_Process = 0;
                read_retry_times = 5;
                label_STATUS.Text = str_Err3;
                set_ok_flag(false);
                Change_EnableSTA_Button(true);
                return;
            }

            // The bytes waiting are counted once, before the switch. Only the even compare steps
            // use the count, and by then the read delay set by the previous step has passed.
            // Read-only steps ignore it.
            byte[] byte_get_data = new byte[256];
            int s = serialPort1.BytesToRead;

            switch (bStatus_NFC_Write_In_Process)
            {
                // Every pass starts here, including the pass that step 25 schedules and each
                // return from a failed read in step 2. The ok indicator is cleared while a new tag
                // is searched. This is the only point inside the loop where a stop request is
                // honored before anything is sent.
                case 1:
                    set_ok_flag(false);
                    if (bInform_NFC_Write_Stop)
                    {
                        read_retry_times = 5;
                        bStatus_NFC_Write_In_Process = 0;
                        Change_EnableSTA_Button(true);
                        return;
                    }

                    // Asks for 8 blocks from block 0. Step 2 uses 32 bytes of the reply as the
                    // identification record that decides which optional records the later steps
                    // handle.
                    nfc_v2_read_blocks(0, 8);
                    label_STATUS.Text = str_Writing;
                    bStatus_NFC_Write_In_Process++;
                    tmr_nfc_v2_write.Interval = nfc_v2_set_read_dly_ms;
                    tmr_nfc_v2_write.Start();
                    break;

                // Step 2 checks the identification record and sets which features are shown. Later
                // steps read these choices back: tBtn_DMX.Visible in step 6, tBtn_D4i.Visible in
                // steps 15 to 22, tBtn_DAL.Visible in steps 23 and 24, and the home form's DIM-off
                // visibility in step 4.
                case 2:
                    bool step_done = false;
                    if (s > 0)
                    {
                        serialPort1.Read(byte_get_data, 0, s);
                        // A reply that fails nfc_v2_check_feedback leaves step_done false. The
                        // state then falls back to step 1, which sends the read again.
                        if (nfc_v2_check_feedback(byte_get_data))
                        {
                            // Drops the first 4 bytes of the reply so that index 0 is the first
                            // data byte. Every compare step repeats this shift, which keeps the
                            // offsets in temp in line with the offsets read from the tag.
                            for (byte i = 0; i < 32; i++)
                                byte_get_data[i] = byte_get_data[i + 4];

                            // A record counts as valid when the checksum over all 32 bytes, stored
                            // checksum at index 31 included, comes out zero. The write steps store
                            // GetChecksum over bytes 0 to 30 at index 31.
                            if (CrcCheck.GetChecksum(byte_get_data, 0, 32) == 0)
                            {
                                // Each of the 32 bytes becomes one character, checksum byte
                                // included. Appending to the initial null string works the same as
                                // starting from an empty string.
                                string sBarCode = null;

                                for (byte i = 0; i < 32; i++)
                                    sBarCode += (((char)byte_get_data[i]).ToString());

                                frmHome.SetDrvModel(sBarCode);

                                // These defaults apply when byte 13 is none of 'A', 'M' or 'T'. In
                                // that case timer, CLO, both analogue entries, PWM, DIM-off and
                                // timer mode are shown, and DALI, D4i and DMX are hidden.
                                bool bVisible_DIM     = true;
                                bool bVisible_DAL     = false;
                                bool bVisible_D4i     = false;
                                bool bVisible_TMR     = true;
                                bool bVisible_ANA_V  = true;
                                bool bVisible_PWM  = true;
                                bool bVisible_CLO     = true;
                                bool bVisible_DI_ONOFF = true;
                                bool bVisible_TmrMode = true;
                                bool bVisible_DMX     = false;
                                string str_ANA9V = "0-9V";
                                string str_ANA10V = "0-10V";
                                string str_Timer = "Timer";

                                // For 'A' at byte 13, everything is hidden first and then only the
                                // 9 V entry is kept, relabelled DALI. A 'D' at byte 17 adds timer,
                                // CLO, DALI and D4i. A record starting with "APD" also brings back
                                // DIM-off and the 10 V entry, with combined labels. Example: 'A'
                                // at 13, no 'D' at 17 and no "APD" prefix gives only the DALI
                                // entry, so every optional step from 15 to 24 is skipped.
                                if (byte_get_data[13] == 'A')
                                {
                                    bVisible_TMR = false;
                                    bVisible_CLO = false;
                                    bVisible_DIM = false;
                                    bVisible_ANA_V = false;
                                    bVisible_PWM = false;
                                    bVisible_TmrMode = false;
                                    bVisible_DI_ONOFF = false;

                                    bVisible_DIM = true;
                                    str_ANA9V = "DALI";
                                    if (byte_get_data[17] == 'D')
                                    {
                                        bVisible_TMR = true;
                                        bVisible_CLO = true;
                                        bVisible_DAL = true;
                                        bVisible_D4i = true;
                                        bVisible_DIM = true;
                                        str_ANA9V = "DALI";
                                        bVisible_TmrMode = true;
                                        str_Timer = "Timer/DALI";
                                    }
                                    if (byte_get_data[1 - 1] == 'A' && byte_get_data[2 - 1] == 'P' && byte_get_data[3 - 1] == 'D')
                                    {
                                        bVisible_TMR = true;
                                        bVisible_CLO = true;
                                        bVisible_DAL = true;
                                        bVisible_D4i = true;
                                        bVisible_DI_ONOFF = true;
                                        bVisible_DIM = true;
                                        str_ANA9V = "0-9V/DALI";
                                        bVisible_ANA_V = true;
                                        str_ANA10V = "0-10V/DALI";
                                        bVisible_TmrMode = true;
                                        str_Timer = "Timer/DALI";
                                    }
                                }
                                // For 'M', the DMX button is shown and the 9 V entry becomes DMX.
                                // Timer, CLO, analogue, PWM and DIM-off are hidden, and DAL and
                                // D4i keep their hidden defaults. Step 6 therefore writes the
                                // short DMX layout, and steps 15 to 24 are skipped.
                                if (byte_get_data[13] == 'M')
                                {
                                    bVisible_TMR = false;
                                    bVisible_CLO = false;
                                    bVisible_DMX = true;
                                    bVisible_ANA_V = false;
                                    bVisible_PWM = false;
                                    bVisible_TmrMode = false;
                                    bVisible_DI_ONOFF = false;
                                    bVisible_DIM = true;
                                    str_ANA9V = "DMX";
                                }
                                // For 'T', analogue, PWM and DIM-off are hidden. Timer, CLO and
                                // timer mode stay shown, and the 9 V entry is relabelled NoneDim.
                                if (byte_get_data[13] == 'T')
                                {
                                    bVisible_ANA_V = false; bVisible_PWM = false; bVisible_DI_ONOFF = false;
                                    bVisible_DIM = true;
                                    str_ANA9V = "NoneDim";
                                    bVisible_TmrMode = true;
                                    str_Timer = "Timer";
                                }

                                // The choices go to the home form before its icons are rearranged.
                                // ReRangeDimModeIco runs after all the visibility calls so the
                                // layout reflects the final set.
                                frmHome.SetDimModeAnaVisibe(9, bVisible_DIM, str_ANA9V);
                                frmHome.SetDimModeAnaVisibe(10, bVisible_ANA_V, str_ANA10V);
                                frmHome.SetDimModePwmVisibe(bVisible_PWM);
                                frmHome.SetDimModeTmrVisibe(bVisible_TmrMode, str_Timer);
                                frmHome.SetDimOFFVisibe(bVisible_DI_ONOFF);
                                frmHome.SetCLOVisibe(bVisible_CLO);
                                frmHome.ReRangeDimModeIco();

                                // These Visible values act as switches for the rest of the pass.
                                // They stay in effect until the next step 2, even on later passes.
                                tBtn_TMR.Visible = bVisible_TMR;
                                tBtn_CLO.Visible = bVisible_CLO;
                                tBtn_DAL.Visible = bVisible_DAL;
                                tBtn_D4i.Visible = bVisible_D4i;
                                tBtn_DMX.Visible = bVisible_DMX;

                                step_done = true;
                            }
                            else if (read_retry_times > 0x00)
                                read_retry_times--;
                            else
                            {
                                // read_retry_times is shared by steps 2 and 4. It is reset only
                                // when it runs out, when the port is closed, or when a stop takes
                                // effect; a good reply does not reset it. From 5, five
                                // bad-checksum replies count it down to 0. The sixth is then
                                // accepted as done and the counter goes back to 5, so the pass
                                // goes on with the visibility left from before.
                                read_retry_times = 5;
                                step_done = true;
                            }
                        }
                    }

                    // Every compare step ends this way. A finished step advances to the next read
                    // step and shows its progress percentage. Anything else goes back to the read
                    // step and shows the search text. Because a write also leaves step_done false,
                    // this same path reads the record again and checks the write.
                    if (step_done)
                    {
                        label_STATUS.Text = str_Writing + "0%";
                        bStatus_NFC_Write_In_Process++;
                    }
                    else
                    {
                        label_STATUS.Text = str_Search;
                        bStatus_NFC_Write_In_Process--;
                    }
                    tmr_nfc_v2_write.Start();
                    break;

                // Step 3 reads 8 blocks from block 16 for the current-range and dim-off record
                // handled in step 4.
                case 3:
                    nfc_v2_read_blocks(16, 8);
                    tmr_nfc_v2_write.Interval = nfc_v2_set_read_dly_ms;
                    bStatus_NFC_Write_In_Process++;
                    tmr_nfc_v2_write.Start();
                    break;

                // Step 4 first fixes the dim-off thresholds on the home form, on every tick, even
                // before any reply arrives. Dim mode 4 forces the lower threshold to 0 and the
                // upper to 0.2 before the spacing rule is applied.
                case 4:
                    if (frmHome.GetDimMode() == 4)
                    {
                        frmHome.SetDimOff_L(0);
                        frmHome.SetDimOff_H(0.2);
                    }
                    double dimoff_L = frmHome.GetDimOff_L();
                    double dimoff_H = frmHome.GetDimOff_H();
                    // The thresholds are stored as fractions and compared in percent, with the
                    // upper one kept at least 20 above the lower one. Example: 0.30 and 0.40
                    // become 30 and 40. Since 30 + 20 > 40, the upper becomes 50 and the form gets
                    // 0.5. Under mode 4, 0 and 20 already meet the rule.
                    dimoff_L *= 100; dimoff_H *= 100;
                    if ((dimoff_L + 20) > dimoff_H)
                    {
                        dimoff_H = dimoff_L + 20;
                        frmHome.SetDimOff_H(dimoff_H / 100);
                    }

                    step_done = false;
                    if (s > 0)
                    {
                        serialPort1.Read(byte_get_data, 0, s);
                        if (nfc_v2_check_feedback(byte_get_data))
                        {
                            for (byte i = 0; i < 32; i++) byte_get_data[i] = byte_get_data[i + 4];
                            if (CrcCheck.GetChecksum(byte_get_data, 0, 32) == 0)
                            {
                                // Bytes 0–1 and 2–3 are big-endian minimum and maximum output
                                // currents. For example, 0x01 0x2C gives 300. They reach the home
                                // form whether or not anything is written.
                                ushort minOut = byte_get_data[1 - 1]; minOut <<= 8; minOut += byte_get_data[2 - 1];
                                ushort maxOut = byte_get_data[3 - 1]; maxOut <<= 8; maxOut += byte_get_data[4 - 1];
                                frmHome.SetIoutRang(minOut, maxOut);
                                // The record is changed only when the DIM-off option is shown;
                                // otherwise the step ends after reporting the range.
                                if (frmHome.GetDimOFFVisibe())
                                {
                                    // Both percentages are rounded to whole numbers before
                                    // packing, so 20.4 is written as 20 and 20.6 as 21.
                                    ushort wd_H = (ushort)Math.Round(dimoff_H);
                                    ushort wd_L = (ushort)Math.Round(dimoff_L);

                                    // Starting from a copy of the tag data keeps every other byte
                                    // as read. The upper threshold goes to bytes 8–9 and the lower
                                    // to 10–11, both big-endian, and the checksum at 31 is
                                    // recomputed.
                                    for (byte i = 0; i < temp.Length; i++) temp[i] = byte_get_data[i];
                                    temp[8 + 0] = (byte)(wd_H >> 8);
                                    temp[8 + 1] = (byte)wd_H;
                                    temp[8 + 2] = (byte)(wd_L >> 8);
                                    temp[8 + 3] = (byte)wd_L;
                                    temp[(32 - 0x01)] = CrcCheck.GetChecksum(temp, 0, (32 - 0x01));

                                    // Only the four threshold bytes are compared. A difference
                                    // anywhere else does not cause a write in this step.
                                    bool needs_write = false;
                                    for (byte i = 8; i < 12; i++)
                                        if (byte_get_data[i] != temp[i]) needs_write = true;

                                    if (needs_write)
                                    {
                                        write_operation = true;
                                        // Moving bytes 8–31 down to 0–23 puts the thresholds first
                                        // and the new checksum at 23. The write starts at block
                                        // 18, two blocks after the block 16 read, which matches
                                        // the 8-byte shift, so 6 blocks cover these 24 bytes.
                                        for (byte i = 0; i < (24 + 0); i++)
                                            temp[0 + i] = temp[8 + i];

                                        nfc_v2_write_blocks(18, 6, temp);
                                        tmr_nfc_v2_write.Interval = nfc_v2_set_read_dly_ms;
                                    }
                                    else step_done = true;
                                }
                                else step_done = true;
                            }
                            else if (read_retry_times > 0x00)
                                read_retry_times--;
                            else
                            {
                                read_retry_times = 5;
                                step_done = true;
                            }
                        }
                    }

                    if (step_done)
                    {
                        label_STATUS.Text = str_Writing + "10%";
                        bStatus_NFC_Write_In_Process++;
                    }
                    else
                    {
                        label_STATUS.Text = str_Search;
                        bStatus_NFC_Write_In_Process--;
                    }
                    tmr_nfc_v2_write.Start();
                    break;

                // Step 5 reads 8 blocks from block 32 for the drive settings compared in step 6.
                case 5:
                    nfc_v2_read_blocks(32, 8);
                    bStatus_NFC_Write_In_Process++;
                    tmr_nfc_v2_write.Interval = nfc_v2_set_read_dly_ms;
                    tmr_nfc_v2_write.Start();
                    break;

                // Step 6 collects the output current, DMX address, midnight byte and dim mode
                // before it looks at the reply. The power-on mode byte is always 0xFF here.
                case 6:
                    ushort _Iout_set = frmHome.GetIoutSet();
                    ushort dmxShortAddr = frmDMX.Get_ShortAddr();
                    byte midnight = frmTmr.GetMidNight();
                    byte pwr_on_dim_mode = 0xFF;
                    byte drv_dim_mode = frmHome.GetDimModeNFC();
                    // When the home form reports mode 11, the mode byte comes from the timer form
                    // instead, and the timer profile fields are refilled. Levels in percent are
                    // scaled to 1024 and truncated: 50 becomes 512, and 33 becomes 337.92, stored
                    // as 337. For other modes the profile fields are packed as they stand.
                    if (drv_dim_mode == 11)
                    {
                        drv_dim_mode = frmTmr.GetModeNFC();

                        frmTmr.GetConfig(drv_dim_mode, ref TsDimLev, ref TsDimTim, ref TsSlewRate);
                        for (byte i = 0; i < 6; i++)
                        {
                            double lev = TsDimLev[i];
                            lev *= 1024; lev /= 100;
                            TsDimLev[i] = (ushort)lev;
                        }
                        // Only for timer mode 14 are the five times divided by 100 and truncated:
                        // 1550 becomes 15.
                        if (drv_dim_mode == 14)
                        {
                            for (byte i = 0; i < 5; i++)
                            {
                                double timev = TsDimTim[i];
                                timev /= 100;
                                TsDimTim[i] = (ushort)timev;
                            }
                        }
                    }

                    step_done = false;
                    if (s > 0)
                    {
                        serialPort1.Read(byte_get_data, 0, s);
                        if (nfc_v2_check_feedback(byte_get_data))
                        {
                            for (byte i = 0; i < 32; i++)
                                byte_get_data[i] = byte_get_data[i + 4];

                            // Filling with 0xFF first means every byte the layout does not set is
                            // 0xFF, and is compared as 0xFF.
                            for (byte i = 0; i < temp.Length; i++)
                                temp[i] = 0xFF;

                            byte cnt = 0;
                            // The DMX layout is 6 big-endian bytes: output current, mode, power-on
                            // mode and short address.
                            if (tBtn_DMX.Visible)
                            {
                                temp[cnt++] = (byte)(_Iout_set >> 8);
                                temp[cnt++] = (byte)_Iout_set;
                                temp[cnt++] = drv_dim_mode;
                                temp[cnt++] = pwr_on_dim_mode;
                                temp[cnt++] = (byte)(dmxShortAddr >> 8);
                                temp[cnt++] = (byte)dmxShortAddr;
                            }
                            else
                            {
                                // The non-DMX layout is output current, mode and power-on byte,
                                // then six levels with five times between them, then slew rate.
                                // That is 4 + 22 + 2 = 28 bytes. Mode 15 adds the midnight byte at
                                // index 28.
                                temp[cnt++] = (byte)(_Iout_set >> 8);
                                temp[cnt++] = (byte)_Iout_set;
                                temp[cnt++] = drv_dim_mode;
                                temp[cnt++] = pwr_on_dim_mode;
                                temp[cnt++] = (byte)(TsDimLev[0] >> 8); temp[cnt++] = (byte)TsDimLev[0];
                                temp[cnt++] = (byte)((UInt16)TsDimTim[0] >> 8); temp[cnt++] = (byte)TsDimTim[0];
                                temp[cnt++] = (byte)(TsDimLev[1] >> 8); temp[cnt++] = (byte)TsDimLev[1];
                                temp[cnt++] = (byte)((UInt16)TsDimTim[1] >> 8); temp[cnt++] = (byte)TsDimTim[1];
                                temp[cnt++] = (byte)(TsDimLev[2] >> 8); temp[cnt++] = (byte)TsDimLev[2];
                                temp[cnt++] = (byte)((UInt16)TsDimTim[2] >> 8); temp[cnt++] = (byte)TsDimTim[2];
                                temp[cnt++] = (byte)(TsDimLev[3] >> 8); temp[cnt++] = (byte)TsDimLev[3];
                                temp[cnt++] = (byte)((UInt16)TsDimTim[3] >> 8); temp[cnt++] = (byte)TsDimTim[3];
                                temp[cnt++] = (byte)(TsDimLev[4] >> 8); temp[cnt++] = (byte)TsDimLev[4];
                                temp[cnt++] = (byte)((UInt16)TsDimTim[4] >> 8); temp[cnt++] = (byte)TsDimTim[4];
                                temp[cnt++] = (byte)(TsDimLev[5] >> 8); temp[cnt++] = (byte)TsDimLev[5];
                                temp[cnt++] = (byte)(TsSlewRate >> 8); temp[cnt++] = (byte)TsSlewRate;
                                if (drv_dim_mode == 15)
                                    temp[cnt++] = midnight;
                            }
                            // The reply in this step is not checked by checksum. Any difference
                            // from the built image, including a damaged read, leads to a write
                            // followed by another read.
                            temp[(32 - 0x01)] = CrcCheck.GetChecksum(temp, 0x00, (32 - 0x01));

                            // Bytes 0 to 30 are compared, leaving out the checksum at 31. The loop
                            // stops at the first difference.
                            bool needs_write = false;
                            for (byte i = 0; i < (32 - 0x01); i++)
                                if (byte_get_data[i] != temp[i]) { needs_write = true; break; }

                            if (needs_write)
                            {
                                write_operation = true;
                                nfc_v2_write_blocks(32, 8, temp);
                                tmr_nfc_v2_write.Interval = nfc_v2_set_read_dly_ms;
                            }
                            else
                            {
                                // Only when the tag already holds the wanted settings is the
                                // output current passed to the home form as the value read back.
                                frmHome.SetIoutRead(_Iout_set);
                                step_done = true;
                            }
                        }
                    }

                    if (step_done)
                    {
                        label_STATUS.Text = str_Writing + "20%";
                        bStatus_NFC_Write_In_Process++;
                    }
                    else
                    {
                        label_STATUS.Text = str_Search;
                        bStatus_NFC_Write_In_Process--;
                    }
                    tmr_nfc_v2_write.Start();
                    break;

                // Step 7 reads 8 blocks from block 40 for the record handled in step 8.
                case 7:
                    nfc_v2_read_blocks(40, 8);
                    bStatus_NFC_Write_In_Process++;
                    tmr_nfc_v2_write.Interval = nfc_v2_set_read_dly_ms;
                    tmr_nfc_v2_write.Start();
                    break;

                // Step 8 builds the record tied to GetLampOTPEna. With that option off, all eight
                // words stay 0xFFFF and both trailing bytes stay 0xFF, with no 0xE0 flag.
                case 8:
                    ushort dV3_high = 0xFFFF;
                    ushort dV4_high = 0xFFFF;
                    ushort dV3_low = 0xFFFF;
                    ushort dV4_low = 0xFFFF;
                    ushort dV1_high = 0xFFFF;
                    ushort dV2_high = 0xFFFF;
                    ushort dV1_low = 0xFFFF;
                    ushort dV2_low = 0xFFFF;
                    byte otp_reason = 0xFF;
                    byte otp_dim = 0xFF;

                    bool OTP_ena = frmHome.GetLampOTPEna();
                    if (OTP_ena)
                    {
                        // frmOTP supplies two values and a dim byte, and both values are
                        // multiplied by 10, so 85 becomes 850. Both high entries of the first pair
                        // take the scaled dV3_low. set_OTP_res_val turns each low value into its
                        // partner in the second pair, whose two high entries then copy dV1_low.
                        // The reason byte repeats the dim byte.
                        frmOTP.GetConfig(ref dV4_low, ref dV3_low, ref otp_dim);
                        dV4_low *= 10;
                        dV3_low *= 10;

                        dV4_high = dV3_low;
                        dV3_high = dV3_low;

                        dV2_low = set_OTP_res_val(dV4_low);
                        dV1_low = set_OTP_res_val(dV3_low);

                        dV2_high = dV1_low;
                        dV1_high = dV1_low;
                        otp_reason = otp_dim;
                    }

                    step_done = false;
                    if (s > 0)
                    {
                        serialPort1.Read(byte_get_data, 0, s);
                        if (nfc_v2_check_feedback(byte_get_data))
                        {
                            for (byte i = 0; i < 32; i++)
                                byte_get_data[i] = byte_get_data[i + 4];

                            for (byte i = 0; i < temp.Length; i++)
                                temp[i] = 0xFF;

                            // Eight big-endian words fill bytes 0–15, followed by the reason byte
                            // at 16 and the dim byte at 17. When the option is on, 0xE0 goes at
                            // 18. The rest stays 0xFF, with the checksum at 31.
                            byte cnt = 0;
                            temp[cnt++] = (byte)(dV3_high >> 8);
                            temp[cnt++] = (byte)dV3_high;
                            temp[cnt++] = (byte)(dV4_high >> 8);
                            temp[cnt++] = (byte)dV4_high;
                            temp[cnt++] = (byte)(dV3_low >> 8);
                            temp[cnt++] = (byte)dV3_low;
                            temp[cnt++] = (byte)(dV4_low >> 8);
                            temp[cnt++] = (byte)dV4_low;
                            temp[cnt++] = (byte)(dV1_high >> 8);
                            temp[cnt++] = (byte)dV1_high;
                            temp[cnt++] = (byte)(dV2_high >> 8);
                            temp[cnt++] = (byte)dV2_high;
                            temp[cnt++] = (byte)(dV1_low >> 8);
                            temp[cnt++] = (byte)dV1_low;
                            temp[cnt++] = (byte)(dV2_low >> 8);
                            temp[cnt++] = (byte)dV2_low;
                            temp[cnt++] = otp_reason;
                            temp[cnt++] = otp_dim;
                            if (OTP_ena)
                                temp[cnt++] = 0xE0;

                            temp[(32 - 0x01)] = CrcCheck.GetChecksum(temp, 0x00, (32 - 0x01));

                            bool needs_write = false;
                            for (byte i = 0; i < (32 - 0x01); i++)
                                if (byte_get_data[i] != temp[i]) { needs_write = true; break; }

                            if (needs_write)
                            {
                                write_operation = true;
                                nfc_v2_write_blocks(40, 8, temp);
                                tmr_nfc_v2_write.Interval = nfc_v2_set_read_dly_ms;
                            }
                            else
                            {
                                step_done = true;
                            }
                        }
                    }

                    if (step_done)
                    {
                        label_STATUS.Text = str_Writing + "30%";
                        bStatus_NFC_Write_In_Process++;
                    }
                    else
                    {
                        label_STATUS.Text = str_Search;
                        bStatus_NFC_Write_In_Process--;
                    }
                    tmr_nfc_v2_write.Start();
                    break;

                // Step 9 reads 8 blocks from block 48 for the first half of the CLO table.
                case 9:
                    nfc_v2_read_blocks(48, 8);
                    bStatus_NFC_Write_In_Process++;
                    tmr_nfc_v2_write.Interval = nfc_v2_set_read_dly_ms;
                    tmr_nfc_v2_write.Start();
                    break;

                // Step 10 fills and scales the CLO arrays that steps 10 and 12 both pack, only
                // when CLO is enabled. Levels go from percent to a 1024 scale in decimal: 80
                // becomes 819.2, and the ushort cast when packing truncates it to 819. Times at
                // indexes 1 to 12 are capped at 50 and then multiplied by 1000, so 75 becomes
                // 50000. Indexes 0 and 13 are not scaled.
                case 10:
                    bool CLO_Ena = frmHome.GetCLOEna();
                    if (CLO_Ena)
                    {
                        frmCLO.GetConfig(ref CLO_DimLev, ref CLO_DimTim);
                        for (byte i = 0; i < 14; i++)
                        {
                            decimal clov = CLO_DimLev[i];
                            clov *= 1024; clov /= 100;
                            CLO_DimLev[i] = clov;
                        }
                        for (byte i = 1; i < 13; i++)
                        {
                            if (CLO_DimTim[i] > 50)
                                CLO_DimTim[i] = 50;
                            CLO_DimTim[i] *= 1000;
                        }
                    }

                    step_done = false;
                    if (s > 0)
                    {
                        serialPort1.Read(byte_get_data, 0, s);
                        if (nfc_v2_check_feedback(byte_get_data))
                        {
                            for (byte i = 0; i < 32; i++)
                                byte_get_data[i] = byte_get_data[i + 4];

                            for (byte i = 0; i < temp.Length; i++)
                                temp[i] = 0xFF;

                            // Entries 0 to 6 take four bytes each, as level high/low then time
                            // high/low, filling bytes 0–27. With CLO enabled, 0xE0 goes at byte
                            // 30. With it disabled, the arrays are packed as they stand, without
                            // that byte.
                            for (byte i = 0; i < 7; i++)
                            {
                                temp[i * 4 + 0] = (byte)((ushort)CLO_DimLev[i] >> 8);
                                temp[i * 4 + 1] = (byte)(ushort)CLO_DimLev[i];
                                temp[i * 4 + 2] = (byte)(CLO_DimTim[i] >> 8);
                                temp[i * 4 + 3] = (byte)CLO_DimTim[i];
                            }

                            if (CLO_Ena)
                                temp[30] = 0xE0;

                            temp[(32 - 0x01)] = CrcCheck.GetChecksum(temp, 0x00, (32 - 0x01));

                            bool needs_write = false;
                            for (byte i = 0; i < (32 - 0x01); i++)
                                if (byte_get_data[i] != temp[i]) { needs_write = true; break; }

                            if (needs_write)
                            {
                                write_operation = true;
                                nfc_v2_write_blocks(48, 8, temp);
                                tmr_nfc_v2_write.Interval = nfc_v2_set_read_dly_ms;
                            }
                            else
                            {
                                step_done = true;
                            }
                        }
                    }

                    if (step_done)
                    {
                        label_STATUS.Text = str_Writing + "40%";
                        bStatus_NFC_Write_In_Process++;
                    }
                    else
                    {
                        label_STATUS.Text = str_Search;
                        bStatus_NFC_Write_In_Process--;
                    }
                    tmr_nfc_v2_write.Start();
                    break;

                // Step 11 reads 8 blocks from block 56 for the second half of the CLO table.
                case 11:
                    nfc_v2_read_blocks(56, 8);
                    bStatus_NFC_Write_In_Process++;
                    tmr_nfc_v2_write.Interval = nfc_v2_set_read_dly_ms;
                    tmr_nfc_v2_write.Start();
                    break;

                // Step 12 packs entries 7 to 13 in the same four-byte form. It does not rescale
                // anything, so it relies on step 10 having prepared the arrays in this pass. A
                // failed read here returns to step 11, not step 10, so the values are not scaled
                // twice. This half has no flag byte.
                case 12:
                    step_done = false;
                    if (s > 0)
                    {
                        serialPort1.Read(byte_get_data, 0, s);
                        if (nfc_v2_check_feedback(byte_get_data))
                        {
                            for (byte i = 0; i < 32; i++)
                                byte_get_data[i] = byte_get_data[i + 4];

                            for (byte i = 0; i < temp.Length; i++)
                                temp[i] = 0xFF;

                            for (byte i = 0; i < 7; i++)
                            {
                                temp[i * 4 + 0] = (byte)((ushort)CLO_DimLev[7 + i] >> 8);
                                temp[i * 4 + 1] = (byte)(ushort)CLO_DimLev[7 + i];
                                temp[i * 4 + 2] = (byte)(CLO_DimTim[7 + i] >> 8);
                                temp[i * 4 + 3] = (byte)CLO_DimTim[7 + i];
                            }

                            temp[(32 - 0x01)] = CrcCheck.GetChecksum(temp, 0x00, (32 - 0x01));

                            bool needs_write = false;
                            for (byte i = 0; i < (32 - 0x01); i++)
                                if (byte_get_data[i] != temp[i]) { needs_write = true; break; }

                            if (needs_write)
                            {
                                write_operation = true;
                                nfc_v2_write_blocks(56, 8, temp);
                                tmr_nfc_v2_write.Interval = nfc_v2_set_read_dly_ms;
                            }
                            else
                            {
                                step_done = true;
                            }
                        }
                    }

                    if (step_done)
                    {
                        label_STATUS.Text = str_Writing + "50%";
                        bStatus_NFC_Write_In_Process++;
                    }
                    else
                    {
                        label_STATUS.Text = str_Search;
                        bStatus_NFC_Write_In_Process--;
                    }
                    tmr_nfc_v2_write.Start();
                    break;

                // Step 13 reads 8 blocks from block 97, but step 14 only changes and writes back
                // its first 12 bytes.
                case 13:
                    nfc_v2_read_blocks(97, 8);
                    bStatus_NFC_Write_In_Process++;
                    tmr_nfc_v2_write.Interval = nfc_v2_set_read_dly_ms;
                    tmr_nfc_v2_write.Start();
                    break;

                // Step 14 changes the tag's own data in place: temp starts as a copy of the read.
                // It has no checksum check and no recomputed checksum, and it writes 3 blocks,
                // which hold the 12 bytes compared below.
                case 14:
                    step_done = false;
                    if (s > 0)
                    {
                        serialPort1.Read(byte_get_data, 0, s);
                        if (nfc_v2_check_feedback(byte_get_data))
                        {
                            for (byte i = 0; i < 32; i++)
                                byte_get_data[i] = byte_get_data[i + 4];

                            for (byte i = 0; i < temp.Length; i++)
                                temp[i] = byte_get_data[i];

                            // When the CLO form asks for a timer reset, bytes 0–1 and 8–9 are
                            // cleared and bytes 2–3 are set to 0xFF.
                            if (frmCLO.GetTmrResetSta())
                            {
                                temp[0] = 0x00;
                                temp[1] = 0x00;
                                temp[2] = 0xFF;
                                temp[3] = 0xFF;
                                temp[8] = 0x00;
                                temp[9] = 0x00;
                            }

                            byte pwron_time = frmTmr.GetPwrOnTime();
                            // A power-on time of 0xFF means none is set, and those bytes are left
                            // alone. Otherwise bytes 4–5 become 0xFF, bytes 6, 7 and 10 take the
                            // time, and byte 11 takes the byte sum of bytes 8–10 modulo 256.
                            // Example: after a reset, with time 30, byte 11 is 30; with 200, 100
                            // and 30 it is 330 − 256 = 74.
                            if (pwron_time != 0xFF)
                            {
                                temp[0x00 + 4] = 0xFF;
                                temp[0x00 + 5] = 0xFF;
                                temp[0x00 + 6] = pwron_time;
                                temp[0x00 + 7] = pwron_time;
                                temp[0x00 + 10] = pwron_time;
                                temp[0x00 + 11] = temp[0 + 8];
                                temp[0x00 + 11] += temp[0 + 9];
                                temp[0x00 + 11] += temp[0 + 10];
                            }

                            bool needs_write = false;
                            // Only the first 12 bytes are compared, the same range the write
                            // covers. The loop does not stop early, but the result is the same.
                            for (byte i = 0; i < 12; i++)
                                if (temp[i] != byte_get_data[i]) needs_write = true;

                            if (needs_write)
                            {
                                write_operation = true;
                                nfc_v2_write_blocks(97, 3, temp);
                                tmr_nfc_v2_write.Interval = nfc_v2_set_read_dly_ms;
                            }
                            else
                            {
                                step_done = true;
                            }
                        }
                    }

                    if (step_done)
                    {
                        label_STATUS.Text = str_Writing + "60%";
                        bStatus_NFC_Write_In_Process++;
                    }
                    else
                    {
                        label_STATUS.Text = str_Search;
                        bStatus_NFC_Write_In_Process--;
                    }
                    tmr_nfc_v2_write.Start();
                    break;

                // Step 15 reads the D4i record from block 88 only when the D4i button is shown.
                // Otherwise it moves on after 10 ms, and step 16 counts as done without touching
                // the port. Steps 17, 19 and 21 do the same for their blocks, and step 23 does it
                // for DALI.
                case 15:
                    if (tBtn_D4i.Visible)
                    {
                        nfc_v2_read_blocks(88, 8);
                        bStatus_NFC_Write_In_Process++;
                        tmr_nfc_v2_write.Interval = nfc_v2_set_read_dly_ms;
                        tmr_nfc_v2_write.Start();
                    }
                    else
                    {
                        bStatus_NFC_Write_In_Process++;
                        tmr_nfc_v2_write.Interval = 10;
                        tmr_nfc_v2_write.Start();
                    }
                    break;

                // Step 16 packs the first D4i record from the frmD4i values, read fresh on each
                // attempt.
                case 16:
                    step_done = false;
                    if (tBtn_D4i.Visible)
                    {
                        if (s > 0)
                        {
                            serialPort1.Read(byte_get_data, 0, s);
                            if (nfc_v2_check_feedback(byte_get_data))
                            {
                                for (byte i = 0; i < 32; i++)
                                    byte_get_data[i] = byte_get_data[i + 4];

                                ulong GTIN;
                                ulong ID_Number;
                                ushort InputPwr;
                                ushort InputPwrMin;
                                ushort AcVoltMin;
                                ushort AcVoltMax;
                                uint LightOutput;
                                byte Man_YY;
                                byte Man_WW;
                                byte CRI;

                                GTIN = frmD4i.Get_GTIN();
                                ID_Number = frmD4i.Get_ID_Number();
                                InputPwr = frmD4i.Get_InputPwr();
                                InputPwrMin = frmD4i.Get_InputPwrMin();
                                AcVoltMin = frmD4i.Get_AcVoltMin();
                                AcVoltMax = frmD4i.Get_AcVoltMax();
                                LightOutput = frmD4i.Get_LightOutput();
                                Man_YY = frmD4i.Get_Man_YY();
                                Man_WW = frmD4i.Get_Man_WW();
                                CRI = frmD4i.Get_CRI();
                                byte Rated_Life = frmD4i.Get_Rated_Life();
                                byte Rated_Temp = frmD4i.Get_Rated_Temp();

                                for (byte i = 0; i < temp.Length; i++)
                                    temp[i] = 0xFF;

                                // GTIN takes its low 48 bits as 6 big-endian bytes, so higher bits
                                // are dropped. The ID takes all 8 bytes, and light output its low
                                // 24 bits. The constant 0x55 at byte 30 appears in every D4i and
                                // DALI record.
                                temp[00] = (byte)(GTIN >> 40);
                                temp[01] = (byte)(GTIN >> 32);
                                temp[02] = (byte)(GTIN >> 24);
                                temp[03] = (byte)(GTIN >> 16);
                                temp[04] = (byte)(GTIN >> 8);
                                temp[05] = (byte)GTIN;
                                temp[06] = (byte)(ID_Number >> 56);
                                temp[07] = (byte)(ID_Number >> 48);
                                temp[08] = (byte)(ID_Number >> 40);
                                temp[09] = (byte)(ID_Number >> 32);
                                temp[10] = (byte)(ID_Number >> 24);
                                temp[11] = (byte)(ID_Number >> 16);
                                temp[12] = (byte)(ID_Number >> 8);
                                temp[13] = (byte)ID_Number;
                                temp[14] = Rated_Life;
                                temp[15] = Rated_Temp;
                                temp[16] = Man_YY;
                                temp[17] = Man_WW;
                                temp[18] = (byte)(InputPwr >> 8);
                                temp[19] = (byte)InputPwr;
                                temp[20] = (byte)(InputPwrMin >> 8);
                                temp[21] = (byte)InputPwrMin;
                                temp[22] = (byte)(AcVoltMin >> 8);
                                temp[23] = (byte)AcVoltMin;
                                temp[24] = (byte)(AcVoltMax >> 8);
                                temp[25] = (byte)AcVoltMax;
                                temp[26] = (byte)(LightOutput >> 16);
                                temp[27] = (byte)(LightOutput >> 8);
                                temp[28] = (byte)LightOutput;
                                temp[29] = CRI;
                                temp[30] = 0x55;

                                temp[31] = CrcCheck.GetChecksum(temp, 0, (32 - 0x01));

                                bool needs_write = false;
                                for (byte i = 0; i < (32 - 0x01); i++)
                                    if (byte_get_data[i] != temp[i]) { needs_write = true; break; }

                                if (needs_write)
                                {
                                    write_operation = true;
                                    nfc_v2_write_blocks(88, 8, temp);
                                    tmr_nfc_v2_write.Interval = nfc_v2_set_read_dly_ms;
                                }
                                else
                                {
                                    step_done = true;
                                }
                            }
                        }
                    }
                    else
                        step_done = true;

                    if (step_done)
                    {
                        label_STATUS.Text = str_Writing + "70%";
                        bStatus_NFC_Write_In_Process++;
                    }
                    else
                    {
                        label_STATUS.Text = str_Search;
                        bStatus_NFC_Write_In_Process--;
                    }
                    tmr_nfc_v2_write.Start();
                    break;

                case 17:
                    if (tBtn_D4i.Visible)
                    {
                        nfc_v2_read_blocks(104, 8);
                        bStatus_NFC_Write_In_Process++;
                        tmr_nfc_v2_write.Interval = nfc_v2_set_read_dly_ms;
                        tmr_nfc_v2_write.Start();
                    }
                    else
                    {
                        bStatus_NFC_Write_In_Process++;
                        tmr_nfc_v2_write.Interval = 10;
                        tmr_nfc_v2_write.Start();
                    }
                    break;

                // Step 18 packs the second D4i record: colour temperature, a type byte, a 24-byte
                // colour name, rated starts and power mode.
                case 18:
                    step_done = false;
                    if (tBtn_D4i.Visible)
                    {
                        if (s > 0)
                        {
                            serialPort1.Read(byte_get_data, 0, s);

                            if (nfc_v2_check_feedback(byte_get_data))
                            {
                                for (byte i = 0; i < 32; i++)
                                    byte_get_data[i] = byte_get_data[i + 4];

                                string Color;
                                ushort Rated_Starts;
                                ushort CCT;
                                byte Power_Mode;
                                byte DisTyp;

                                Color = frmD4i.Get_Color();
                                CCT = frmD4i.Get_CCT();
                                Rated_Starts = frmD4i.Get_Rated_Starts();
                                DisTyp = frmD4i.Get_DisTyp();
                                Power_Mode = frmD4i.Get_BPS_Sta();

                                Byte[] ColorByte = new Byte[64];
                                // Text goes through Encoding.Default, whose code page depends on
                                // the platform and runtime. If GetBytes throws, for example on a
                                // null string, the 64-byte buffer made above is zeroed and used,
                                // so the name field is written as zeros.
                                try { ColorByte = System.Text.Encoding.Default.GetBytes(Color); }
                                catch { for (uint i = 0; i < ColorByte.LongLength; i++) ColorByte[i] = 0; }

                                // The name is cut or zero-padded to exactly 24 bytes at offsets 3
                                // to 26. Example: a 10-byte name fills bytes 3–12, and bytes 13–26
                                // are 0.
                                Byte[] byte_color = new Byte[24];
                                for (byte i = 0; i < 24; i++) byte_color[i] = 0x00;
                                int len = ColorByte.Length;
                                if (len > 24) len = 24;
                                for (byte i = 0; i < len; i++) byte_color[i] = ColorByte[i];

                                for (byte i = 0; i < temp.Length; i++)
                                    temp[i] = 0xFF;

                                temp[0] = (byte)(CCT >> 8);
                                temp[1] = (byte)CCT;
                                temp[2] = DisTyp;

                                for (byte i = 0; i < 24; i++) temp[3 + i] = byte_color[i];

                                temp[27] = (byte)(Rated_Starts >> 8);
                                temp[28] = (byte)Rated_Starts;
                                temp[29] = Power_Mode;

                                temp[30] = 0x55;

                                temp[31] = CrcCheck.GetChecksum(temp, 0, (32 - 0x01));

                                bool needs_write = false;
                                for (byte i = 0; i < (32 - 0x01); i++)
                                    if (byte_get_data[i] != temp[i]) { needs_write = true; break; }

                                if (needs_write)
                                {
                                    write_operation = true;
                                    nfc_v2_write_blocks(104, 8, temp);
                                    tmr_nfc_v2_write.Interval = nfc_v2_set_read_dly_ms;
                                }
                                else
                                {
                                    step_done = true;
                                }
                            }
                        }
                    }
                    else
                        step_done = true;

                    if (step_done)
                    {
                        label_STATUS.Text = str_Writing + "80%";
                        bStatus_NFC_Write_In_Process++;
                    }
                    else
                    {
                        label_STATUS.Text = str_Search;
                        bStatus_NFC_Write_In_Process--;
                    }
                    tmr_nfc_v2_write.Start();
                    break;

                case 19:
                    if (tBtn_D4i.Visible)
                    {
                        nfc_v2_read_blocks(112, 8);
                        bStatus_NFC_Write_In_Process++;
                        tmr_nfc_v2_write.Interval = nfc_v2_set_read_dly_ms;
                        tmr_nfc_v2_write.Start();
                    }
                    else
                    {
                        bStatus_NFC_Write_In_Process++;
                        tmr_nfc_v2_write.Interval = 10;
                        tmr_nfc_v2_write.Start();
                    }
                    break;

                // Step 20 writes the first 30 bytes of the D4i ID string to block 112. Step 22
                // writes the next 30 to block 120.
                case 20:
                    step_done = false;
                    if (tBtn_D4i.Visible)
                    {
                        if (s > 0)
                        {
                            serialPort1.Read(byte_get_data, 0, s);

                            if (nfc_v2_check_feedback(byte_get_data))
                            {
                                for (byte i = 0; i < 32; i++)
                                    byte_get_data[i] = byte_get_data[i + 4];

                                string ID_String;
                                ID_String = frmD4i.Get_ID_String();

                                Byte[] ID_StringByte = new Byte[64];
                                try { ID_StringByte = System.Text.Encoding.Default.GetBytes(ID_String); }
                                catch { for (uint i = 0; i < ID_StringByte.LongLength; i++) ID_StringByte[i] = 0; }

                                // The ID string is fitted to 60 bytes. Example: a 45-byte string
                                // puts bytes 0–29 in block 112, and bytes 30–44 plus 15 zeros in
                                // block 120. Anything after byte 60 is dropped.
                                Byte[] byte_ID_String = new Byte[60];
                                for (byte i = 0; i < 60; i++) byte_ID_String[i] = 0x00;
                                int len = ID_StringByte.Length;
                                if (len > 60) len = 60;
                                for (byte i = 0; i < len; i++) byte_ID_String[i] = ID_StringByte[i];

                                for (byte i = 0; i < temp.Length; i++)
                                    temp[i] = 0xFF;

                                for (byte i = 0; i < 30; i++)
                                    temp[i] = byte_ID_String[i];

                                temp[30] = 0x55;
                                temp[31] = CrcCheck.GetChecksum(temp, 0, (32 - 0x01));

                                bool needs_write = false;
                                for (byte i = 0; i < (32 - 0x01); i++)
                                    if (byte_get_data[i] != temp[i]) { needs_write = true; break; }

                                if (needs_write)
                                {
                                    write_operation = true;
                                    nfc_v2_write_blocks(112, 8, temp);
                                    tmr_nfc_v2_write.Interval = nfc_v2_set_read_dly_ms;
                                }
                                else
                                {
                                    step_done = true;
                                }
                            }
                        }
                    }
                    else step_done = true;

                    if (step_done)
                    {
                        label_STATUS.Text = str_Writing + "85%";
                        bStatus_NFC_Write_In_Process++;
                    }
                    else
                    {
                        label_STATUS.Text = str_Search;
                        bStatus_NFC_Write_In_Process--;
                    }
                    tmr_nfc_v2_write.Start();
                    break;

                case 21:
                    if (tBtn_D4i.Visible)
                    {
                        nfc_v2_read_blocks(120, 8);
                        bStatus_NFC_Write_In_Process++;
                        tmr_nfc_v2_write.Interval = nfc_v2_set_read_dly_ms;
                        tmr_nfc_v2_write.Start();
                    }
                    else
                    {
                        bStatus_NFC_Write_In_Process++;
                        tmr_nfc_v2_write.Interval = 10;
                        tmr_nfc_v2_write.Start();
                    }
                    break;

                // Step 22 fetches and encodes the ID string again instead of reusing step 20's
                // bytes. It then writes the second 30-byte half.
                case 22:
                    step_done = false;
                    if (tBtn_D4i.Visible)
                    {
                        if (s > 0)
                        {
                            serialPort1.Read(byte_get_data, 0, s);

                            if (nfc_v2_check_feedback(byte_get_data))
                            {
                                for (byte i = 0; i < 32; i++)
                                    byte_get_data[i] = byte_get_data[i + 4];

                                string ID_String;
                                ID_String = frmD4i.Get_ID_String();

                                Byte[] ID_StringByte = new Byte[64];
                                try { ID_StringByte = System.Text.Encoding.Default.GetBytes(ID_String); }
                                catch { for (byte i = 0; i < ID_StringByte.Length; i++) ID_StringByte[i] = 0; }

                                Byte[] byte_ID_String = new Byte[60];
                                for (byte i = 0; i < 60; i++) byte_ID_String[i] = 0x00;
                                int len = ID_StringByte.Length;
                                if (len > 60) len = 60;
                                for (byte i = 0; i < len; i++) byte_ID_String[i] = ID_StringByte[i];

                                for (byte i = 0; i < temp.Length; i++)
                                    temp[i] = 0xFF;

                                for (byte i = 0; i < 30; i++)
                                    temp[i] = byte_ID_String[i + 30];

                                temp[30] = 0x55;
                                temp[31] = CrcCheck.GetChecksum(temp, 0, (32 - 0x01));

                                bool needs_write = false;
                                for (byte i = 0; i < (32 - 0x01); i++)
                                    if (byte_get_data[i] != temp[i]) { needs_write = true; break; }

                                if (needs_write)
                                {
                                    write_operation = true;
                                    nfc_v2_write_blocks(120, 8, temp);
                                    tmr_nfc_v2_write.Interval = nfc_v2_set_read_dly_ms;
                                }
                                else
                                {
                                    step_done = true;
                                }
                            }
                        }
                    }
                    else step_done = true;

                    if (step_done)
                    {
                        label_STATUS.Text = str_Writing + "90%";
                        bStatus_NFC_Write_In_Process++;
                    }
                    else
                    {
                        label_STATUS.Text = str_Search;
                        bStatus_NFC_Write_In_Process--;
                    }
                    tmr_nfc_v2_write.Start();
                    break;

                // Step 23 reads the DALI record from block 72 only when the DALI button is shown;
                // otherwise it skips ahead as the D4i steps do.
                case 23:
                    if (tBtn_DAL.Visible)
                    {
                        nfc_v2_read_blocks(72, 8);
                        bStatus_NFC_Write_In_Process++;
                        tmr_nfc_v2_write.Interval = nfc_v2_set_read_dly_ms;
                        tmr_nfc_v2_write.Start();
                    }
                    else
                    {
                        bStatus_NFC_Write_In_Process++;
                        tmr_nfc_v2_write.Interval = 10;
                        tmr_nfc_v2_write.Start();
                    }
                    break;

                // Step 24 writes the frmDAL settings to bytes 0–7, zeros to 8–11, the EOF value to
                // 28 and 0x55 to 30. Bytes 12–27 and 29 stay 0xFF.
                case 24:
                    step_done = false;
                    if (tBtn_DAL.Visible)
                    {
                        if (s > 0)
                        {
                            serialPort1.Read(byte_get_data, 0, s);
                            if (nfc_v2_check_feedback(byte_get_data))
                            {
                                for (byte i = 0; i < 32; i++)
                                    byte_get_data[i] = byte_get_data[i + 4];

                                for (byte i = 0; i < temp.Length; i++)
                                    temp[i] = 0xFF;

                                temp[00] = frmDAL.Get_ShortAddr();
                                temp[01] = frmDAL.Get_DimmCurve();
                                temp[02] = frmDAL.Get_PowerOnLevel();
                                temp[03] = frmDAL.Get_SystemFailureLevel();

                                temp[04] = frmDAL.Get_MinimumLevel();
                                temp[05] = frmDAL.Get_MaximumLevel();
                                temp[06] = frmDAL.Get_FadeRate();
                                temp[07] = frmDAL.Get_FadeTime();

                                temp[08] = 0;
                                temp[09] = 0;
                                temp[10] = 0;
                                temp[11] = 0;

                                temp[28] = frmDAL.Get_EOF();

                                temp[30] = 0x55;

                                temp[31] = CrcCheck.GetChecksum(temp, 0, (32 - 0x01));

                                bool needs_write = false;
                                for (byte i = 0; i < (32 - 0x01); i++)
                                    if (byte_get_data[i] != temp[i]) { needs_write = true; break; }

                                if (needs_write)
                                {
                                    write_operation = true;

                                    nfc_v2_write_blocks(72, 8, temp);
                                    tmr_nfc_v2_write.Interval = nfc_v2_set_read_dly_ms;
                                }
                                else
                                {
                                    step_done = true;
                                }
                            }
                        }
                    }
                    else step_done = true;

                    if (step_done)
                    {
                        label_STATUS.Text = str_Writing + "95%";
                        bStatus_NFC_Write_In_Process++;
                    }
                    else
                    {
                        label_STATUS.Text = str_Search;
                        bStatus_NFC_Write_In_Process--;
                    }
                    tmr_nfc_v2_write.Start();
                    break;

                // Step 25 reports the pass. An out-of-range set current wins over everything else:
                // it shows its own message and leaves the success count and cycle display
                // unchanged. It still clears write_operation.
                case 25:
                    if (Iset_out_of_range)
                    {
                        write_operation = false;
                        label_STATUS.Text = str_IsetOutRange;
                        set_ok_flag(false);
                    }
                    else
                    {
                        // write_operation is true when at least one step wrote to the tag, and it
                        // is cleared here so the next pass counts on its own. When no step wrote,
                        // because every record already matched or was skipped, the abort text is
                        // shown instead.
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

                        // The success count is joined with the label text, so a count of 3 shows
                        // as 3 followed by str_Write_Old_Times.
                        update_write_Cycle(true, (write_ok_times + str_Write_OK_Times));
                    }

                    // By default the machine goes back to step 1 after a 3000 ms pause and waits
                    // for the next tag.
                    bStatus_NFC_Write_In_Process = 1;
                    tmr_nfc_v2_write.Interval = 3000;
                    tmr_nfc_v2_write.Start();

                    // A pending stop overrides the restart just scheduled: the timer stops, the
                    // state goes to 0, the retry counter goes back to 5, and the toolbar controls
                    // are enabled again, with the Write text set back to black.
                    if(bInform_NFC_Write_Stop)
                    {
                        set_ok_flag(false);
                        read_retry_times = 5;
                        tmr_nfc_v2_write.Stop();
                        bStatus_NFC_Write_In_Process = 0;

                        tBtn_nfc.Enabled = true;
                        tBtn_wire.Enabled = true;
                        tBtn_Write.Enabled = true;
                        tBtn_Read.Enabled = true;
                        tBtn_Save.Enabled = true;
                        tBtn_Load.Enabled = true;

                        tBtn_Write.ForeColor = System.Drawing.Color.Black;

                        tBn_OffLine_Save.Enabled = true;
                    }
                    break;
            }
        }
    }
}
