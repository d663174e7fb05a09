/*
 * Reads a tag-equipped driver through the AirSet reader, one step per tick of tmr_nfc_Read, and
 * loads what it finds into the home, timer, CLO, OTP, DMX, DALI and D4i forms. The step is chosen
 * by bStatus_NFC_Read_In_Process: state 1 checks the USB handle and connects, state 2 selects the
 * tag, state 3 reads and checks every block, and state 4 sends control back to state 1 or state 3.
 * Each state sets its own interval, restarts the timer and returns, so the timer carries the whole
 * loop. Every AirSet.ReadBlock overwrites the shared AirSet.g_aryAnswer buffer, so each block's
 * fields are taken before the next read. Visibility set from block 0 decides which of the later
 * blocks are read.
 */
using System;
using System.Windows.Forms;

namespace WindowsFormsApplication_AirSet
{
    public partial class FrmMain : Form
    {
        #region NFC
        /// <summary>
        /// Timer tick that runs the step for the current state. State 0 matches no branch, so
        /// nothing restarts the timer and the loop stays idle until something else sets a state and
        /// starts it.
        /// </summary>
        private void timer_nfc_Read_Tick(object sender, EventArgs e)
        {
            // Both timers are stopped first so no tick can arrive while this step runs. Each state
            // branch restarts tmr_nfc_Read itself, and tmr_Connect is not restarted here.
            tmr_Connect.Stop();
            tmr_nfc_Read.Stop();

            update_write_Cycle(false, null);

            // A stop request turns the RF field off, resets the UI and sets state 0. None of the
            // branches below match 0, so the method ends without restarting the timer, which ends
            // the cycle.
            if (bInform_NFC_Read_Stop)
            {
                AirSet.FieldOff();
                label_STATUS.Text = str_Wait;
                set_ok_flag(false);
                bStatus_NFC_Read_In_Process = 0;
                Change_EnableSTA_Button(true);
            }

            // State 1: when USBHandlecheck returns a positive value, the reader is connected and
            // this state runs again after 500 ms. Otherwise the loop moves on to state 2 after 100
            // ms.
            if (1 == bStatus_NFC_Read_In_Process)
            {
                if (AirSet.USBHandlecheck() > 0)
                {
                    label_STATUS.Text = str_Connect;
                    AirSet.USBconnect();
                    tmr_nfc_Read.Interval = 500;
                }
                else
                {
                    bStatus_NFC_Read_In_Process++;
                    tmr_nfc_Read.Interval = 100;
                }

                tmr_nfc_Read.Start();
                return;
            }

            // State 2: a successful Select sends control back to state 1. A failed Select moves on
            // to state 3. The next step runs after 100 ms either way.
            if (2 == bStatus_NFC_Read_In_Process)
            {
                if (AirSet.Select() > 0)
                {
                    label_STATUS.Text = str_Connect;
                    bStatus_NFC_Read_In_Process -= 1;
                }
                else
                {
                    bStatus_NFC_Read_In_Process++;
                }

                tmr_nfc_Read.Interval = 100;
                tmr_nfc_Read.Start();
                return;
            }

            // State 3 reads every block in a single tick. A failed read or a nonzero checksum only
            // sets bFail, and reading goes on, so blocks that pass still update their forms in the
            // same pass.
            if (3 == bStatus_NFC_Read_In_Process)
            {
                bool bFail = false;
                Byte bCloBlocks = 0;

                // Block 0 holds the model identity. Its 32 bytes must give a checksum of zero, and
                // the same test guards every block below that is checked.
                if (AirSet.ReadBlock(0))
                {
                    if (CrcCheck.GetChecksum(AirSet.g_aryAnswer, 0, 32) == 0)
                    {
                        string strTmp = null;
                        // Every byte of the answer buffer becomes one character of the model
                        // string, including any trailing zero bytes.
                        for (Byte i = 0; i < AirSet.g_aryAnswer.Length; i++)
                        {
                            strTmp += ((char)AirSet.g_aryAnswer[i]).ToString();
                        }
                        frmHome.SetDrvModel(strTmp);

                        // Defaults for a driver whose byte 13 matches none of the cases below:
                        // both analog modes, PWM, CLO, dim-off, timer dimming and the timer button
                        // are shown, and the DALI, D4i and DMX buttons are hidden.
                        bool bAna_0_9 = true;
                        bool bAna_0_10 = true;
                        bool bTmr_Btn = true;
                        bool bPWM = true;
                        bool bCLO = true;
                        bool bDim_Off = true;
                        bool bTmr_Dim = true;
                        bool bDALI = false;
                        bool bD4i = false;
                        bool bDMX = false;
                        string strMode_0_9 = "0-9V";
                        string strMode_0_10 = "0-10V";
                        string strMode_Tmr = "Timer";

                        // Byte 13 picks the product family. For 0x41 everything is first hidden
                        // except the 0-9 V slot, which is reused with the label "DALI". The two
                        // checks inside then turn features back on.
                        if (0x41 == AirSet.g_aryAnswer[13])
                        {
                            // not PWM supported
                            bPWM = false;

                            // supported modes
                            bCLO = false;
                            bTmr_Dim = false;

                            // common modes
                            bAna_0_9 = false;
                            bAna_0_10 = false;
                            bTmr_Btn = false;
                            bDim_Off = false;

                            bAna_0_9 = true;
                            strMode_0_9 = "DALI";

                            // When byte 17 is 0x44, CLO, the timer button, DALI, D4i and timer
                            // dimming come back. The 0-10 V slot and dim-off stay hidden.
                            if (0x44 == AirSet.g_aryAnswer[17])
                            {
                                bCLO = true;
                                bTmr_Btn = true;

                                bDALI = true;
                                bD4i = true;

                                bAna_0_9 = true;
                                strMode_0_9 = "DALI";

                                bTmr_Dim = true;
                                strMode_Tmr = "Timer/DALI";
                            }

                            // This check is independent of the byte 17 check. When bytes 0 to 2
                            // match, it also restores 0-10 V and dim-off, and its combined labels
                            // replace any set above.
                            if (0x41 == AirSet.g_aryAnswer[0] &&
                                0x50 == AirSet.g_aryAnswer[1] &&
                                0x44 == AirSet.g_aryAnswer[2])
                            {
                                bCLO = true;
                                bTmr_Btn = true;

                                bDALI = true;
                                bD4i = true;

                                bAna_0_9 = true;
                                strMode_0_9 = "0-9V/DALI";
                                bAna_0_10 = true;
                                strMode_0_10 = "0-10V/DALI";
                                bDim_Off = true;

                                bTmr_Dim = true;
                                strMode_Tmr = "Timer/DALI";
                            }
                        }

                        // For 0x4D only the 0-9 V slot stays visible, labelled "DMX", and the DMX
                        // button is shown. DALI and D4i keep their default hidden state.
                        if (0x4D == AirSet.g_aryAnswer[13])
                        {
                            // not PWM supported
                            bPWM = false;
                            bCLO = false;
                            bDMX = true;

                            bTmr_Dim = false;

                            bDim_Off = false;
                            bAna_0_10 = false;
                            bTmr_Btn = false;

                            bAna_0_9 = true;
                            strMode_0_9 = "DMX";
                        }
                        // For 0x54, 0-10 V, PWM and dim-off are hidden, and the 0-9 V slot is
                        // labelled "NoneDim". CLO and the timer button keep their defaults.
                        if (0x54 == AirSet.g_aryAnswer[13])
                        {
                            bAna_0_10 = false;
                            bPWM = false;
                            bDim_Off = false;

                            bAna_0_9 = true;
                            strMode_0_9 = "NoneDim";
                            bTmr_Dim = true;
                            strMode_Tmr = "Timer";
                        }

                        // Show Dimming Modes
                        frmHome.SetDimModeAnaVisibe(9, bAna_0_9, strMode_0_9);
                        frmHome.SetDimModeAnaVisibe(10, bAna_0_10, strMode_0_10);
                        frmHome.SetDimModePwmVisibe(bPWM);
                        frmHome.SetDimModeTmrVisibe(bTmr_Dim, strMode_Tmr);
                        frmHome.SetDimOFFVisibe(bDim_Off);
                        frmHome.SetCLOVisibe(bCLO);
                        frmHome.ReRangeDimModeIco();

                        // These toolbar buttons are set only when block 0 passes. A failed block 0
                        // therefore leaves the previous pass's visibility, and that visibility
                        // still gates the DMX, DALI and D4i reads below.
                        tBtn_TMR.Visible = bTmr_Btn;
                        tBtn_CLO.Visible = bCLO;

                        tBtn_DAL.Visible = bDALI;
                        tBtn_D4i.Visible = bD4i;
                        tBtn_DMX.Visible = bDMX;
                    }
                    else
                    {
                        bFail = true;
                    }
                }
                else
                {
                    bFail = true;
                }

                // Block 96 is not checksum-tested. Bytes 0 and 1 are the major and minor revision,
                // and 0xFF is shown as 1 for major and 0 for minor. For example, 0x02 and 0x05
                // give "2.5", and 0xFF and 0xFF give "1.0".
                if (AirSet.ReadBlock(96))
                {
                    byte fw_major = AirSet.g_aryAnswer[0];
                    byte fw_minor = AirSet.g_aryAnswer[1];
                    if (fw_major == 0xff) fw_major = 0x01; //mod keep compatical with old version
                    if (fw_minor == 0xff) fw_minor = 0x00;
                        frmHome.SetFwRevision(fw_major.ToString() + '.' + fw_minor.ToString());
                }
                else
                {
                    bFail = true;
                }

                // Block 16 holds the output current range in words 0 and 2 and the dim-off limits
                // in words 8 and 10.
                if (AirSet.ReadBlock(16))
                {
                    if (CrcCheck.GetChecksum(AirSet.g_aryAnswer, 0, 32) == 0)
                    {
                        UInt16 Twd_Iout_Min = 0;
                        UInt16 Twd_Iout_Max = 0;
                        UInt16 Twd_DimOff_H = 0;

                        Twd_Iout_Min = ReadWordFromBuffer(0);
                        Twd_Iout_Max = ReadWordFromBuffer(2);


                        frmHome.SetIoutRang(Twd_Iout_Min, Twd_Iout_Max);

                        Twd_DimOff_H = ReadWordFromBuffer(8);

                        // The words go into a double before the division by 100, so a raw 855
                        // gives 8.55 and not 8.
                        double dbTemp = ReadWordFromBuffer(10);
                        dbTemp /= 100;
                        frmHome.SetDimOff_L(dbTemp);

                        dbTemp = Twd_DimOff_H;
                        dbTemp /= 100;
                        frmHome.SetDimOff_H(dbTemp);
                    }
                    else
                    {
                        bFail = true;
                    }
                }
                else
                {
                    bFail = true;
                }

                // Block 32 holds the present output current in word 0 and the dimming mode in byte
                // 2.
                if (AirSet.ReadBlock(32))
                {
                    if (CrcCheck.GetChecksum(AirSet.g_aryAnswer, 0, 32) == 0)
                    {
                        UInt16 Twd_Iout_Cur = 0;
                        Byte Bbt_DimMode = 0;

                        Twd_Iout_Cur = ReadWordFromBuffer(0);
                        Bbt_DimMode = AirSet.g_aryAnswer[2];

                        // The DMX short address in word 4 is read only when block 0, in this pass
                        // or an earlier one, made the DMX button visible.
                        if (tBtn_DMX.Visible)
                        {
                            frmDMX.Set_ShortAddr(ReadWordFromBuffer(4));
                        }

                        // The value read is shown both as the current reading and as the reset
                        // value of the setting.
                        frmHome.SetIoutRead(Twd_Iout_Cur);
                        frmHome.ResetIoutSet(Twd_Iout_Cur);

                        frmHome.SetDimModeNFC(Bbt_DimMode);

                        frmTmr.SetModeNFC(Bbt_DimMode);

                        // Only modes 0x0B, 0x0E and 0x0F carry a timer profile. It holds six
                        // levels and five times, then the slew rate in word 26 and the midnight
                        // byte at 28.
                        if (0x0B == Bbt_DimMode ||
                            0x0E == Bbt_DimMode || 0x0F == Bbt_DimMode)
                        {
                            // Levels and times alternate: level k is at 4+4k and time k at 6+4k
                            // for k from 0 to 4. The sixth level at 24 has no time.
                            TsDimLev[0] = ReadWordFromBuffer(4);
                            TsDimTim[0] = ReadWordFromBuffer(6);

                            TsDimLev[1] = ReadWordFromBuffer(8);
                            TsDimTim[1] = ReadWordFromBuffer(10);

                            TsDimLev[2] = ReadWordFromBuffer(12);
                            TsDimTim[2] = ReadWordFromBuffer(14);

                            TsDimLev[3] = ReadWordFromBuffer(16);
                            TsDimTim[3] = ReadWordFromBuffer(18);

                            TsDimLev[4] = ReadWordFromBuffer(20);
                            TsDimTim[4] = ReadWordFromBuffer(22);

                            TsDimLev[5] = ReadWordFromBuffer(24);

                            TsSlewRate = ReadWordFromBuffer(26);
                            // Each raw level on a 0 to 1024 scale is turned into a percentage in
                            // place, so TsDimLev holds percentages from here on. For example, raw
                            // 1000 gives 97.66 and rounds to 98. Raw 128 gives exactly 12.5, and
                            // Math.Round's default round-half-to-even gives 12.
                            for (Byte i = 0; i < 6; i++)
                            {
                                double dbtemp = TsDimLev[i];
                                dbtemp *= 100;
                                dbtemp /= 1024;

                                TsDimLev[i] = (ushort)Math.Round(dbtemp);

                                if (dbtemp - TsDimLev[i] > 0.6)
                                {
                                    TsDimLev[i]++;
                                }
                            }

                            // Only mode 0x0E scales its five times by 100, and the cast to ushort
                            // drops any fraction. For example, a raw 3 becomes 300.
                            if (0x0E == Bbt_DimMode)
                            {
                                for (Byte i = 0; i < 5; i++)
                                {
                                    double dbtemp = TsDimTim[i];
                                    dbtemp *= 100;
                                    TsDimTim[i] = (ushort)dbtemp;
                                }
                            }

                            // The converted arrays and slew rate go to the timer form, followed by
                            // the midnight byte.
                            frmTmr.SetConfig(Bbt_DimMode, TsDimLev, TsDimTim, TsSlewRate);

                            frmTmr.SetMidNight(ReadByteFromBuffer(28));
                        }
                    }
                    else
                    {
                        bFail = true;
                    }
                }
                else
                {
                    bFail = true;
                }

                // Block 40 holds over-temperature protection: the low and high thresholds in words
                // 4 and 6, a dim level in byte 17 and an enable flag in byte 18.
                if (AirSet.ReadBlock(40))
                {
                    if (CrcCheck.GetChecksum(AirSet.g_aryAnswer, 0, 32) == 0)
                    {
                        // Both thresholds are divided by 10 and clamped to 1 through 1600, and the
                        // low one is capped at the high one. For example, a raw 12345 gives 1234. A
                        // raw 5 gives 0, which is then raised to 1.
                        UInt16 Twd_OTP_THigh = (UInt16)(ReadWordFromBuffer(6) / 10);
                        UInt16 Twd_OTP_TLow = (UInt16)(ReadWordFromBuffer(4) / 10);
                        Byte Bbt_OTP_Dim = AirSet.g_aryAnswer[17];
                        Byte Bbt_OTP_Ena = AirSet.g_aryAnswer[18];

                        if (Twd_OTP_THigh > 1600)
                        {
                            Twd_OTP_THigh = 1600;
                        }
                        if (Twd_OTP_TLow > 1600)
                        {
                            Twd_OTP_TLow = 1600;
                        }

                        if (Twd_OTP_THigh < 1)
                        {
                            Twd_OTP_THigh = 1;
                        }
                        if (Twd_OTP_TLow < 1)
                        {
                            Twd_OTP_TLow = 1;
                        }
                        if (Twd_OTP_TLow > Twd_OTP_THigh)
                        {
                            Twd_OTP_TLow = Twd_OTP_THigh;
                        }

                        // A dim level of 1 to 99 is kept. Zero, and anything from 100 up, becomes
                        // 100.
                        if (Bbt_OTP_Dim > 99)
                        {
                            Bbt_OTP_Dim = 100;
                        }
                        if (Bbt_OTP_Dim < 1)
                        {
                            Bbt_OTP_Dim = 100;
                        }

                        // Protection counts as enabled only when byte 18 is exactly 0xE0. Any
                        // other value disables it.
                        if (0xE0 == Bbt_OTP_Ena)
                        {
                            frmHome.SetLampOTPEna(true);
                        }
                        else
                        {
                            frmHome.SetLampOTPEna(false);
                        }

                        // The enable state is read back from the home form, and the thresholds and
                        // dim level are passed on only when it is set.
                        if (frmHome.GetLampOTPEna())
                        {
                            frmOTP.Reset_Config(Twd_OTP_THigh, Twd_OTP_TLow, Bbt_OTP_Dim);
                        }
                    }
                    else
                    {
                        bFail = true;
                    }
                }
                else
                {
                    bFail = true;
                }

                // bCloBlocks counts how many of the two CLO blocks pass their checksum. The
                // conversion below needs both.
                bCloBlocks = 0;
                if (AirSet.ReadBlock(48))
                {
                    if (CrcCheck.GetChecksum(AirSet.g_aryAnswer, 0, 32) == 0)
                    {
                        ++bCloBlocks;

                        // Byte 30 of block 48 is the CLO enable flag, and again only 0xE0 enables
                        // it.
                        if (0xE0 == AirSet.g_aryAnswer[30])
                        {
                            frmHome.SetCLOEna(true);
                        }
                        else
                        {
                            frmHome.SetCLOEna(false);
                        }

                        if (frmHome.GetCLOEna())
                        {
                            // Each CLO block holds seven level and time pairs at offsets 4i and
                            // 4i+2. Block 48 fills entries 0 to 6 and block 56 fills entries 7 to
                            // 13.
                            for (Byte i = 0; i < 7; i++)
                            {
                                CLO_DimLev[i] = ReadWordFromBuffer((Byte)(i * 4));
                                CLO_DimTim[i] = ReadWordFromBuffer((Byte)(i * 4 + 2));
                            }
                        }
                    }
                    else
                    {
                        bFail = true;
                    }
                }
                else
                {
                    bFail = true;
                }
                if (AirSet.ReadBlock(56))
                {
                    if (CrcCheck.GetChecksum(AirSet.g_aryAnswer, 0, 32) == 0)
                    {
                        ++bCloBlocks;

                        // Block 56 has no enable byte of its own. It follows the flag the home
                        // form holds, which is the value from block 48 when that block passed.
                        if (frmHome.GetCLOEna())
                        {
                            for (Byte i = 0; i < 7; i++)
                            {
                                CLO_DimLev[i + 7] = ReadWordFromBuffer((Byte)(i * 4));
                                CLO_DimTim[i + 7] = ReadWordFromBuffer((Byte)(i * 4 + 2));
                            }
                        }

                    }
                    else
                    {
                        bFail = true;
                    }
                }
                else
                {
                    bFail = true;
                }

                // Conversion runs only when both blocks passed and CLO is enabled. Otherwise the
                // raw words stay in the arrays and the CLO form is not updated.
                if (bCloBlocks > 1 && frmHome.GetCLOEna())
                {
                    for (Byte i = 0; i < 14; i++)
                    {
                        // Levels are scaled from 1024 to a percentage and rounded up to the next
                        // half step. A fraction above 0.5 goes up to the next whole number, a
                        // fraction between 0 and 0.5 becomes .5, and exactly 0 or .5 is kept. For
                        // example, raw 1000 gives 97.66 and becomes 98, raw 260 gives 25.39 and
                        // becomes 25.5, and raw 512 stays 50.
                        double dbtemp = (double)CLO_DimLev[i];
                        dbtemp *= 100;
                        dbtemp /= 1024;

                        double remain = dbtemp - Math.Truncate(dbtemp);
                        if (remain > 0.5)
                        {
                            dbtemp = Math.Truncate(dbtemp) + 1;
                        }
                        else if (remain != 0.5 && remain != 0)
                        {
                            dbtemp = Math.Truncate(dbtemp) + 0.5;
                        }

                        CLO_DimLev[i] = (decimal)dbtemp;
                    }

                    // Every time except entry 0 is divided by 1000, so a raw 5000 becomes 5. Entry
                    // 0 is passed on as read.
                    for (Byte i = 1; i < 14; i++)
                    {
                        CLO_DimTim[i] /= 1000;
                    }
                    frmCLO.SetConfig(CLO_DimLev, CLO_DimTim);
                }

                // Block 97 has no block checksum. It holds two 4-byte records at offsets 0 and 4,
                // and each record is valid when the low byte of the sum of its first three bytes
                // equals its fourth byte.
                if (AirSet.ReadBlock(97))
                {
                    string strHrs = null;
                    // The pattern 00 00 FF FF in the first record is shown as zero hours without
                    // looking at either record.
                    if (0x00 == AirSet.g_aryAnswer[0] && 0x00 == AirSet.g_aryAnswer[1] &&
                        0xFF == AirSet.g_aryAnswer[2] && 0xFF == AirSet.g_aryAnswer[3])
                    {
                        strHrs = "0 " + str_Hours;
                    }
                    else
                    {
                        UInt16 Twd_Total_ON_Hour_0;
                        // The Byte cast keeps the sum modulo 256. For example, 0x80, 0x80 and 0x05
                        // sum to 0x105, which becomes 0x05, so the record is valid when its fourth
                        // byte is 0x05.
                        if ((Byte)(AirSet.g_aryAnswer[0] + AirSet.g_aryAnswer[1] + AirSet.g_aryAnswer[2])
                            != AirSet.g_aryAnswer[3])
                        {
                            Twd_Total_ON_Hour_0 = 0;
                        }
                        else
                        {
                            Twd_Total_ON_Hour_0 = ReadWordFromBuffer(0);
                        }

                        UInt16 Twd_Total_ON_Hour_1;
                        if ((Byte)(AirSet.g_aryAnswer[4] + AirSet.g_aryAnswer[5] + AirSet.g_aryAnswer[6])
                            != AirSet.g_aryAnswer[7])
                        {
                            Twd_Total_ON_Hour_1 = 0;
                        }
                        else
                        {
                            Twd_Total_ON_Hour_1 = ReadWordFromBuffer(4);
                        }

                        // The larger of the two counts is shown, and a record that fails its check
                        // counts as 0.
                        if (Twd_Total_ON_Hour_0 > Twd_Total_ON_Hour_1)
                        {
                            strHrs = Twd_Total_ON_Hour_0.ToString();
                        }
                        else
                        {
                            strHrs = Twd_Total_ON_Hour_1.ToString();
                        }

                        strHrs += " " + str_Hours;
                    }
                    frmCLO.SetTotalHours(strHrs);

                    Decimal Ebt_PwrONTime = 0;
                    // When bytes 4 and 5 are both 0xFF and byte 6 equals byte 7, byte 6 is taken
                    // directly as the power-on time.
                    if (0xFF == AirSet.g_aryAnswer[4] && 0xFF == AirSet.g_aryAnswer[5] &&
                        AirSet.g_aryAnswer[6] == AirSet.g_aryAnswer[7])
                    {
                        Ebt_PwrONTime = AirSet.g_aryAnswer[6];
                    }
                    else
                    {
                        // Otherwise byte 2 of the first record and byte 6 of the second are used
                        // from records that pass the same sum check. A value of 0xFF counts as 0,
                        // and the larger value wins.
                        Byte Bbt_Pon_Tim_Hrs_0;
                        if ((Byte)(AirSet.g_aryAnswer[0] + AirSet.g_aryAnswer[1] + AirSet.g_aryAnswer[2])
                            != AirSet.g_aryAnswer[3])
                        {
                            Bbt_Pon_Tim_Hrs_0 = 0;
                        }
                        else
                        {
                            Bbt_Pon_Tim_Hrs_0 = AirSet.g_aryAnswer[2];
                            if (Bbt_Pon_Tim_Hrs_0 == 0xFF)
                            {
                                Bbt_Pon_Tim_Hrs_0 = 0;
                            }
                        }

                        Byte Bbt_Pon_Tim_Hrs_1;
                        if ((Byte)(AirSet.g_aryAnswer[4] + AirSet.g_aryAnswer[5] + AirSet.g_aryAnswer[6])
                            != AirSet.g_aryAnswer[7])
                        {
                            Bbt_Pon_Tim_Hrs_1 = 0;
                        }
                        else
                        {
                            Bbt_Pon_Tim_Hrs_1 = AirSet.g_aryAnswer[6];
                            if (Bbt_Pon_Tim_Hrs_1 == 0xFF)
                            {
                                Bbt_Pon_Tim_Hrs_1 = 0;
                            }
                        }

                        if (Bbt_Pon_Tim_Hrs_0 > Bbt_Pon_Tim_Hrs_1)
                        {
                            Ebt_PwrONTime = Bbt_Pon_Tim_Hrs_0;
                        }
                        else
                        {
                            Ebt_PwrONTime = Bbt_Pon_Tim_Hrs_1;
                        }
                    }

                    // The stored count is halved in decimal, so 7 gives 3.5.
                    Ebt_PwrONTime /= 2;
                    frmTmr.SetPwrOnTime(Ebt_PwrONTime);
                }
                else
                {
                    bFail = true;
                }



                // Block 72 is read only when the DALI button is visible.
                if (tBtn_DAL.Visible)
                {
                    // Block 72 holds the DALI settings: bytes 0 to 9 go to their own setters, and
                    // byte 28 is passed to Set_EOF.
                    if (AirSet.ReadBlock(72))
                    {
                        if (CrcCheck.GetChecksum(AirSet.g_aryAnswer, 0, 32) == 0)
                        {
                            frmDAL.Set_ShortAddr(AirSet.g_aryAnswer[0]);
                            frmDAL.Set_DimmCurve(AirSet.g_aryAnswer[1]);
                            frmDAL.Set_PowerOnLevel(AirSet.g_aryAnswer[2]);
                            frmDAL.Set_SystemFailureLevel(AirSet.g_aryAnswer[3]);

                            frmDAL.Set_MinimumLevel(AirSet.g_aryAnswer[4]);
                            frmDAL.Set_MaximumLevel(AirSet.g_aryAnswer[5]);

                            frmDAL.Set_FadeRate(AirSet.g_aryAnswer[6]);
                            frmDAL.Set_FadeTime(AirSet.g_aryAnswer[7]);

                            frmDAL.Set_ExtFadeTimeBase(AirSet.g_aryAnswer[8]);
                            frmDAL.Set_ExtFadeTimeMult(AirSet.g_aryAnswer[9]);

                            frmDAL.Set_EOF(AirSet.g_aryAnswer[28]);

                        }
                        else
                        {
                            bFail = true;
                        }
                    }
                    else
                    {
                        bFail = true;
                    }
                }

                // The four D4i blocks (88, 104, 112 and 120) are read only when block 0 made the
                // D4i button visible.
                if (tBtn_D4i.Visible)
                {
                    if (AirSet.ReadBlock(88))
                    {
                        if (CrcCheck.GetChecksum(AirSet.g_aryAnswer, 0, 32) == 0)
                        {
                            // Multi-byte fields are big-endian: each step shifts in the next byte.
                            // The GTIN uses bytes 0 to 5, so 00 00 00 00 01 02 gives 258, and the
                            // ID number uses bytes 6 to 13.
                            UInt64 Edw_GTIN = 0;
                            for (Byte i = 0; i < 6; i++)
                            {
                                Edw_GTIN <<= 8;
                                Edw_GTIN |= AirSet.g_aryAnswer[i];
                            }

                            UInt64 Edw_ID_Number = 0;
                            for (Byte i = 6; i < 14; i++)
                            {
                                Edw_ID_Number <<= 8;
                                Edw_ID_Number |= AirSet.g_aryAnswer[i];
                            }

                            Byte Ebt_Rate_Life = AirSet.g_aryAnswer[14];
                            Byte Ebt_Rate_Temp = AirSet.g_aryAnswer[15];

                            Byte Ebt_Man_YY = AirSet.g_aryAnswer[16];
                            Byte Ebt_Man_WW = AirSet.g_aryAnswer[17];

                            // Input power, minimum input power, and the minimum and maximum AC
                            // voltage are two-byte big-endian words at 18, 20, 22 and 24.
                            UInt16 Ewd_InputPower = 0;
                            for (Byte i = 18; i < 20; i++)
                            {
                                Ewd_InputPower <<= 8;
                                Ewd_InputPower |= AirSet.g_aryAnswer[i];
                            }

                            UInt16 Ewd_InputPower_Min = 0;
                            for (Byte i = 20; i < 22; i++)
                            {
                                Ewd_InputPower_Min <<= 8;
                                Ewd_InputPower_Min |= AirSet.g_aryAnswer[i];
                            }

                            UInt16 Ewd_AC_Volt_Min = 0;
                            for (Byte i = 22; i < 24; i++)
                            {
                                Ewd_AC_Volt_Min <<= 8;
                                Ewd_AC_Volt_Min |= AirSet.g_aryAnswer[i];
                            }

                            UInt16 Ewd_AC_Volt_Max = 0;
                            for (Byte i = 24; i < 26; i++)
                            {
                                Ewd_AC_Volt_Max <<= 8;
                                Ewd_AC_Volt_Max |= AirSet.g_aryAnswer[i];
                            }

                            // Light output is a three-byte big-endian value from bytes 26 to 28,
                            // and byte 29 is the CRI.
                            UInt32 Edw_Light_Output = 0;
                            for (Byte i = 26; i < 29; i++)
                            {
                                Edw_Light_Output <<= 8;
                                Edw_Light_Output |= AirSet.g_aryAnswer[i];
                            }

                            Byte Ebt_CRI = AirSet.g_aryAnswer[29];

                            frmD4i.Show_GTIN(Edw_GTIN);
                            frmD4i.Show_ID_Number(Edw_ID_Number);
                            frmD4i.Show_Rated_Life(Ebt_Rate_Life);
                            frmD4i.Show_Rated_Temp(Ebt_Rate_Temp);
                            frmD4i.Show_Man_YY(Ebt_Man_YY);
                            frmD4i.Show_Man_WW(Ebt_Man_WW);
                            frmD4i.Show_InputPwr(Ewd_InputPower);
                            frmD4i.Show_InputPwrMin(Ewd_InputPower_Min);
                            frmD4i.Show_AcVoltMin(Ewd_AC_Volt_Min);
                            frmD4i.Show_AcVoltMax(Ewd_AC_Volt_Max);
                            frmD4i.Show_LightOutput(Edw_Light_Output);
                            frmD4i.Show_CRI(Ebt_CRI);
                        }
                        else
                        {
                            bFail = true;
                        }
                    }
                    else
                    {
                        bFail = true;
                    }

                    // Block 104 holds the CCT in bytes 0 and 1, a type byte at 2, a 24-character
                    // colour name in bytes 3 to 26, rated starts in bytes 27 and 28, and a status
                    // byte at 29.
                    if (AirSet.ReadBlock(104))
                    {
                        if (CrcCheck.GetChecksum(AirSet.g_aryAnswer, 0, 32) == 0)
                        {
                            UInt16 Ewd_CCT = 0;
                            for (byte i = 0; i < 2; i++)
                            {
                                Ewd_CCT <<= 8;
                                Ewd_CCT |= AirSet.g_aryAnswer[i];
                            }

                            Byte Ebt_Dis_Typ = AirSet.g_aryAnswer[2];

                            string strColor = null;
                            for (byte i = 3; i < 27; i++)
                            {
                                strColor += ((char)AirSet.g_aryAnswer[i]).ToString();
                            }
                            // Cuts the colour name at the first NUL. A NUL at index 0 leaves the
                            // name null; with no NUL all 24 characters are kept.
                            int nIndex = strColor.IndexOf('\0');
                            if (nIndex > 0)
                            {
                                strColor = strColor.Remove(nIndex, strColor.Length - nIndex);
                            }
                            else if (nIndex == 0)
                            {
                                strColor = null;
                            }

                            UInt16 Ewd_Rate_Starts = 0;
                            for (byte i = 27; i < 29; i++)
                            {
                                Ewd_Rate_Starts <<= 8;
                                Ewd_Rate_Starts |= AirSet.g_aryAnswer[i];
                            }

                            Byte Ebt_BPS_Sta = AirSet.g_aryAnswer[29];

                            frmD4i.Show_CCT(Ewd_CCT);
                            frmD4i.Show_DisTyp(Ebt_Dis_Typ);
                            frmD4i.Show_Color(strColor);
                            frmD4i.Show_Rated_Starts(Ewd_Rate_Starts);
                            frmD4i.Show_BPS_Sta(Ebt_BPS_Sta);
                        }
                        else
                        {
                            bFail = true;
                        }
                    }
                    else
                    {
                        bFail = true;
                    }

                    // Cleared first, so a pass whose block 112 fails does not append block 120 to
                    // the last pass's string.
                    frmD4i.Show_ID_String(null);
                    // Block 112 gives the first 30 characters of the ID string. Any zero bytes are
                    // kept as characters and not trimmed.
                    if (AirSet.ReadBlock(112))
                    {
                        if (CrcCheck.GetChecksum(AirSet.g_aryAnswer, 0, 32) == 0)
                        {
                            string strIDStr = null;
                            for (byte i = 0; i < 30; i++)
                            {
                                strIDStr += ((char)AirSet.g_aryAnswer[i]).ToString();
                            }
                            frmD4i.Show_ID_String(strIDStr);
                        }
                        else
                        {
                            bFail = true;
                        }
                    }
                    else
                    {
                        bFail = true;
                    }

                    // Block 120's 30 characters are appended to whatever the D4i form now holds:
                    // the block 112 text when that block passed, or the cleared value when it did
                    // not.
                    if (AirSet.ReadBlock(120))
                    {
                        if (CrcCheck.GetChecksum(AirSet.g_aryAnswer, 0, 32) == 0)
                        {
                            string strIDStr = null;
                            for (byte i = 0; i < 30; i++)
                            {
                                strIDStr += ((char)AirSet.g_aryAnswer[i]).ToString();
                            }

                            string strTmp = frmD4i.Get_ID_String();
                            strTmp += strIDStr;

                            frmD4i.Show_ID_String(strTmp);
                        }
                        else
                        {
                            bFail = true;
                        }
                    }
                    else
                    {
                        bFail = true;
                    }
                }


                // After any failure the status shows the search text and the next step comes after
                // 200 ms. After a full success it shows the read-complete text and waits 1000 ms.
                if (bFail)
                {
                    label_STATUS.Text = str_Search;
                    set_ok_flag(false);
                    tmr_nfc_Read.Interval = 200;
                }
                else
                {
                    label_STATUS.Text = str_Read_End_OK;
                    set_ok_flag(true);
                    tmr_nfc_Read.Interval = 1000;
                }
                // The state moves on to 4 whether or not the pass failed.
                bStatus_NFC_Read_In_Process++;
                tmr_nfc_Read.Start();

                return;
            }

            // State 4: a positive USBHandlecheck sends control back to state 1 to connect again,
            // and anything else sends it straight back to state 3. Without a stop request, a tag
            // is read again about every 1.2 s after a successful pass (1000 ms plus 200 ms).
            if (4 == bStatus_NFC_Read_In_Process)
            {
                if (AirSet.USBHandlecheck() > 0)
                {
                    bStatus_NFC_Read_In_Process = 1;
                }
                else
                {
                    bStatus_NFC_Read_In_Process = 3;
                }

                tmr_nfc_Read.Interval = 200;
                tmr_nfc_Read.Start();


                return;
            }


        }
        #endregion
    }
}
