/*
 * Reads the meter's advanced settings through API.nModbus and copies them into the Advance Setting
 * controls of DorneVoForm. Parameter.MeterModel and Parameter.MeterMode decide which controls are
 * visible, enabled and read. For models 1, 3 and 7, AdvanceSettingDisplay reads up to three
 * register blocks in a fixed order: a 12-register block at 0x0500, then one register at 0x055A
 * when the mode is not 1, then a tariff block at 0x055B when the mode is 0. Each block is decoded
 * by moving one cursor, y, through the returned array, so the order of the assignments must match
 * the register layout exactly. Any exception greys out grpAdvanceSetting and starts a delayed
 * retry until retryCount runs out, after which the failure is recorded.
 */
using System;
using System.Linq;				 //LINQ to Objects
using System.Linq.Expressions;
using System.Threading;
using System.Windows;
using System.IO.Ports;
using System.Net.Sockets;
using System.Timers;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;

namespace DorneVo
{
	public partial class DorneVoForm
	{
		//Energy Saving
		private System.Windows.Forms.GroupBox grpAdvanceSetting;
		private System.Windows.Forms.GroupBox grpEnergySaving;
		/// <summary>
		/// The Normal and Energy Saving pair is set from register 43 of the 0x055B block, for
		/// models 1 and 7 only: 0 checks Normal, and any other value checks Energy Saving.
		/// </summary>
		private System.Windows.Forms.RadioButton rdoESEnergySaving_value;
		private System.Windows.Forms.RadioButton rdoESNormal_value;
		/// <summary>
		/// Checked when register 44 of the 0x055B block is non-zero; this is read only for models 1
		/// and 7.
		/// </summary>
		private System.Windows.Forms.CheckBox chkEnergySaving_value;
		//Tariffe
		private System.Windows.Forms.GroupBox grpTariff;
		/// <summary>
		/// The eight tariff type combo boxes take their SelectedIndex straight from a register, so
		/// a value at or beyond the item count throws and sends the whole display into the retry
		/// path.
		/// </summary>
		private System.Windows.Forms.ComboBox cboTariffST8_Type_value;
		private System.Windows.Forms.ComboBox cboTariffST7_Type_value;
		private System.Windows.Forms.ComboBox cboTariffST6_Type_value;
		private System.Windows.Forms.ComboBox cboTariffST5_Type_value;
		private System.Windows.Forms.ComboBox cboTariffST4_Type_value;
		private System.Windows.Forms.ComboBox cboTariffST3_Type_value;
		private System.Windows.Forms.ComboBox cboTariffST2_Type_value;
		private System.Windows.Forms.ComboBox cboTariffST1_Type_value;
		/// <summary>
		/// Checked only when its register equals exactly 1; for models 1, 3 and 7 it sits at index
		/// 18 of the 0x055B block.
		/// </summary>
		private System.Windows.Forms.CheckBox chkEDEHEnergyRecord_value;
		/// <summary>
		/// Start and finish pickers for the eight tariff slots; only the time of day comes from the
		/// meter, and the date part is the current date at the moment of decoding.
		/// </summary>
		private System.Windows.Forms.DateTimePicker dtpTariffST8_StartTime_value;
		private System.Windows.Forms.DateTimePicker dtpTariffST8_FinishTime_value;
		private System.Windows.Forms.DateTimePicker dtpTariffST7_StartTime_value;
		private System.Windows.Forms.DateTimePicker dtpTariffST7_FinishTime_value;
		private System.Windows.Forms.DateTimePicker dtpTariffST6_StartTime_value;
		private System.Windows.Forms.DateTimePicker dtpTariffST6_FinishTime_value;
		private System.Windows.Forms.DateTimePicker dtpTariffST5_StartTime_value;
		private System.Windows.Forms.DateTimePicker dtpTariffST5_FinishTime_value;
		private System.Windows.Forms.DateTimePicker dtpTariffST4_StartTime_value;
		private System.Windows.Forms.DateTimePicker dtpTariffST4_FinishTime_value;
		private System.Windows.Forms.DateTimePicker dtpTariffST3_StartTime_value;
		private System.Windows.Forms.DateTimePicker dtpTariffST3_FinishTime_value;
		private System.Windows.Forms.DateTimePicker dtpTariffST2_StartTime_value;
		private System.Windows.Forms.DateTimePicker dtpTariffST2_FinishTime_value;
		private System.Windows.Forms.DateTimePicker dtpTariffST1_StartTime_value;
		private System.Windows.Forms.DateTimePicker dtpTariffST1_FinishTime_value;
		private System.Windows.Forms.GroupBox grpEnergyType;
		/// <summary>
		/// The Float and Uint pair is read only for model 3: register 17 of the 0x055B block equal
		/// to 0 checks Float, and anything else checks Uint; for models 1 and 7 both are disabled.
		/// </summary>
		private System.Windows.Forms.RadioButton rdoFloat_value;
		private System.Windows.Forms.RadioButton rdoUint_value;
		//Auto Recording1
		private System.Windows.Forms.GroupBox grpAutoRecording1;
		private System.Windows.Forms.CheckBox chkAutoRecording1_value;
		private System.Windows.Forms.Label lblRecordingEndDay1_name;
		private System.Windows.Forms.Label lblRecordingStartDay1_name;
		/// <summary>
		/// Shown in mode 1 only, where each date is built from two registers through
		/// API.UShort2Date.
		/// </summary>
		private System.Windows.Forms.DateTimePicker dtpRecordingStartDay1_value;
		private System.Windows.Forms.DateTimePicker dtpRecordingEndDay1_value;
		/// <summary>
		/// Although declared as a ComboBox, this control holds the recording day outside mode 1;
		/// its SelectedIndex is the meter register minus one.
		/// </summary>
		private System.Windows.Forms.ComboBox dtpRecordingDay1_value;
		private System.Windows.Forms.Label lblRecordingDay1_name;
		//Auto Recording2
		private System.Windows.Forms.GroupBox grpAutoRecording2;
		/// <summary>
		/// Checkbox for the second recording block; it is checked when its flag register equals 1.
		/// </summary>
		private System.Windows.Forms.CheckBox chkAutoRecording2_name;
		private System.Windows.Forms.Label lblRecordingEndDay2_name;
		private System.Windows.Forms.Label lblRecordingStartDay2_name;
		private System.Windows.Forms.DateTimePicker dtpRecordingStartDay2_value;
		private System.Windows.Forms.DateTimePicker dtpRecordingEndDay2_value;
		private System.Windows.Forms.ComboBox dtpRecordingDay2_value;
		private System.Windows.Forms.Label lblRecordingDay2_name;
		//Floor Area
		private System.Windows.Forms.NumericUpDown dudFloorArea_value;
		//Auto Reset
		private System.Windows.Forms.GroupBox grpAutoReset;
		/// <summary>
		/// SelectedIndex is taken directly from the single register at 0x055A, which is read only
		/// when MeterMode is not 1.
		/// </summary>
		private System.Windows.Forms.ComboBox cboAutoResetInterval_value;
		
