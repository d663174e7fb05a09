/*
 * Writes the settings collected from the other forms onto an NFC tag as a timer-driven sequence of
 * steps, with bStatus_NFC_Write_In_Process as the step counter running from 1 to 26. Each tick
 * stops the timer, does one small piece of work, advances the counter and restarts the timer with
 * a short interval. Frame-building steps fill the shared temp buffer with a 32-byte record that
 * ends in a checksum and set the wr_block_str/wr_block_end range. The step after each of them
 * writes that range one block per tick, shifting temp forward each time. Later steps reuse values
 * left by earlier ones, so the step order matters, and setting bInform_NFC_Write_Stop or losing
 * the serial port ends the run at the next tick.
 */
using System;
using System.Windows.Forms;

namespace WindowsFormsApplication_AirSet
{
	public partial class FrmMain : Form
	    {
		/// <summary>
		/// Both timers are stopped on entry, so the sequence continues only where a branch calls
		/// Start again. A counter value with no matching branch leaves the timer stopped, and
		/// nothing here restarts tmr_Connect.
		/// </summary>
		private void tmr_nfc_v2_offline_save_Tick(object sender, EventArgs e)
		{
			tmr_Connect.Stop();
			tmr_nfc_v2_offline_save.Stop();				
			
            // A closed port shows the error text and sets the stop flag, which the branch just
            // below handles in this same tick.
            if (false == serialPort1.IsOpen) 
            {
                label_STATUS.Text = str_Err3;
                bInform_NFC_Write_Stop = true;
            }
                                
			// Aborts or finishes the run. It sets the counter to 0, which no branch handles, so
			// further ticks do nothing until the counter is set again. This branch also runs one
			// tick after step 26.
			if( true == bInform_NFC_Write_Stop )
			{
				bStatus_NFC_Write_In_Process = 0;
				set_ok_flag(false);
				Change_EnableSTA_Button(true);
			}
				
			else if( 1 == bStatus_NFC_Write_In_Process )
			{
				// Step 1 clears the ok flag, resets the tag session and waits 100 ms before step
				// 2.
				set_ok_flag(false);
				nfc_v2_offline_reset();
				label_STATUS.Text = str_Sync + "  0%";	
				bStatus_NFC_Write_In_Process++;
				tmr_nfc_v2_offline_save.Interval = 100;
				tmr_nfc_v2_offline_save.Start();	
			}
					
			else if( 2 == bStatus_NFC_Write_In_Process )
			{
				// Step 2 writes the profile name only when one is set. The progress still moves to
				// 5% either way.
				if( null != profile_name )
				    nfc_v2_offline_write_name(profile_name);
				label_STATUS.Text = str_Sync + " 5%";	
				bStatus_NFC_Write_In_Process++;
				tmr_nfc_v2_offline_save.Interval = 100;
				tmr_nfc_v2_offline_save.Start();
			}
			else if( 3 == bStatus_NFC_Write_In_Process )
			{
				// Step 3 writes block 18 only while the dim-off controls are visible. Otherwise it
				// just advances.
				if( true == frmHome.GetDimOFFVisibe() )
				{
					// Mode 4 forces a fixed window of 0 to 0.20 before the values are read back.
					if( 4 == frmHome.GetDimMode() )
					{
						frmHome.SetDimOff_L(0);
						frmHome.SetDimOff_H(0.20);
					}
					double dimoff_l = frmHome.GetDimOff_L();
					double dimoff_h = frmHome.GetDimOff_H();
					dimoff_l *= 100;
					dimoff_h *= 100;
					// Keeps the high value at least 20 hundredths above the low one and writes the
					// corrected value back to the form. For example, L=0.50 and H=0.60 give 50 and
					// 60. Since 70 > 60, H becomes 70 and 0.70 is stored.
					if( (dimoff_l+20) > dimoff_h )
					{
						dimoff_h = dimoff_l+20;
						frmHome.SetDimOff_H(dimoff_h/100);
					}
					
					ushort wd_H, wd_L;
					// Rounded to whole hundredths: 0.57 * 100 is 56.99... in binary.
					wd_H = (ushort)Math.Round(dimoff_h);
					wd_L = (ushort)Math.Round(dimoff_l);
					
					// Block 18 holds the high value big-endian in bytes 0–1, then the low value in
					// bytes 2–3.
					temp[0] = (byte)((wd_H>>8)&0xFF);
					temp[1] = (byte)wd_H;
					temp[2] = (byte)((wd_L>>8)&0xFF);
					temp[3] = (byte)wd_L;

					wr_block_str = 18;
					nfc_v2_offline_write_single_block(wr_block_str, temp);
				}
				label_STATUS.Text = str_Sync + " 10%";	
				bStatus_NFC_Write_In_Process++;
				tmr_nfc_v2_offline_save.Interval = 100;
				tmr_nfc_v2_offline_save.Start();
			}
			else if( 4 == bStatus_NFC_Write_In_Process )
			{
				// Step 4 only builds the main record for blocks 32–39. The next step writes it.
				ushort iout = frmHome.GetIoutSet();
				ushort dmxaddr = frmDMX.Get_ShortAddr();
				byte midnight = frmTmr.GetMidNight();
				// The power-on dim mode byte is always 0xFF here.
				byte pwr_on_dim_mode = 0xFF;
				
				byte modenfc = frmHome.GetDimModeNFC();
				
				// Home mode 11 is replaced by the timer form's own mode, and only then are
				// TsDimLev, TsDimTim and TsSlewRate refreshed. Other modes encode whatever those
				// fields already hold.
				if( 11 == modenfc )
				{
					modenfc = frmTmr.GetModeNFC();
					frmTmr.GetConfig(modenfc, ref TsDimLev, ref TsDimTim, ref TsSlewRate);
					for( byte i=0 ; i<6 ; i++ )
					{
						double rel = TsDimLev[i];
						
						// Converts percent to a 0–1024 scale, truncating the fraction. For
						// example, 50 gives 512 and 33 gives 337.92, stored as 337.
						rel *= 1024;
						rel /= 100;
						
						TsDimLev[i] = (ushort)rel;
					}
					// Timer mode 14 also divides the five times by 100 with truncation, so 250
					// becomes 2.
					if( 14 == modenfc )
					{
						for( byte i=0 ; i<5 ; i++ )
						{
							double rel = TsDimTim[i];
							
							rel /= 100;
							
							TsDimTim[i] = (ushort)rel;
						}
					}
				}

				// Pre-filling with 0xFF leaves every byte not set below at 0xFF, up to byte 30.
				for( byte i=0 ; i<temp.Length ; i++ )
				{
					temp[i] = 0xFF;
				}

                byte num = 0;
                // With the DMX page shown, only current, mode, power-on dim mode and DMX address are
                // stored, and no schedule.
                if (true == tBtn_DMX.Visible)
                {
					// DMX layout: current (big-endian) in bytes 0–1, mode in byte 2, power-on dim
					// mode in byte 3, DMX address (big-endian) in bytes 4–5.
					temp[num++] = (byte)( (iout>>8)&0xFF );
            		temp[num++] = (byte)( iout );
					temp[num++] = modenfc;
		        	temp[num++] = pwr_on_dim_mode;
                    temp[num++] = (byte)((dmxaddr >> 8) & 0xFF);
                    temp[num++] = (byte)(dmxaddr);
                }
                else
                {
					// Schedule layout: the same 4-byte header, then five level/time pairs in bytes
					// 4–23, the sixth level in bytes 24–25 and the slew rate in bytes 26–27, all
					// big-endian.
					temp[num++] = (byte)( (iout>>8)&0xFF );
            		temp[num++] = (byte)( iout );
					temp[num++] = modenfc;
		        	temp[num++] = pwr_on_dim_mode;
                	temp[num++] = (byte)((TsDimLev[0] >> 8)&0xFF);
               	 	temp[num++] = (byte)(TsDimLev[0]);
                	temp[num++] = (byte)((((ushort)TsDimTim[0]) >> 8) & 0xFF);
                	temp[num++] = (byte)(TsDimTim[0]);
               
                	temp[num++] = (byte)((TsDimLev[1] >> 8)&0xFF);
                	temp[num++] = (byte)(TsDimLev[1]);
                	temp[num++] = (byte)((((ushort)TsDimTim[1]) >> 8) & 0xFF);
                	temp[num++] = (byte)(TsDimTim[1]);

                	temp[num++] = (byte)((TsDimLev[2] >> 8)&0xFF);
                	temp[num++] = (byte)(TsDimLev[2]);
                	temp[num++] = (byte)((((ushort)TsDimTim[2]) >> 8) & 0xFF);
                	temp[num++] = (byte)(TsDimTim[2]);

                	temp[num++] = (byte)((TsDimLev[3] >> 8)&0xFF);
                	temp[num++] = (byte)(TsDimLev[3]);
                	temp[num++] = (byte)((((ushort)TsDimTim[3]) >> 8) & 0xFF);
                	temp[num++] = (byte)(TsDimTim[3]);

                	temp[num++] = (byte)((TsDimLev[4] >> 8)&0xFF);
                	temp[num++] = (byte)(TsDimLev[4]);
                	temp[num++] = (byte)((((ushort)TsDimTim[4]) >> 8) & 0xFF);
                	temp[num++] = (byte)(TsDimTim[4]);

                	temp[num++] = (byte)((TsDimLev[5] >> 8)&0xFF);
                	temp[num++] = (byte)(TsDimLev[5]);

                	temp[num++] = (byte)((TsSlewRate >> 8)&0xFF);
                	temp[num++] = (byte)(TsSlewRate);
                    // modenfc is the timer mode at this point when home mode was 11. Only mode 15
                    // adds the midnight byte, at byte 28.
                    if (15 == modenfc)
                    {
                        temp[num++] = midnight;
                    }
                }
				// The checksum over bytes 0–30 goes in byte 31. Eight blocks, 32 to 39, at four
				// bytes each cover the 32-byte record.
				temp[31] = CrcCheck.GetChecksum(temp, 0, 31);
				wr_block_str = 32;
				wr_block_end = 39;
				
				bStatus_NFC_Write_In_Process++;
				// Nothing was written to the tag in this step, so the next step follows after 10
				// ms.
				tmr_nfc_v2_offline_save.Interval = 10;
				tmr_nfc_v2_offline_save.Start();
			}
			else if( 5 == bStatus_NFC_Write_In_Process )
			{
				// Step 5 writes one block per tick, 100 ms apart. After the write to block 39,
				// wr_block_str becomes 40, and the following tick shows 50% and moves on.
				if( wr_block_str <= wr_block_end )
				{
					nfc_v2_offline_write_single_block(wr_block_str, temp);
					
					// Moves bytes 4–31 down to 0–27, so the next block's four bytes are at the
					// front of temp. Bytes 28–31 keep their old values.
					for( byte i=0 ; i<28 ; i++ )
						temp[i] = temp[i+4];
					
					wr_block_str++;
					
					tmr_nfc_v2_offline_save.Interval = 100;
				}
				else
				{
					label_STATUS.Text = str_Sync + " 50%";	
					tmr_nfc_v2_offline_save.Interval = 10;
					bStatus_NFC_Write_In_Process++;
				}
				tmr_nfc_v2_offline_save.Start();
			}
			else if( 6 == bStatus_NFC_Write_In_Process )
			{
				// Step 6 builds the OTP record for blocks 40–47. With OTP off, the defaults of
				// 0xFFFF and 255 leave bytes 0–30 all 0xFF.
				ushort maxl1 = 0xFFFF;
				ushort maxl = 0xFFFF;
				ushort vfmax1 = 0xFFFF;
				ushort vfmax = 0xFFFF;
				ushort vfmin1 = 0xFFFF;
				ushort vfmin = 0xFFFF;
				ushort vfmin_res1 = 0xFFFF;
				ushort vfmin_res = 0xFFFF;
                byte dim1step = 255;
                byte dim1lev = 255;
				bool otpena = frmHome.GetLampOTPEna();
				
				if( true == otpena )
				{
					// Both voltages are scaled by 10. maxl1 and maxl take the scaled vfmax.
					// vfmin_res takes the converted vfmin, and the three "1" values take the
					// converted vfmax.
					frmOTP.GetConfig(ref vfmin,ref vfmax,ref dim1lev);
					vfmin *= 10;
					vfmax *= 10;
					
					maxl1 = maxl = vfmax;
					vfmin_res = set_OTP_res_val(vfmin);
					vfmax1 = vfmin1 = vfmin_res1 = set_OTP_res_val(vfmax);
					dim1step = dim1lev;
				}

				for( byte i=0 ; i<temp.Length ; i++ )
				{
					temp[i] = 0xFF;
				}
                byte num = 0;
				// Eight big-endian 16-bit values fill bytes 0–15, followed by dim1step in byte 16
				// and dim1lev in byte 17.
				temp[num++] = (byte)((maxl1>>8)&0xFF);
				temp[num++] = (byte)(maxl1);

				temp[num++] = (byte)((maxl>>8)&0xFF);
				temp[num++] = (byte)(maxl);
				
				temp[num++] = (byte)((vfmax>>8)&0xFF);
				temp[num++] = (byte)(vfmax);

				temp[num++] = (byte)((vfmin>>8)&0xFF);
				temp[num++] = (byte)(vfmin);

				temp[num++] = (byte)((vfmax1>>8)&0xFF);
				temp[num++] = (byte)(vfmax1);

				temp[num++] = (byte)((vfmin1>>8)&0xFF);
				temp[num++] = (byte)(vfmin1);
				
				temp[num++] = (byte)((vfmin_res1>>8)&0xFF);
				temp[num++] = (byte)(vfmin_res1);

				temp[num++] = (byte)((vfmin_res>>8)&0xFF);
				temp[num++] = (byte)(vfmin_res);
				
				temp[num++] = dim1step;
				temp[num++] = dim1lev;

				// The 0xE0 marker at byte 18 appears only when OTP is enabled.
				if( true == otpena )
					temp[num++] = 0xE0;
				temp[31] = CrcCheck.GetChecksum(temp, 0, 31);
				wr_block_str = 40;
				wr_block_end = 47;
				
				bStatus_NFC_Write_In_Process++;
				tmr_nfc_v2_offline_save.Interval = 10;
				tmr_nfc_v2_offline_save.Start();
			}				
			else if( 7 == bStatus_NFC_Write_In_Process )
			{
				// Step 7 writes blocks 40–47 with the same shift-per-block loop, then shows 60%.
				if( wr_block_str <= wr_block_end )
				{
					nfc_v2_offline_write_single_block(wr_block_str, temp);
					
					for( byte i=0 ; i<28 ; i++ )
						temp[i] = temp[i+4];
					
					wr_block_str++;
					
					tmr_nfc_v2_offline_save.Interval = 100;
				}
				else
				{
					label_STATUS.Text = str_Sync + " 60%";	
					tmr_nfc_v2_offline_save.Interval = 10;
					bStatus_NFC_Write_In_Process++;
				}
				tmr_nfc_v2_offline_save.Start();
			}
			else if( 8 == bStatus_NFC_Write_In_Process )
			{
				// Step 8 builds the first half of the CLO table, entries 0–6, for blocks 48–55.
				bool CLO_Ena = frmHome.GetCLOEna();
				if( true == CLO_Ena )
				{
					frmCLO.GetConfig(ref CLO_DimLev,ref CLO_DimTim);
					for( byte i=0 ; i<14 ; i++ )
					{
						// Scales percent to 1024 in decimal. The fraction is dropped only at the
						// ushort cast when the bytes are built below.
						decimal tmp = CLO_DimLev[i];
						tmp *= 1024;
						tmp /= 100;
						CLO_DimLev[i] = tmp;
					}
					// Only times 1–12 are capped and scaled, so 60 becomes 50 and then 50000. The
					// maximum of 50000 fits in the two bytes written per time. Times 0 and 13 stay
					// as returned.
					for( byte i=1 ; i<13 ; i++ )
					{
						if( CLO_DimTim[i] > 50 )
							CLO_DimTim[i] = 50;
						CLO_DimTim[i] *= 1000;
					}
				}

				for( byte i=0 ; i<temp.Length ; i++ )
				{
					temp[i] = 0xFF;
				}
				// Each entry takes four bytes: level then time, both big-endian. The arrays are
				// encoded even with CLO off. Only the 0xE0 marker at byte 30 depends on the enable
				// flag.
				for( byte i=0 ; i<7 ; i++ )
				{
					temp[i*4+0] = (byte)(((ushort)CLO_DimLev[i]>>8)&0xFF);
					temp[i*4+1] = (byte)((ushort)CLO_DimLev[i]);
					temp[i*4+2] = (byte)((CLO_DimTim[i]>>8)&0xFF);
					temp[i*4+3] = (byte)(CLO_DimTim[i]);
				}

                if (true == CLO_Ena)
                {
                   temp[30] = 0xE0;
                }
				temp[31] = CrcCheck.GetChecksum(temp, 0, 31);
				wr_block_str = 48;
				wr_block_end = 55;
				
				bStatus_NFC_Write_In_Process++;
				tmr_nfc_v2_offline_save.Interval = 10;
				tmr_nfc_v2_offline_save.Start();
			}				
			else if( 9 == bStatus_NFC_Write_In_Process )
			{
				// Step 9 writes blocks 48–55, then shows 80%.
				if( wr_block_str <= wr_block_end )
				{
					nfc_v2_offline_write_single_block(wr_block_str, temp);
					
					for( byte i=0 ; i<28 ; i++ )
						temp[i] = temp[i+4];
					
					wr_block_str++;
					tmr_nfc_v2_offline_save.Interval = 100;
				}
				else
				{
					label_STATUS.Text = str_Sync + " 80%";	
					tmr_nfc_v2_offline_save.Interval = 10;
					bStatus_NFC_Write_In_Process++;
				}
				tmr_nfc_v2_offline_save.Start();
			}
			else if( 10 == bStatus_NFC_Write_In_Process )
			{
				// Step 10 encodes entries 7–13 from the arrays step 8 already scaled, so it relies
				// on step 8 having run earlier in the same sequence. Byte 30 stays 0xFF here.
				for( byte i=0 ; i<temp.Length ; i++ )
				{
					temp[i] = 0xFF;
				}
				for( byte i=0 ; i<7 ; i++ )
				{
					temp[i*4+0] = (byte)(((ushort)CLO_DimLev[i+7]>>8)&0xFF);
					temp[i*4+1] = (byte)((ushort)CLO_DimLev[i+7]);
					temp[i*4+2] = (byte)((CLO_DimTim[i+7]>>8)&0xFF);
					temp[i*4+3] = (byte)(CLO_DimTim[i+7]);
				}
				temp[31] = CrcCheck.GetChecksum(temp, 0, 31);
				wr_block_str = 56;
				wr_block_end = 63;
				
				bStatus_NFC_Write_In_Process++;
				tmr_nfc_v2_offline_save.Interval = 10;
				tmr_nfc_v2_offline_save.Start();
			}
			else if( 11 == bStatus_NFC_Write_In_Process )
			{
				// Step 11 writes blocks 56–63, then shows 90%.
				if( wr_block_str <= wr_block_end )
				{
					nfc_v2_offline_write_single_block(wr_block_str, temp);
					
					for( byte i=0 ; i<28 ; i++ )
						temp[i] = temp[i+4];
					
					wr_block_str++;
					
					tmr_nfc_v2_offline_save.Interval = 100;
				}
				else
				{
					label_STATUS.Text = str_Sync + " 90%";	
					tmr_nfc_v2_offline_save.Interval = 10;
					bStatus_NFC_Write_In_Process++;
				}
				tmr_nfc_v2_offline_save.Start();
			}
			else if( 12 == bStatus_NFC_Write_In_Process )
			{
				// Step 12 writes block 97 directly, only when the timer-reset state is set. It
				// waits 100 ms after a write and 10 ms otherwise.
				if( true == frmCLO.GetTmrResetSta() )
				{
					temp[0] = 0;
					temp[1] = 0;
					temp[2] = 0xFF;
					temp[3] = 0xFF;
					wr_block_str = 97;
					wr_block_end = 97;
					
					nfc_v2_offline_write_single_block(wr_block_str, temp);
					tmr_nfc_v2_offline_save.Interval = 100;
				}
				else	
					tmr_nfc_v2_offline_save.Interval = 10;
				bStatus_NFC_Write_In_Process++;
				tmr_nfc_v2_offline_save.Start();
			}
			else if( 13 == bStatus_NFC_Write_In_Process )
			{
				// Step 13 writes block 98 only when a power-on time is set. A value of 0xFF means
				// none.
				byte pwron_time = frmTmr.GetPwrOnTime();
				
				if( 0xFF != pwron_time )
				{
					temp[0] = 0xFF;
					temp[1] = 0xFF;
					temp[2] = pwron_time;
					temp[3] = pwron_time;

					wr_block_str = 98;
					wr_block_end = 98;
					
					nfc_v2_offline_write_single_block(wr_block_str, temp);
					tmr_nfc_v2_offline_save.Interval = 100;
				}
				else	
					tmr_nfc_v2_offline_save.Interval = 10;
				bStatus_NFC_Write_In_Process++;
				tmr_nfc_v2_offline_save.Start();
			}
			else if( 14 == bStatus_NFC_Write_In_Process )
			{
				// Step 14 writes block 99 when either value applies. When the power-on time is
				// 0xFF, byte 3 keeps what steps 12 or 13 left in temp.
				bool needs_write = false;

				temp[0] = 0xFF;
				temp[1] = 0xFF;
				temp[2] = 0xFF;
				if( true == frmCLO.GetTmrResetSta() )
				{
					temp[0] = 0;
					temp[1] = 0;
					needs_write = true;
				}

				byte pwron_time = frmTmr.GetPwrOnTime();
				
				if( 0xFF != pwron_time )
				{
					// Byte 3 is the byte-wise sum of bytes 0–2, wrapping modulo 256. Reset with
					// time 10 gives 0+0+10 = 10. No reset gives 0xFF+0xFF+0x0A = 0x208, stored as
					// 0x08.
					temp[2] = pwron_time;
					temp[3] = temp[0];
					temp[3] += temp[1];
					temp[3] += temp[2];
					needs_write = true;
				}
				
				if( true == needs_write )
				{
					wr_block_str = 99;
					wr_block_end = 99;
					
					nfc_v2_offline_write_single_block(wr_block_str, temp);
					tmr_nfc_v2_offline_save.Interval = 100;
				}
				else	
					tmr_nfc_v2_offline_save.Interval = 10;
				bStatus_NFC_Write_In_Process++;
				tmr_nfc_v2_offline_save.Start();
			}				
			else if( 15 == bStatus_NFC_Write_In_Process )
			{
                // Step 15 builds the first D4i record for blocks 88–95. When the D4i page is
                // hidden, an end of 0 makes the check 88 <= 0 false, so step 16 writes nothing and
                // just advances.
                if (true == tBtn_D4i.Visible)
                {
    				ulong D4i_GTIN;
		    		ulong D4i_ID_Num;
				    ushort D4i_PwrRated;
		    		ushort D4i_PwrMin;
		    		ushort D4i_AcVoltMin;
		    		ushort D4i_AcVoltMax;
		    		uint D4i_Light_Output;
		    		byte D4i_Man_YY;
		    		byte D4i_Man_WW;
		    		byte D4i_CRI;
		    		byte D4i_Rated_Life;
		    		byte D4i_Rated_Temp;

		    		D4i_GTIN = frmD4i.Get_GTIN();
		    		D4i_ID_Num = frmD4i.Get_ID_Number();
		    		D4i_PwrRated = frmD4i.Get_InputPwr();
		    		D4i_PwrMin = frmD4i.Get_InputPwrMin();
		    		D4i_AcVoltMin = frmD4i.Get_AcVoltMin();
		    		D4i_AcVoltMax = frmD4i.Get_AcVoltMax();
		    		D4i_Light_Output = frmD4i.Get_LightOutput();
		    		D4i_Man_YY = frmD4i.Get_Man_YY();
		    		D4i_Man_WW = frmD4i.Get_Man_WW();
		    		D4i_CRI = frmD4i.Get_CRI();
		    		D4i_Rated_Life = frmD4i.Get_Rated_Life();
		    		D4i_Rated_Temp = frmD4i.Get_Rated_Temp();
					for( byte i=0 ; i<temp.Length ; i++ )
					{
						temp[i] = 0xFF;
					}
					
					// Only the low 48 bits of the GTIN are stored, big-endian.
					temp[0] = (byte)((D4i_GTIN>>40)&0xFF);
					temp[1] = (byte)((D4i_GTIN>>32)&0xFF);
					temp[2] = (byte)((D4i_GTIN>>24)&0xFF);
					temp[3] = (byte)((D4i_GTIN>>16)&0xFF);
					temp[4] = (byte)((D4i_GTIN>>8)&0xFF);
					temp[5] = (byte)((D4i_GTIN>>0)&0xFF);

					// The ID number is stored as all 64 bits, big-endian, in bytes 6–13.
					temp[6] = (byte)((D4i_ID_Num>>56)&0xFF);
					temp[7] = (byte)((D4i_ID_Num>>48)&0xFF);
					temp[8] = (byte)((D4i_ID_Num>>40)&0xFF);
					temp[9] = (byte)((D4i_ID_Num>>32)&0xFF);
					temp[10] = (byte)((D4i_ID_Num>>24)&0xFF);
					temp[11] = (byte)((D4i_ID_Num>>16)&0xFF);
					temp[12] = (byte)((D4i_ID_Num>>8)&0xFF);
					temp[13] = (byte)((D4i_ID_Num>>0)&0xFF);

					temp[14] = D4i_Rated_Life;
					temp[15] = D4i_Rated_Temp;
					temp[16] = D4i_Man_YY;
					temp[17] = D4i_Man_WW;

					temp[18] = (byte)((D4i_PwrRated>>8)&0xFF);
					temp[19] = (byte)((D4i_PwrRated>>0)&0xFF);
					temp[20] = (byte)((D4i_PwrMin>>8)&0xFF);
					temp[21] = (byte)((D4i_PwrMin>>0)&0xFF);
					temp[22] = (byte)((D4i_AcVoltMin>>8)&0xFF);
					temp[23] = (byte)((D4i_AcVoltMin>>0)&0xFF);
					temp[24] = (byte)((D4i_AcVoltMax>>8)&0xFF);
					temp[25] = (byte)((D4i_AcVoltMax>>0)&0xFF);

					// Only the low 24 bits of the light output are stored.
					temp[26] = (byte)((D4i_Light_Output>>16)&0xFF);
					temp[27] = (byte)((D4i_Light_Output>>8)&0xFF);
					temp[28] = (byte)((D4i_Light_Output>>0)&0xFF);
					temp[29] = D4i_CRI;
					// Byte 30 holds 0x55 in the D4i and DAL records.
					temp[30] = 0x55;
					temp[31] = CrcCheck.GetChecksum(temp, 0, 31);
					
					wr_block_str = 88;
					wr_block_end = 95;
                }
                else
                {
					wr_block_str = 88;
					wr_block_end = 0;
                }
					
					
				bStatus_NFC_Write_In_Process++;
				tmr_nfc_v2_offline_save.Interval = 10;
				tmr_nfc_v2_offline_save.Start();
			}
			else if( 16 == bStatus_NFC_Write_In_Process )
			{
				// Step 16 writes blocks 88–95 when present. The label stays at 90%.
				if( wr_block_str <= wr_block_end )
				{
					nfc_v2_offline_write_single_block(wr_block_str, temp);
					
					for( byte i=0 ; i<28 ; i++ )
						temp[i] = temp[i+4];
					
					wr_block_str++;
					
					tmr_nfc_v2_offline_save.Interval = 100;
				}
				else
				{
					label_STATUS.Text = str_Sync + " 90%";	
					tmr_nfc_v2_offline_save.Interval = 10;
					bStatus_NFC_Write_In_Process++;
				}
				tmr_nfc_v2_offline_save.Start();
			}
			else if( 17 == bStatus_NFC_Write_In_Process )
			{
                // Step 17 builds the second D4i record for blocks 104–111.
                if (tBtn_D4i.Visible)
                {
    				string D4i_Color;
		    		ushort D4i_CCT;
		    		ushort D4i_Rated_Starts;
		    		byte D4i_DisTyp;
		    		byte D4i_BPS_Sta;

		    		D4i_Color = frmD4i.Get_Color();
		    		D4i_CCT = frmD4i.Get_CCT();
		    		D4i_Rated_Starts = frmD4i.Get_Rated_Starts();
		    		D4i_DisTyp = frmD4i.Get_DisTyp();
		    		D4i_BPS_Sta = frmD4i.Get_BPS_Sta();
                    byte[] Color1temp = new byte[64];
                    // GetBytes throws on a null string. The catch then leaves the 64-byte zero
                    // buffer in place, so the color field becomes all zeros.
                    try
                    {
                        Color1temp = System.Text.ASCIIEncoding.Default.GetBytes(D4i_Color);
                    }
                    catch
                    {
                        for (byte i = 0; i < Color1temp.Length; i++)
                            Color1temp[i] = 0;
                    }
                    // Pads or cuts the color to exactly 24 bytes. "RED" becomes 3 bytes followed
                    // by 21 zeros, and a 30-byte string loses its last 6 bytes.
                    byte[] Color1 = new byte[24];
                    for( byte i = 0 ; i < 24 ; i++ )
                        Color1[i] = 0;
                    int cnt = Color1temp.Length;
                    if (cnt > 24) cnt = 24;
                    for (byte i = 0; i < cnt; i++)
                        Color1[i] = Color1temp[i];
					for( byte i=0 ; i<temp.Length ; i++ )
					{
						temp[i] = 0xFF;
					}
					
					// Layout: CCT (big-endian) in bytes 0–1, display type in byte 2, color in
					// bytes 3–26, rated starts in bytes 27–28, BPS state in byte 29.
					temp[0] = (byte)((D4i_CCT>>8)&0xFF);
					temp[1] = (byte)((D4i_CCT>>0)&0xFF);
					temp[2] = D4i_DisTyp;
					for( byte i=0 ; i<24 ; i++ )
			           temp[i+3] = Color1[i];
					temp[27] = (byte)((D4i_Rated_Starts>>8)&0xFF);
					temp[28] = (byte)((D4i_Rated_Starts>>0)&0xFF);
					temp[29] = D4i_BPS_Sta;
					temp[30] = 0x55;
					temp[31] = CrcCheck.GetChecksum(temp, 0, 31);
					
					wr_block_str = 104;
					wr_block_end = 111;
                }
                else
                {
					wr_block_str = 104;
					wr_block_end = 0;
                }
					
				bStatus_NFC_Write_In_Process++;
				tmr_nfc_v2_offline_save.Interval = 10;
				tmr_nfc_v2_offline_save.Start();
			}
			else if( 18 == bStatus_NFC_Write_In_Process )
			{
				// Step 18 writes blocks 104–111 when present.
				if( wr_block_str <= wr_block_end )
				{
					nfc_v2_offline_write_single_block(wr_block_str, temp);
					
					for( byte i=0 ; i<28 ; i++ )
						temp[i] = temp[i+4];
					
					wr_block_str++;
					
					tmr_nfc_v2_offline_save.Interval = 100;
				}
				else
				{
					label_STATUS.Text = str_Sync + " 90%";	
					tmr_nfc_v2_offline_save.Interval = 10;
					bStatus_NFC_Write_In_Process++;
				}
				tmr_nfc_v2_offline_save.Start();
			}
			else if( 19 == bStatus_NFC_Write_In_Process )
			{
                if (true == tBtn_D4i.Visible)
                {
    				// Step 19 stores the first 30 of the ID string's 60 padded bytes in blocks
    				// 112–119.
    				string D4i_ID_Str = frmD4i.Get_ID_String();
                    byte[] ID_Strtemp = new byte[64];
                    try
                    {
                        ID_Strtemp = System.Text.ASCIIEncoding.Default.GetBytes(D4i_ID_Str);
                    }
                    catch
                    {
                        for (byte i = 0; i < ID_Strtemp.Length; i++)
                            ID_Strtemp[i] = 0;
                    }
                    // Zero-padded to 60 bytes. Longer strings are cut at 60.
                    byte[] ID_Str1 = new byte[60];
                    for( byte i = 0 ; i < 60 ; i++ )
                        ID_Str1[i] = 0;
                    int cnt = ID_Strtemp.Length;
                    if (cnt > 60) cnt = 60;
                    for (byte i = 0; i < cnt; i++)
                        ID_Str1[i] = ID_Strtemp[i];
					for( byte i=0 ; i<temp.Length ; i++ )
					{
						temp[i] = 0xFF;
					}
					for( byte i=0 ; i<30 ; i++ )
					{
						temp[i] = ID_Str1[i];
					}
					temp[30] = 0x55;
					temp[31] = CrcCheck.GetChecksum(temp, 0, 31);
					
					wr_block_str = 112;
					wr_block_end = 119;
                }
                else
                {
					wr_block_str = 112;
					wr_block_end = 0;
                }
				
				bStatus_NFC_Write_In_Process++;
				tmr_nfc_v2_offline_save.Interval = 10;
				tmr_nfc_v2_offline_save.Start();
			}
			else if( 20 == bStatus_NFC_Write_In_Process )
			{
				// Step 20 writes blocks 112–119 when present, then shows 95%.
				if( wr_block_str <= wr_block_end )
				{
					nfc_v2_offline_write_single_block(wr_block_str, temp);
					
					for( byte i=0 ; i<28 ; i++ )
						temp[i] = temp[i+4];
					
					wr_block_str++;
					
					tmr_nfc_v2_offline_save.Interval = 100;
				}
				else
				{
					label_STATUS.Text = str_Sync + " 95%";	
					tmr_nfc_v2_offline_save.Interval = 10;
					bStatus_NFC_Write_In_Process++;
				}
				tmr_nfc_v2_offline_save.Start();
			}
			else if( 21 == bStatus_NFC_Write_In_Process )
			{
                if (true == tBtn_D4i.Visible)
                {
				    // Step 21 reads and encodes the ID string again and stores bytes 30–59 in
				    // blocks 120–127.
				    string D4i_ID_Str = frmD4i.Get_ID_String();
                    byte[] ID_Strtemp = new byte[64];
                    try
                    {
                        ID_Strtemp = System.Text.ASCIIEncoding.Default.GetBytes(D4i_ID_Str);
                    }
                    catch
                    {
                        for (byte i = 0; i < ID_Strtemp.Length; i++)
                            ID_Strtemp[i] = 0;
                    }
                    byte[] ID_Str1 = new byte[60];
                    for( byte i = 0 ; i < 60 ; i++ )
                        ID_Str1[i] = 0;
                    int cnt = ID_Strtemp.Length;
                    if (cnt > 60) cnt = 60;
                    for (byte i = 0; i < cnt; i++)
                        ID_Str1[i] = ID_Strtemp[i];
					for( byte i=0 ; i<temp.Length ; i++ )
					{
						temp[i] = 0xFF;
					}
					for( byte i=0 ; i<30 ; i++ )
					{
						temp[i] = ID_Str1[i+30];
					}
					temp[30] = 0x55;
					temp[31] = CrcCheck.GetChecksum(temp, 0, 31);
					
					wr_block_str = 120;
					wr_block_end = 127;
                }
                else
                {
					wr_block_str = 120;
					wr_block_end = 0;
                }
				
				bStatus_NFC_Write_In_Process++;
				tmr_nfc_v2_offline_save.Interval = 10;
				tmr_nfc_v2_offline_save.Start();
			}
			else if( 22 == bStatus_NFC_Write_In_Process )
			{
				// Step 22 writes blocks 120–127 when present.
				if( wr_block_str <= wr_block_end )
				{
					nfc_v2_offline_write_single_block(wr_block_str, temp);
					
					for( byte i=0 ; i<28 ; i++ )
						temp[i] = temp[i+4];
					
					wr_block_str++;
					
					tmr_nfc_v2_offline_save.Interval = 100;
				}
				else
				{
					label_STATUS.Text = str_Sync + " 95%";	
					tmr_nfc_v2_offline_save.Interval = 10;
					bStatus_NFC_Write_In_Process++;
				}
				tmr_nfc_v2_offline_save.Start();
			}
			else if( 23 == bStatus_NFC_Write_In_Process )
			{
                if (true == tBtn_DAL.Visible)
                {
                    // Step 23 builds the DAL record for blocks 72–79. The eight settings go in
                    // bytes 0–7 and zeros in bytes 8–11.
                    for (byte i = 0; i < temp.Length; i++)
                    {
                        temp[i] = 0xFF;
                    }
                    temp[0] = frmDAL.Get_ShortAddr();
                    temp[1] = frmDAL.Get_DimmCurve();
                    temp[2] = frmDAL.Get_PowerOnLevel();
                    temp[3] = frmDAL.Get_SystemFailureLevel();
                    temp[4] = frmDAL.Get_MinimumLevel();
                    temp[5] = frmDAL.Get_MaximumLevel();
                    temp[6] = frmDAL.Get_FadeRate();
                    temp[7] = frmDAL.Get_FadeTime();
                    temp[8] = 0;
                    temp[9] = 0;
                    temp[10] = 0;
                    temp[11] = 0;
                    // The EOF value sits at byte 28. Bytes 12–27 and 29 stay 0xFF.
                    temp[28] = frmDAL.Get_EOF();
                    temp[30] = 0x55;
                    temp[31] = CrcCheck.GetChecksum(temp, 0, 31);

                    wr_block_str = 72;
                    wr_block_end = 79;
                }
                else
                {
					wr_block_str = 72;
					wr_block_end = 0;
                }					
				bStatus_NFC_Write_In_Process++;
				tmr_nfc_v2_offline_save.Interval = 10;
				tmr_nfc_v2_offline_save.Start();
			}
			else if( 24 == bStatus_NFC_Write_In_Process )
			{
				// Step 24 writes blocks 72–79 when present.
				if( wr_block_str <= wr_block_end )
				{
					nfc_v2_offline_write_single_block(wr_block_str, temp);
					
					for( byte i=0 ; i<28 ; i++ )
						temp[i] = temp[i+4];
					
					wr_block_str++;
					
					tmr_nfc_v2_offline_save.Interval = 100;
				}
				else
				{
					label_STATUS.Text = str_Sync + " 95%";	
					tmr_nfc_v2_offline_save.Interval = 10;
					bStatus_NFC_Write_In_Process++;
				}
				tmr_nfc_v2_offline_save.Start();
			}
			else if( 25 == bStatus_NFC_Write_In_Process )
			{
				// Step 25 calls nfc_v2_offline_save after all blocks are written and waits 200 ms
				// before the final step.
				nfc_v2_offline_save();
				
				label_STATUS.Text = str_Sync + "100%";	
				bStatus_NFC_Write_In_Process++;
				tmr_nfc_v2_offline_save.Interval = 200;
				tmr_nfc_v2_offline_save.Start();
			}
			else if( 26 == bStatus_NFC_Write_In_Process )
			{
				// Step 26 sets the ok flag, resets the device, sets the stop flag and shows the
				// end text. One millisecond later the stop branch runs, which sets the counter to
				// 0, calls set_ok_flag(false) and re-enables the button.
				set_ok_flag(true);
				
				nfc_v2_sw_reset();
				
				bInform_NFC_Write_Stop = true;
				
				label_STATUS.Text = str_Sync_End;	
	
				bStatus_NFC_Write_In_Process = 1;
				tmr_nfc_v2_offline_save.Interval = 1;
				tmr_nfc_v2_offline_save.Start();					
			}
		}
    }
}