		/// <summary>
		/// Calls itself again after a 500 ms pause on any exception while retryCount is positive.
		/// With retryCount 2 it makes at most three attempts and sleeps at most one second in
		/// total, and every retry repeats all reads from the start. Models 2, 4, 5, 6, 10, 11 and
		/// 12 only get their controls disabled, while any other model leaves the form untouched.
		/// </summary>
		private void AdvanceSettingDisplay(int retryCount)
		{
			// Nothing is read or changed while the meter is disconnected; each retry passes
			// through this check again.
			if (!Parameter.Meter_Connection) return;
			if ((Parameter.MeterModel == 1) || (Parameter.MeterModel == 3) || (Parameter.MeterModel == 7))
			{
				// Re-enables controls that an earlier call for one of the other models may have
				// disabled; that branch disables the same set.
				chkAutoRecording1_value.Enabled = true;
				dtpRecordingDay1_value.Enabled = true;
				
				chkAutoRecording2_name.Enabled = true;
				dtpRecordingDay2_value.Enabled = true;
				
				dudFloorArea_value.Enabled = true;
				cboAutoResetInterval_value.Enabled = true;
				
				grpTariff.BackColor = Color.WhiteSmoke;
				grpAutoRecording1.BackColor = Color.WhiteSmoke;
				grpAutoRecording2.BackColor = Color.WhiteSmoke;
				grpAutoReset.BackColor = Color.WhiteSmoke;
				grpEnergySaving.BackColor = Color.WhiteSmoke;
				
				// 0x0500 is 1280. Both mode branches below consume all 12 registers, so the second
				// recording flag always lands at index 7.
				ushort StartOffset = Convert.ToUInt16("0500", 16);
				ushort StartLengthRegister = 12;
				ushort[] StartLength = new ushort[1];
				StartLength[0] = StartLengthRegister;
				try 
				{
					// The returned array is indexed by register position relative to StartOffset,
					// which is why y starts at 0 after each read.
					ushort[] tRegister = API.nModbus(Parameter.Meter_Station,3,StartOffset,StartLength);
					
					// Layout in mode 1: 0 is floor area, 1 is unused, 2 is the first flag, 3-4 the
					// start date, 5-6 the end date, 7 the second flag, and 8-9 and 10-11 the
					// second pair of dates.
					int y = 0;
					
					if ((Parameter.MeterModel == 1) || (Parameter.MeterModel == 3) || (Parameter.MeterModel == 7))
					{
						dudFloorArea_value.Value = tRegister[y++];
						// Register 1 is skipped in both modes.
						y++;
						chkAutoRecording1_value.Checked = (tRegister[y++] == 1);
						if (Parameter.MeterMode == 1)
						{
							lblRecordingStartDay1_name.Visible = true;
							lblRecordingEndDay1_name.Visible = true;
							dtpRecordingStartDay1_value.Visible = true;
							dtpRecordingEndDay1_value.Visible = true;
							
							lblRecordingDay1_name.Visible = false;
							dtpRecordingDay1_value.Visible = false;
							
							// C# evaluates arguments left to right, so the first UShort2Date call
							// receives registers 3 and 4 and the second receives 5 and 6; swapping
							// the arguments would swap the words.
							dtpRecordingStartDay1_value.Value = Convert.ToDateTime(API.UShort2Date(tRegister[y++],tRegister[y++]));
							dtpRecordingEndDay1_value.Value = Convert.ToDateTime(API.UShort2Date(tRegister[y++],tRegister[y++]));
						}
						else
						{
							lblRecordingStartDay1_name.Visible = false;
							lblRecordingEndDay1_name.Visible = false;
							dtpRecordingStartDay1_value.Visible = false;
							dtpRecordingEndDay1_value.Visible = false;
							
							lblRecordingDay1_name.Visible = true;
							dtpRecordingDay1_value.Visible = true;
							
							// Outside mode 1, the four registers after the flag are skip, day,
							// skip, skip: register 3 is skipped, 4 is the day, and 5 and 6 are
							// skipped, which keeps y aligned with the mode 1 layout.
							y++;
							// A register value of 1 selects the first item, and a value of 0 gives
							// -1, which clears the selection.
							dtpRecordingDay1_value.SelectedIndex = tRegister[y++] - 1;
							y++;
							y++;
						}
						
						// Index 7 in both modes, because each first-block branch advances y by
						// exactly five.
						chkAutoRecording2_name.Checked = (tRegister[y++] == 1);
						if (Parameter.MeterMode == 1)
						{
							lblRecordingStartDay2_name.Visible = true;
							lblRecordingEndDay2_name.Visible = true;
							dtpRecordingStartDay2_value.Visible = true;
							dtpRecordingEndDay2_value.Visible = true;
							
							lblRecordingDay2_name.Visible = false;
							dtpRecordingDay2_value.Visible = false;
							
							dtpRecordingStartDay2_value.Value = Convert.ToDateTime(API.UShort2Date(tRegister[y++],tRegister[y++]));
							dtpRecordingEndDay2_value.Value = Convert.ToDateTime(API.UShort2Date(tRegister[y++],tRegister[y++]));
						}
						else
						{
							lblRecordingStartDay2_name.Visible = false;
							lblRecordingEndDay2_name.Visible = false;
							dtpRecordingStartDay2_value.Visible = false;
							dtpRecordingEndDay2_value.Visible = false;
							
							lblRecordingDay2_name.Visible = true;
							dtpRecordingDay2_value.Visible = true;
							
							// Same skip pattern as the first block: 8 is skipped, 9 is the day,
							// and 10 and 11 are skipped, so y ends at 12.
							y++;
							dtpRecordingDay2_value.SelectedIndex = tRegister[y++] - 1;
							y++;
							y++;
						}
					}
					else if ((Parameter.MeterModel == 2) || (Parameter.MeterModel == 4) || (Parameter.MeterModel == 5) || (Parameter.MeterModel == 6) || (Parameter.MeterModel == 10) || (Parameter.MeterModel == 11) || (Parameter.MeterModel == 12))
					{
						dudFloorArea_value.Enabled = false;
						chkAutoRecording1_value.Enabled = false;
						dtpRecordingDay1_value.Enabled = false;
						
						chkAutoRecording2_name.Enabled = false;
						dtpRecordingDay2_value.Enabled = false;
					}
					
					// Mode 1 hides the reset, energy type, tariff and energy saving groups and
					// makes no further reads.
					if (Parameter.MeterMode == 1)
					{
						grpAutoReset.Visible = false;
						
						grpEnergyType.Visible = false;
						
						grpTariff.Visible = false;
						grpEnergySaving.Visible = false;
					}
					else
					{
						grpEnergyType.Visible = true;
						// 0x055A is 1370. One register holds the auto-reset interval index, and
						// the reused StartLength array has its single element overwritten.
						StartOffset = Convert.ToUInt16("055A", 16);
						StartLengthRegister = 1;
						StartLength[0] = StartLengthRegister;
						
						tRegister = API.nModbus(Parameter.Meter_Station,3,StartOffset,StartLength);
						
						y = 0;
						
						if ((Parameter.MeterModel == 1) || (Parameter.MeterModel == 3) || (Parameter.MeterModel == 7))
						{
							grpAutoReset.Visible = true;
							cboAutoResetInterval_value.Enabled = true;
							cboAutoResetInterval_value.SelectedIndex = tRegister[y++];
						}
						else if ((Parameter.MeterModel == 2) || (Parameter.MeterModel == 4) || (Parameter.MeterModel == 5) || (Parameter.MeterModel == 6) || (Parameter.MeterModel == 10) || (Parameter.MeterModel == 11) || (Parameter.MeterModel == 12))
						{
							grpAutoReset.Visible = false;
							cboAutoResetInterval_value.Enabled = false;
						}

						// Only mode 0 reads the tariff block; any other mode besides 1 hides the
						// tariff and energy saving groups.
						if (Parameter.MeterMode == 0)
						{
							// 0x055B is 1371. Models 1 and 7 read 45 registers: 17 skipped, 1
							// unused, the EDEH flag, 8 slots of three, then 2 energy saving
							// registers (17+1+1+24+2 = 45). Model 3 reads 35: 17 skipped, the
							// energy type, the EDEH flag, and 8 slots of two (17+1+1+16 = 35).
							StartOffset = Convert.ToUInt16("055B", 16);
							if ((Parameter.MeterModel == 1) || (Parameter.MeterModel == 7))
								StartLengthRegister = 45;
							else if (Parameter.MeterModel == 3)
								StartLengthRegister = 35;
							StartLength[0] = StartLengthRegister;
							tRegister = API.nModbus(Parameter.Meter_Station,3,StartOffset,StartLength);
							
							y = 0;
							
							grpTariff.Visible = true;
							grpEnergySaving.Visible = true;
							
							// The first 17 registers of the block are not displayed; index 17 is
							// the energy type for model 3 and is skipped for models 1 and 7.
							y += 17;
							
							if (Parameter.MeterModel == 3)
							{
								rdoFloat_value.Enabled = true;
								rdoUint_value.Enabled = true;
								
								if (tRegister[y++] == 0)
								{
									rdoFloat_value.Checked = true;
									rdoUint_value.Checked = false;
								}
								else
								{
									rdoFloat_value.Checked = false;
									rdoUint_value.Checked = true;
								}
							}
							else
							{
								rdoFloat_value.Enabled = false;
								rdoUint_value.Enabled = false;
							}
							
							if ((Parameter.MeterModel == 1) || (Parameter.MeterModel == 7))
							{
								grpEnergySaving.Enabled = true;
								chkEDEHEnergyRecord_value.Enabled = true;
								
								cboTariffST1_Type_value.Enabled = true;
								cboTariffST2_Type_value.Enabled = true;
								cboTariffST3_Type_value.Enabled = true;
								cboTariffST4_Type_value.Enabled = true;
								cboTariffST5_Type_value.Enabled = true;
								cboTariffST6_Type_value.Enabled = true;
								cboTariffST7_Type_value.Enabled = true;
								cboTariffST8_Type_value.Enabled = true;
								
								dtpTariffST1_StartTime_value.Enabled = true;
								dtpTariffST2_StartTime_value.Enabled = true;
								dtpTariffST3_StartTime_value.Enabled = true;
								dtpTariffST4_StartTime_value.Enabled = true;
								dtpTariffST5_StartTime_value.Enabled = true;
								dtpTariffST6_StartTime_value.Enabled = true;
								dtpTariffST7_StartTime_value.Enabled = true;
								dtpTariffST8_StartTime_value.Enabled = true;
								dtpTariffST1_FinishTime_value.Enabled = true;
								dtpTariffST2_FinishTime_value.Enabled = true;
								dtpTariffST3_FinishTime_value.Enabled = true;
								dtpTariffST4_FinishTime_value.Enabled = true;
								dtpTariffST5_FinishTime_value.Enabled = true;
								dtpTariffST6_FinishTime_value.Enabled = true;
								dtpTariffST7_FinishTime_value.Enabled = true;
								dtpTariffST8_FinishTime_value.Enabled = true;
								
								rdoESNormal_value.Enabled = true;
								rdoESEnergySaving_value.Enabled = true;
								chkEnergySaving_value.Enabled = true;
								
								// Skips index 17, which model 3 reads as the energy type, so that
								// the EDEH flag sits at index 18 in both layouts.
								y ++;
								chkEDEHEnergyRecord_value.Checked = (tRegister[y++] == 1);
								
								// The current date followed by a space; each decoded time is
								// appended as hour:minute:00 and parsed by Convert.ToDateTime
								// under the current culture.
								string tempDatetime = DateTime.Now.ToString("yyyy/MM/dd ");
								string tempDatetimeString = "";
								
								// Each slot takes three registers, in the order type index, start
								// time, finish time: slot 1 uses 19-21, and slot 8 ends at 42.
								cboTariffST1_Type_value.SelectedIndex = tRegister[y++];
								// The register is written as four hex digits and each pair is
								// parsed back from hex, so the high byte is the hour and the low
								// byte the minute. For example, 2078 = 0x081E gives "081e", which
								// yields hour 8 and minute 30, or 8:30:00. An hour above 23 or a
								// minute above 59 makes the parse throw.
								tempDatetimeString = Convert.ToString(tRegister[y++],16).PadLeft(4,'0');
								dtpTariffST1_StartTime_value.Value = Convert.ToDateTime(tempDatetime + Convert.ToUInt16(tempDatetimeString.Substring(0,2),16) + ":" + Convert.ToUInt16(tempDatetimeString.Substring(2,2),16) + ":00");
								tempDatetimeString = Convert.ToString(tRegister[y++],16).PadLeft(4,'0');
								dtpTariffST1_FinishTime_value.Value = Convert.ToDateTime(tempDatetime + Convert.ToUInt16(tempDatetimeString.Substring(0,2),16) + ":" + Convert.ToUInt16(tempDatetimeString.Substring(2,2),16) + ":00");
								
								cboTariffST2_Type_value.SelectedIndex = tRegister[y++];
								tempDatetimeString = Convert.ToString(tRegister[y++],16).PadLeft(4,'0');
								dtpTariffST2_StartTime_value.Value = Convert.ToDateTime(tempDatetime + Convert.ToUInt16(tempDatetimeString.Substring(0,2),16) + ":" + Convert.ToUInt16(tempDatetimeString.Substring(2,2),16) + ":00");
								tempDatetimeString = Convert.ToString(tRegister[y++],16).PadLeft(4,'0');
								dtpTariffST2_FinishTime_value.Value = Convert.ToDateTime(tempDatetime + Convert.ToUInt16(tempDatetimeString.Substring(0,2),16) + ":" + Convert.ToUInt16(tempDatetimeString.Substring(2,2),16) + ":00");
								
								cboTariffST3_Type_value.SelectedIndex = tRegister[y++];
								tempDatetimeString = Convert.ToString(tRegister[y++],16).PadLeft(4,'0');
								dtpTariffST3_StartTime_value.Value = Convert.ToDateTime(tempDatetime + Convert.ToUInt16(tempDatetimeString.Substring(0,2),16) + ":" + Convert.ToUInt16(tempDatetimeString.Substring(2,2),16) + ":00");
								tempDatetimeString = Convert.ToString(tRegister[y++],16).PadLeft(4,'0');
								dtpTariffST3_FinishTime_value.Value = Convert.ToDateTime(tempDatetime + Convert.ToUInt16(tempDatetimeString.Substring(0,2),16) + ":" + Convert.ToUInt16(tempDatetimeString.Substring(2,2),16) + ":00");
								
								cboTariffST4_Type_value.SelectedIndex = tRegister[y++];
								tempDatetimeString = Convert.ToString(tRegister[y++],16).PadLeft(4,'0');
								dtpTariffST4_StartTime_value.Value = Convert.ToDateTime(tempDatetime + Convert.ToUInt16(tempDatetimeString.Substring(0,2),16) + ":" + Convert.ToUInt16(tempDatetimeString.Substring(2,2),16) + ":00");
								tempDatetimeString = Convert.ToString(tRegister[y++],16).PadLeft(4,'0');
								dtpTariffST4_FinishTime_value.Value = Convert.ToDateTime(tempDatetime + Convert.ToUInt16(tempDatetimeString.Substring(0,2),16) + ":" + Convert.ToUInt16(tempDatetimeString.Substring(2,2),16) + ":00");
								
								cboTariffST5_Type_value.SelectedIndex = tRegister[y++];
								tempDatetimeString = Convert.ToString(tRegister[y++],16).PadLeft(4,'0');
								dtpTariffST5_StartTime_value.Value = Convert.ToDateTime(tempDatetime + Convert.ToUInt16(tempDatetimeString.Substring(0,2),16) + ":" + Convert.ToUInt16(tempDatetimeString.Substring(2,2),16) + ":00");
								tempDatetimeString = Convert.ToString(tRegister[y++],16).PadLeft(4,'0');
								dtpTariffST5_FinishTime_value.Value = Convert.ToDateTime(tempDatetime + Convert.ToUInt16(tempDatetimeString.Substring(0,2),16) + ":" + Convert.ToUInt16(tempDatetimeString.Substring(2,2),16) + ":00");
								
								cboTariffST6_Type_value.SelectedIndex = tRegister[y++];
								tempDatetimeString = Convert.ToString(tRegister[y++],16).PadLeft(4,'0');
								dtpTariffST6_StartTime_value.Value = Convert.ToDateTime(tempDatetime + Convert.ToUInt16(tempDatetimeString.Substring(0,2),16) + ":" + Convert.ToUInt16(tempDatetimeString.Substring(2,2),16) + ":00");
								tempDatetimeString = Convert.ToString(tRegister[y++],16).PadLeft(4,'0');
								dtpTariffST6_FinishTime_value.Value = Convert.ToDateTime(tempDatetime + Convert.ToUInt16(tempDatetimeString.Substring(0,2),16) + ":" + Convert.ToUInt16(tempDatetimeString.Substring(2,2),16) + ":00");
								
								cboTariffST7_Type_value.SelectedIndex = tRegister[y++];
								tempDatetimeString = Convert.ToString(tRegister[y++],16).PadLeft(4,'0');
								dtpTariffST7_StartTime_value.Value = Convert.ToDateTime(tempDatetime + Convert.ToUInt16(tempDatetimeString.Substring(0,2),16) + ":" + Convert.ToUInt16(tempDatetimeString.Substring(2,2),16) + ":00");
								tempDatetimeString = Convert.ToString(tRegister[y++],16).PadLeft(4,'0');
								dtpTariffST7_FinishTime_value.Value = Convert.ToDateTime(tempDatetime + Convert.ToUInt16(tempDatetimeString.Substring(0,2),16) + ":" + Convert.ToUInt16(tempDatetimeString.Substring(2,2),16) + ":00");
								
								cboTariffST8_Type_value.SelectedIndex = tRegister[y++];
								tempDatetimeString = Convert.ToString(tRegister[y++],16).PadLeft(4,'0');
								dtpTariffST8_StartTime_value.Value = Convert.ToDateTime(tempDatetime + Convert.ToUInt16(tempDatetimeString.Substring(0,2),16) + ":" + Convert.ToUInt16(tempDatetimeString.Substring(2,2),16) + ":00");
								tempDatetimeString = Convert.ToString(tRegister[y++],16).PadLeft(4,'0');
								dtpTariffST8_FinishTime_value.Value = Convert.ToDateTime(tempDatetime + Convert.ToUInt16(tempDatetimeString.Substring(0,2),16) + ":" + Convert.ToUInt16(tempDatetimeString.Substring(2,2),16) + ":00");
								
								// Register 43 equal to 0 means Normal; the opposite radio button
								// is set explicitly from that result.
								rdoESNormal_value.Checked = tRegister[y++] == 0;
								rdoESEnergySaving_value.Checked = !rdoESNormal_value.Checked;
								// Register 44 is the last of the 45 registers read for models 1
								// and 7.
								chkEnergySaving_value.Checked = tRegister[y++] != 0;
							}
							else if (Parameter.MeterModel == 3)
							{
								// For model 3, the energy saving group and the tariff type choices
								// are disabled, but the sixteen time pickers stay enabled.
								grpEnergySaving.Enabled = false;
								chkEDEHEnergyRecord_value.Enabled = true;
								
								cboTariffST1_Type_value.Enabled = false;
								cboTariffST2_Type_value.Enabled = false;
								cboTariffST3_Type_value.Enabled = false;
								cboTariffST4_Type_value.Enabled = false;
								cboTariffST5_Type_value.Enabled = false;
								cboTariffST6_Type_value.Enabled = false;
								cboTariffST7_Type_value.Enabled = false;
								cboTariffST8_Type_value.Enabled = false;
								
								dtpTariffST1_StartTime_value.Enabled = true;
								dtpTariffST2_StartTime_value.Enabled = true;
								dtpTariffST3_StartTime_value.Enabled = true;
								dtpTariffST4_StartTime_value.Enabled = true;
								dtpTariffST5_StartTime_value.Enabled = true;
								dtpTariffST6_StartTime_value.Enabled = true;
								dtpTariffST7_StartTime_value.Enabled = true;
								dtpTariffST8_StartTime_value.Enabled = true;
								dtpTariffST1_FinishTime_value.Enabled = true;
								dtpTariffST2_FinishTime_value.Enabled = true;
								dtpTariffST3_FinishTime_value.Enabled = true;
								dtpTariffST4_FinishTime_value.Enabled = true;
								dtpTariffST5_FinishTime_value.Enabled = true;
								dtpTariffST6_FinishTime_value.Enabled = true;
								dtpTariffST7_FinishTime_value.Enabled = true;
								dtpTariffST8_FinishTime_value.Enabled = true;
								
								rdoESNormal_value.Enabled = false;
								rdoESEnergySaving_value.Enabled = false;
								chkEnergySaving_value.Enabled = false;
								
								// There is no skip here, because index 17 was already consumed by
								// the energy type, so y is 18.
								chkEDEHEnergyRecord_value.Checked = (tRegister[y++] == 1);
								
								string tempDatetime = DateTime.Now.ToString("yyyy/MM/dd ");
								string tempDatetimeString = "";
								
								// Two registers per slot, start then finish, decoded with the same
								// high-byte hour and low-byte minute rule: slot 1 uses 19-20, and
								// slot 8 ends at 34, the last of the 35 registers read.
								tempDatetimeString = Convert.ToString(tRegister[y++],16).PadLeft(4,'0');
								dtpTariffST1_StartTime_value.Value = Convert.ToDateTime(tempDatetime + Convert.ToUInt16(tempDatetimeString.Substring(0,2),16) + ":" + Convert.ToUInt16(tempDatetimeString.Substring(2,2),16) + ":00");
								tempDatetimeString = Convert.ToString(tRegister[y++],16).PadLeft(4,'0');
								dtpTariffST1_FinishTime_value.Value = Convert.ToDateTime(tempDatetime + Convert.ToUInt16(tempDatetimeString.Substring(0,2),16) + ":" + Convert.ToUInt16(tempDatetimeString.Substring(2,2),16) + ":00");
								
								tempDatetimeString = Convert.ToString(tRegister[y++],16).PadLeft(4,'0');
								dtpTariffST2_StartTime_value.Value = Convert.ToDateTime(tempDatetime + Convert.ToUInt16(tempDatetimeString.Substring(0,2),16) + ":" + Convert.ToUInt16(tempDatetimeString.Substring(2,2),16) + ":00");
								tempDatetimeString = Convert.ToString(tRegister[y++],16).PadLeft(4,'0');
								dtpTariffST2_FinishTime_value.Value = Convert.ToDateTime(tempDatetime + Convert.ToUInt16(tempDatetimeString.Substring(0,2),16) + ":" + Convert.ToUInt16(tempDatetimeString.Substring(2,2),16) + ":00");
								
								tempDatetimeString = Convert.ToString(tRegister[y++],16).PadLeft(4,'0');
								dtpTariffST3_StartTime_value.Value = Convert.ToDateTime(tempDatetime + Convert.ToUInt16(tempDatetimeString.Substring(0,2),16) + ":" + Convert.ToUInt16(tempDatetimeString.Substring(2,2),16) + ":00");
								tempDatetimeString = Convert.ToString(tRegister[y++],16).PadLeft(4,'0');
								dtpTariffST3_FinishTime_value.Value = Convert.ToDateTime(tempDatetime + Convert.ToUInt16(tempDatetimeString.Substring(0,2),16) + ":" + Convert.ToUInt16(tempDatetimeString.Substring(2,2),16) + ":00");
								
								tempDatetimeString = Convert.ToString(tRegister[y++],16).PadLeft(4,'0');
								dtpTariffST4_StartTime_value.Value = Convert.ToDateTime(tempDatetime + Convert.ToUInt16(tempDatetimeString.Substring(0,2),16) + ":" + Convert.ToUInt16(tempDatetimeString.Substring(2,2),16) + ":00");
								tempDatetimeString = Convert.ToString(tRegister[y++],16).PadLeft(4,'0');
								dtpTariffST4_FinishTime_value.Value = Convert.ToDateTime(tempDatetime + Convert.ToUInt16(tempDatetimeString.Substring(0,2),16) + ":" + Convert.ToUInt16(tempDatetimeString.Substring(2,2),16) + ":00");
								
								tempDatetimeString = Convert.ToString(tRegister[y++],16).PadLeft(4,'0');
								dtpTariffST5_StartTime_value.Value = Convert.ToDateTime(tempDatetime + Convert.ToUInt16(tempDatetimeString.Substring(0,2),16) + ":" + Convert.ToUInt16(tempDatetimeString.Substring(2,2),16) + ":00");
								tempDatetimeString = Convert.ToString(tRegister[y++],16).PadLeft(4,'0');
								dtpTariffST5_FinishTime_value.Value = Convert.ToDateTime(tempDatetime + Convert.ToUInt16(tempDatetimeString.Substring(0,2),16) + ":" + Convert.ToUInt16(tempDatetimeString.Substring(2,2),16) + ":00");
								
								tempDatetimeString = Convert.ToString(tRegister[y++],16).PadLeft(4,'0');
								dtpTariffST6_StartTime_value.Value = Convert.ToDateTime(tempDatetime + Convert.ToUInt16(tempDatetimeString.Substring(0,2),16) + ":" + Convert.ToUInt16(tempDatetimeString.Substring(2,2),16) + ":00");
								tempDatetimeString = Convert.ToString(tRegister[y++],16).PadLeft(4,'0');
								dtpTariffST6_FinishTime_value.Value = Convert.ToDateTime(tempDatetime + Convert.ToUInt16(tempDatetimeString.Substring(0,2),16) + ":" + Convert.ToUInt16(tempDatetimeString.Substring(2,2),16) + ":00");
								
								tempDatetimeString = Convert.ToString(tRegister[y++],16).PadLeft(4,'0');
								dtpTariffST7_StartTime_value.Value = Convert.ToDateTime(tempDatetime + Convert.ToUInt16(tempDatetimeString.Substring(0,2),16) + ":" + Convert.ToUInt16(tempDatetimeString.Substring(2,2),16) + ":00");
								tempDatetimeString = Convert.ToString(tRegister[y++],16).PadLeft(4,'0');
								dtpTariffST7_FinishTime_value.Value = Convert.ToDateTime(tempDatetime + Convert.ToUInt16(tempDatetimeString.Substring(0,2),16) + ":" + Convert.ToUInt16(tempDatetimeString.Substring(2,2),16) + ":00");
								
								tempDatetimeString = Convert.ToString(tRegister[y++],16).PadLeft(4,'0');
								dtpTariffST8_StartTime_value.Value = Convert.ToDateTime(tempDatetime + Convert.ToUInt16(tempDatetimeString.Substring(0,2),16) + ":" + Convert.ToUInt16(tempDatetimeString.Substring(2,2),16) + ":00");
								tempDatetimeString = Convert.ToString(tRegister[y++],16).PadLeft(4,'0');
								dtpTariffST8_FinishTime_value.Value = Convert.ToDateTime(tempDatetime + Convert.ToUInt16(tempDatetimeString.Substring(0,2),16) + ":" + Convert.ToUInt16(tempDatetimeString.Substring(2,2),16) + ":00");
							}
						}
						else
						{
							grpTariff.Visible = false;
							
							grpEnergySaving.Visible = false;
						}
					}
					
					// Reached only when every read and decode above completed without an
					// exception.
					grpAdvanceSetting.Enabled = true;
				}
				catch (Exception ex)
				{
					// Controls updated before the exception keep their new values; the section
					// stays greyed out until a later attempt completes.
					grpAdvanceSetting.Enabled = false;
					
					// With retries left, it sleeps 500 ms on the calling thread and recurses with
					// one fewer. The status and log entry are written only when the last attempt
					// fails, and earlier exception messages are discarded.
					if (!(retryCount > 0)){
						Parameter.LastStatus = "Get AdvanceSettingDisplay fail. " + ex.Message;
						API.Log("Get AdvanceSettingDisplay fail. " + ex.Message);
					}else{
						Thread.Sleep(500);
						AdvanceSettingDisplay(retryCount - 1);
					}
				}
			}
			else if ((Parameter.MeterModel == 2) || (Parameter.MeterModel == 4) || (Parameter.MeterModel == 5) || (Parameter.MeterModel == 6) || (Parameter.MeterModel == 10) || (Parameter.MeterModel == 11) || (Parameter.MeterModel == 12))
			{
				// These models get every advanced control disabled without any register read;
				// grpAdvanceSetting keeps whatever Enabled state it already had.
				chkAutoRecording1_value.Enabled = false;
				dtpRecordingDay1_value.Enabled = false;
				dtpRecordingStartDay1_value.Enabled = false;
				dtpRecordingEndDay1_value.Enabled = false;
				
				chkAutoRecording2_name.Enabled = false;
				dtpRecordingDay2_value.Enabled = false;
				dtpRecordingStartDay2_value.Enabled = false;
				dtpRecordingEndDay2_value.Enabled = false;
				
				dudFloorArea_value.Enabled = false;
				cboAutoResetInterval_value.Enabled = false;
				
				chkEDEHEnergyRecord_value.Enabled = false;
								
				cboTariffST1_Type_value.Enabled = false;
				cboTariffST2_Type_value.Enabled = false;
				cboTariffST3_Type_value.Enabled = false;
				cboTariffST4_Type_value.Enabled = false;
				cboTariffST5_Type_value.Enabled = false;
				cboTariffST6_Type_value.Enabled = false;
				cboTariffST7_Type_value.Enabled = false;
				cboTariffST8_Type_value.Enabled = false;
				
				dtpTariffST1_StartTime_value.Enabled = false;
				dtpTariffST2_StartTime_value.Enabled = false;
				dtpTariffST3_StartTime_value.Enabled = false;
				dtpTariffST4_StartTime_value.Enabled = false;
				dtpTariffST5_StartTime_value.Enabled = false;
				dtpTariffST6_StartTime_value.Enabled = false;
				dtpTariffST7_StartTime_value.Enabled = false;
				dtpTariffST8_StartTime_value.Enabled = false;
				dtpTariffST1_FinishTime_value.Enabled = false;
				dtpTariffST2_FinishTime_value.Enabled = false;
				dtpTariffST3_FinishTime_value.Enabled = false;
				dtpTariffST4_FinishTime_value.Enabled = false;
				dtpTariffST5_FinishTime_value.Enabled = false;
				dtpTariffST6_FinishTime_value.Enabled = false;
				dtpTariffST7_FinishTime_value.Enabled = false;
				dtpTariffST8_FinishTime_value.Enabled = false;
				
				rdoESNormal_value.Enabled = false;
				rdoESEnergySaving_value.Enabled = false;
				chkEnergySaving_value.Enabled = false;
			}
		}
		/// <summary>
		/// Opens Connection_Setup through ShowDialog, which returns only after that dialog closes.
		/// </summary>
		private void communacationToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			Connection_Setup.ShowDialog();
		}

		
	}
}
