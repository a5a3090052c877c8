/*
 * Drives each Set button of the System Setting, Advanced Setting and Data Log pages and checks the
 * written words in the fixture's register Bank, often reopening the page to see them read back.
 * The constructor copies the whole 65536-word bank and Dispose writes it back; Model loads another
 * model number and reconnects so the window shows that model's groups, and Dispose reconnects
 * whenever the program still holds a model other than 7. Open reads Ui.Window first, which creates
 * or reconnects the window, before its button is looked up. Bank slices a run of registers for
 * array compares, and LastMessage gives the text of the last message box that Ui answered.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace DorneVo.Tests
{
    // Each Set job of the System Setting and Advanced Setting pages through the connected window:
    // the controls are set, Set is clicked, the stand-in holds the registers and the reopened page
    // shows them back. Every test leaves the stand-in's registers as it found them.
    [Collection("Meter")]
    public class SettingsTests : IDisposable
    {
        private readonly MeterFixture meter;
        private readonly ushort[] saved = new ushort[65536];

        public SettingsTests(MeterFixture fixture)
        {
            meter = fixture;
            meter.Meter.Bank.CopyTo(saved, 0);
        }

        public void Dispose()
        {
            saved.CopyTo(meter.Meter.Bank, 0);
            // Restoring the bank does not change the model the program read at connect, so a test
            // that switched models needs this reconnect to get back to model 7.
            if (Parameter.MeterModel != 7) Ui.Reconnect();
        }

        private ushort[] Bank(int address, int count)
        {
            ushort[] words = new ushort[count];
            // Copies count registers from address on, so a whole group of words compares in one
            // Assert.Equal.
            Array.Copy(meter.Meter.Bank, address, words, 0, count);
            return words;
        }

        // The meter as another model, for the groups only some models have.
        private void Model(params string[] registers)
        {
            // The loaded registers only matter once the program reconnects; Ui.Window makes sure
            // the window exists before Reconnect looks up its menu item.
            meter.Meter.Load(registers);
            DorneVoForm window = Ui.Window;
            Ui.Reconnect();
        }

        private static T Control<T>(string name)
        {
            // Find reads the window's private field by name; the cast fails if the control is of
            // another type.
            return (T)Ui.Find(name);
        }

        private static void Open(string page)
        {
            DorneVoForm window = Ui.Window;
            Ui.Run(() => Control<Button>(page).PerformClick());
        }

        private static void Click(string button)
        {
            Ui.Run(() => Control<Button>(button).PerformClick());
        }

        private static string LastMessage()
        {
            // Null when no message box has been shown.
            return Ui.Messages.Count == 0 ? null : Ui.Messages[Ui.Messages.Count - 1];
        }

        [Fact]
        public void CommunicationSetOverTcpWritesAndKeepsTheConnection()
        {
            Open("btnSystemSetting");
            Ui.Run(() =>
            {
                Control<ComboBox>("cboBaudRate_value").SelectedIndex = 4;
                Control<ComboBox>("cboParity_value").SelectedIndex = 1;
                Control<NumericUpDown>("nudStation_value").Value = 1;
            });
            Click("btnCommuncationSet");
            // Baud index 4 lands at register 22 and mode 0, RTU, at register 23, the register that
            // a switch to ASCII sets to 1.
            Assert.Equal(new ushort[] { 4, 0, 1, 1, 0, 1 }, Bank(22, 6));
            Assert.Equal("Set Communcation Success!", Parameter.LastStatus);
            // Over TCP the connection stays up after the communication Set.
            Assert.True(Parameter.Meter_Connection);
            Open("btnSystemSetting");
            Assert.Equal("19200", Ui.Run(() => Control<ComboBox>("cboBaudRate_value").Text));
        }

        [Fact]
        public void DateTimeSetWritesTheManualTimeAsDateAndTimeWords()
        {
            Open("btnSystemSetting");
            Ui.Run(() =>
            {
                Control<RadioButton>("rdoDateTimeManual_value").Checked = true;
                Control<DateTimePicker>("dtpTPDateTime_value").Value = new DateTime(2025, 3, 4, 5, 6, 7);
            });
            Click("btnDateTimeSet");
            // (year - 2000) << 8 | month, day << 8 | weekday (Sunday 1: a Tuesday is 3), hour << 8 | minute, second.
            Assert.Equal(new ushort[] { 0x1903, 0x0403, 0x0506, 7 }, Bank(1, 4));
            Open("btnSystemSetting");
            // The meter time label is filled by the page's thread, so this polls for it.
            Assert.True(Ui.WaitFor(() => Control<Label>("lblMeterTime_value").Text == "2025/03/04 05:06:07"));
        }

        [Fact]
        public void TransformerSetWritesTheRatios()
        {
            Open("btnSystemSetting");
            Ui.Run(() =>
            {
                Control<NumericUpDown>("nudCT1_value").Value = 200;
                Control<ComboBox>("cboCT2_value").SelectedIndex = 1;
                Control<NumericUpDown>("nudPT1_value").Value = 380;
                Control<NumericUpDown>("nudPT2_value").Value = 100;
            });
            Click("btnTransformerSet");
            // Registers 14 to 17 take CT1 200, the CT2 index 1, PT1 380 and PT2 100.
            Assert.Equal(new ushort[] { 200, 1, 380, 100 }, Bank(14, 4));
            Open("btnSystemSetting");
            Assert.Equal(380, Ui.Run(() => Control<NumericUpDown>("nudPT1_value").Value));
        }

        [Fact]
        public void SystemSetWritesWiringWithItsTransformerChoice()
        {
            Open("btnSystemSetting");
            Ui.Run(() =>
            {
                Control<ComboBox>("cboRotation_value").SelectedIndex = 1;
                Control<ComboBox>("cboPowerSystem_value").SelectedIndex = 1;
                Control<ComboBox>("cboTransformerNumber3P3W_value").SelectedIndex = 1;
                Control<ComboBox>("cboLanguage_value").SelectedIndex = 1;
                Control<TextBox>("txtTimeout_value").Text = "30";
                Control<ComboBox>("cboBacklight_value").SelectedIndex = 2;
            });
            Click("btnSystemSet");
            // Rotation and power system go to registers 12 and 13; registers 18 to 21 end with the
            // timeout 30 and the backlight index 2.
            Assert.Equal(new ushort[] { 1, 1 }, Bank(12, 2));
            Assert.Equal(new ushort[] { 1, 1, 30, 2 }, Bank(18, 4));
            Open("btnSystemSetting");
            Assert.Equal("3P3W", Ui.Run(() => Control<ComboBox>("cboPowerSystem_value").Text));
            // The reopened page keeps the 3P3W transformer choice at index 1.
            Assert.Equal(1, Ui.Run(() => Control<ComboBox>("cboTransformerNumber3P3W_value").SelectedIndex));
        }

        [Fact]
        public void DemandSetWritesMethodAndInterval()
        {
            Open("btnSystemSetting");
            Ui.Run(() =>
            {
                Control<ComboBox>("cboDemandMethod_value").SelectedIndex = 1;
                Control<TextBox>("txtDemandInterval_value").Text = "30";
            });
            Click("btnDemandSet");
            // Method index 1 goes to register 29 and the interval 30 to register 30.
            Assert.Equal(new ushort[] { 1, 30 }, Bank(29, 2));
        }

        [Fact]
        public void ResetWritesTheChosenItemAfterItsQuestionAndNothingWithoutOne()
        {
            Open("btnSystemSetting");
            // With no item chosen, Set writes nothing and register 28 stays 0.
            Ui.Run(() => Control<ComboBox>("cboReset3_value").SelectedIndex = -1);
            Click("btnResetSet");
            Assert.Equal(0, meter.Meter.Bank[28]);

            Ui.Run(() => Control<ComboBox>("cboReset3_value").SelectedIndex = 1);
            Click("btnResetSet");
            // The question is the message before last, since another box follows it; Ui answers
            // Yes because SayNo is false, and the reset is written.
            Assert.Equal("Are you sure to reset the Energy", Ui.Messages[Ui.Messages.Count - 2]);
            Assert.Equal(1, meter.Meter.Bank[28]);
        }

        [Fact]
        public void AlarmSetWritesFloatsLowWordFirstAndTheTypeLoadsThemBack()
        {
            Open("btnSystemSetting");
            Ui.Run(() =>
            {
                Control<ComboBox>("cboAlarmType1_value").SelectedIndex = 4;
                Control<CheckBox>("chkAlarmEnable_value").Checked = true;
                Control<NumericUpDown>("nudPickup_value").Value = 250.5m;
                Control<NumericUpDown>("nudUpperTimeDelay_value").Value = 5;
                Control<NumericUpDown>("nudDropout_value").Value = 240.25m;
                Control<NumericUpDown>("nudLowerTimeDelay_value").Value = 3;
            });
            Click("btnAlarmSet");
            // Type 4 starts at 0x1F + 3 * 7; 250.5 is 0x437A8000 and 240.25 is 0x43704000.
            Assert.Equal(new ushort[] { 1, 0x8000, 0x437A, 5, 0x4000, 0x4370, 3 }, Bank(0x34, 7));
            Ui.Run(() =>
            {
                // Changing the type away and back makes the page load that type's registers again,
                // so the values below come back from the bank.
                Control<ComboBox>("cboAlarmType1_value").SelectedIndex = 1;
                Control<ComboBox>("cboAlarmType1_value").SelectedIndex = 4;
            });
            Assert.Equal(250.5m, Ui.Run(() => Control<NumericUpDown>("nudPickup_value").Value));
            Assert.True(Ui.Run(() => Control<CheckBox>("chkAlarmEnable_value").Checked));
        }

        [Fact]
        public void BacnetSetWritesTheIdHighWordFirst()
        {
            Open("btnSystemSetting");
            Ui.Run(() => Control<TextBox>("txtBACnetDeviceID_value").Text = "70000");
            Click("btnBACnet");
            // 70000 = 1 * 65536 + 4464, so 0xDE holds the high word 1 and 0xDF holds 4464.
            Assert.Equal(new ushort[] { 1, 4464 }, Bank(0xDE, 2));
            Open("btnSystemSetting");
            Assert.Equal("70000", Ui.Run(() => Control<TextBox>("txtBACnetDeviceID_value").Text));
        }

        [Fact]
        public void DiDoSetWritesAndDoTogglesOnlyWhenTheRelayIsCom()
        {
            // Model 10 gives the page its DI and DO group.
            Model("0x0006 = 10");
            Open("btnSystemSetting");
            Ui.Run(() =>
            {
                Control<CheckBox>("chkDI2_value").Checked = true;
                Control<ComboBox>("cboRelayOutput1_value").SelectedIndex = 15;
                Control<ComboBox>("cboRelayOutput2_value").SelectedIndex = 3;
            });
            Click("btnDIDOSet");
            // DI2 sets 0x0589; the relay choices 15 and 3 land at 0x058C and 0x058D.
            Assert.Equal(new ushort[] { 0, 1, 0, 0, 15, 3 }, Bank(0x0588, 6));

            Click("btnDO1Setting");
            // Relay output 1 is index 15, Com, so its DO button writes 1 to 0x0594; relay 2 at
            // index 3 is refused with a message and 0x0595 stays 0.
            Assert.Equal(1, meter.Meter.Bank[0x0594]);
            Click("btnDO2Setting");
            Assert.Equal("Please select 'Com' in the 'Relay Output2' list first!", LastMessage());
            Assert.Equal(0, meter.Meter.Bank[0x0595]);
        }

        [Fact]
        public void RouterSetPacksSsidAndPasswordTwoCharactersARegister()
        {
            // Model 5 with the router registers loaded before the reconnect.
            Model("0x0006 = 5", "0x0009 = 10008", "0xF200 = 100, 60");
            Open("btnSystemSetting");
            Ui.Run(() =>
            {
                Control<TextBox>("txtSSID_value").Text = "AB_C";
                Control<CheckBox>("chkPasswordEnable_value").Checked = true;
                Control<TextBox>("txtPassword_value").Text = "12345678";
                Control<TextBox>("txtIP1_value").Text = "10";
                Control<TextBox>("txtIP2_value").Text = "0";
                Control<TextBox>("txtIP4_value").Text = "7";
                Control<NumericUpDown>("nudKeepAliveTime_value").Value = 90;
            });
            Click("btnConnectionSet");
            Assert.Equal(90, meter.Meter.Bank[0xF201]);
            Assert.Equal(new ushort[] { 10, 0 }, Bank(0xF204, 2));
            Assert.Equal(7, meter.Meter.Bank[0xF207]);
            // Two characters share a register, first in the high byte: "AB" is 0x41 << 8 | 0x42 =
            // 0x4142 and "_C" is 0x5F43, and a zero word follows the text.
            Assert.Equal(new ushort[] { 0x4142, 0x5F43, 0 }, Bank(0xF208, 3));
            // The eight-character password fills four registers from 0xF219, followed by a zero
            // word.
            Assert.Equal(new ushort[] { 0x3132, 0x3334, 0x3536, 0x3738, 0 }, Bank(0xF219, 5));
        }

        [Fact]
        public void RouterSetRefusesAShortSsidAShortPasswordAndABadAddress()
        {
            Model("0x0006 = 5", "0x0009 = 10008", "0xF200 = 100, 60");
            Open("btnSystemSetting");
            // 33 registers from 0xF201 cover keep-alive, address, SSID and password, so any write
            // by a refused Set would show.
            ushort[] before = Bank(0xF201, 33);
            string[][] mistakes =
            {
                new[] { "txtSSID_value", "A", "SSID is not standard lenth." },
                new[] { "txtPassword_value", "1234", "The password is not standard lenth of router." },
                new[] { "txtIP1_value", "256", "The IP is not IN the standard range.(0~255)" },
            };
            foreach (string[] mistake in mistakes)
            {
                // Each pass restores all fields to valid values and then breaks only one, so each
                // refusal comes from that field alone.
                Ui.Run(() =>
                {
                    Control<TextBox>("txtSSID_value").Text = "AB_C";
                    Control<CheckBox>("chkPasswordEnable_value").Checked = true;
                    Control<TextBox>("txtPassword_value").Text = "12345678";
                    Control<TextBox>("txtIP1_value").Text = "10";
                    Control<TextBox>(mistake[0]).Text = mistake[1];
                });
                Click("btnConnectionSet");
                Assert.Contains(mistake[2], LastMessage());
                Assert.Equal(before, Bank(0xF201, 33));
            }
        }

        [Fact]
        public void AutoPhaseSequenceSetWritesTheFlag()
        {
            // Model 12 gives the page its automatic phase sequence flag at register 0xE2.
            Model("0x0006 = 12");
            Open("btnSystemSetting");
            Ui.Run(() => Control<CheckBox>("checkBoxAutoPhaseSequence").Checked = true);
            Click("buttonAutoPhaseSequece");
            Assert.Equal(1, meter.Meter.Bank[0xE2]);
        }

        [Fact]
        public void FloorAreaAndAutoResetSetWriteTheirRegisters()
        {
            Open("btnAdvanceSetting");
            Ui.Run(() =>
            {
                Control<NumericUpDown>("dudFloorArea_value").Value = 250;
                Control<ComboBox>("cboAutoResetInterval_value").SelectedIndex = 2;
            });
            Click("btnAreaSet");
            Click("btnIntervalReset");
            // Floor area goes to 0x0500 and the auto reset interval index to 0x055A.
            Assert.Equal(250, meter.Meter.Bank[0x0500]);
            Assert.Equal(2, meter.Meter.Bank[0x055A]);
            Open("btnAdvanceSetting");
            Assert.Equal(250, Ui.Run(() => Control<NumericUpDown>("dudFloorArea_value").Value));
        }

        [Fact]
        public void AutoReadingSchedulesWriteTheirOwnEnableAndDay()
        {
            Open("btnAdvanceSetting");
            Ui.Run(() =>
            {
                Control<CheckBox>("chkAutoRecording1_value").Checked = false;
                Control<ComboBox>("dtpRecordingDay1_value").Text = "15";
                Control<CheckBox>("chkAutoRecording2_name").Checked = true;
                Control<ComboBox>("dtpRecordingDay2_value").Text = "20";
            });
            Click("btnAutoRecording1");
            Click("btnAutoRecording2");
            // Enable at 0x0502 and 0x0507, the day two registers on.
            Assert.Equal(new ushort[] { 0, 15, 1, 20 }, new[] { meter.Meter.Bank[0x0502], meter.Meter.Bank[0x0504], meter.Meter.Bank[0x0507], meter.Meter.Bank[0x0509] });
            Open("btnAdvanceSetting");
            Assert.True(Ui.Run(() => Control<CheckBox>("chkAutoRecording2_name").Checked));
        }

        [Fact]
        public void EnergyFormatSetWritesUnsignedForModel3()
        {
            // Only model 3 uses the energy format; the unsigned choice writes 1 to 0x056C, the
            // register the energy page test loads for the same decoding.
            Model("0x0006 = 3");
            Open("btnAdvanceSetting");
            Ui.Run(() => Control<RadioButton>("rdoUint_value").Checked = true);
            Click("btnEnergyType");
            Assert.Equal(1, meter.Meter.Bank[0x056C]);
        }

        [Fact]
        public void TariffSetWritesTypeStartAndFinishOfEachSlot()
        {
            Open("btnAdvanceSetting");
            Ui.Run(() =>
            {
                Control<CheckBox>("chkEDEHEnergyRecord_value").Checked = true;
                Control<ComboBox>("cboTariffST1_Type_value").SelectedIndex = 2;
                Control<DateTimePicker>("dtpTariffST1_StartTime_value").Value = new DateTime(2000, 1, 1, 6, 30, 0);
                Control<DateTimePicker>("dtpTariffST1_FinishTime_value").Value = new DateTime(2000, 1, 1, 9, 15, 0);
                for (int i = 5; i <= 8; i++) Control<ComboBox>("cboTariffST" + i + "_Type_value").SelectedIndex = 0;
            });
            Click("btnTariffSet");
            // 0x056D takes the record enable 1, then slot 1's type 2, start 6 << 8 | 30 = 0x061E
            // and finish 9 << 8 | 15 = 0x090F.
            Assert.Equal(new ushort[] { 1, 2, 0x061E, 0x090F }, Bank(0x056D, 4));
            Open("btnAdvanceSetting");
            // Only the time of day is compared, since only hour and minute are stored.
            Assert.Equal(new DateTime(2000, 1, 1, 9, 15, 0).TimeOfDay, Ui.Run(() => Control<DateTimePicker>("dtpTariffST1_FinishTime_value").Value.TimeOfDay));
        }

        [Fact]
        public void EnergySavingSetWritesModeAndEnable()
        {
            Open("btnAdvanceSetting");
            Ui.Run(() =>
            {
                Control<RadioButton>("rdoESEnergySaving_value").Checked = true;
                Control<CheckBox>("chkEnergySaving_value").Checked = true;
            });
            Click("btnEnergySavingSet");
            // Mode goes to 0x0586 and enable to 0x0587.
            Assert.Equal(new ushort[] { 1, 1 }, Bank(0x0586, 2));
        }

        [Fact]
        public void EnergyGroupsThatAMode1MeterHidesShowForTheNext()
        {
            // Its auto readings take start and end dates.
            Model("0x0006 = 1", "0x0009 = 10014", "0x0503 = 0x1805, 1, 0x1805, 31", "0x0508 = 0x1805, 1, 0x1805, 31");
            Open("btnAdvanceSetting");
            Assert.False(Ui.Run(() => Control<GroupBox>("grpEnergySaving").Visible));
            // The bank is restored and the program reconnected within the test, so Dispose then
            // finds model 7 and skips its own reconnect.
            saved.CopyTo(meter.Meter.Bank, 0);
            Ui.Reconnect();
            Open("btnAdvanceSetting");
            Assert.True(Ui.Run(() => Control<GroupBox>("grpEnergySaving").Visible && Control<GroupBox>("grpEnergyType").Visible));
        }

        [Fact]
        public void DataLogChannelsAreRefusedWhileTheIntervalIsNotZero()
        {
            // A nonzero datalog interval.
            meter.Meter.Load("0x0501 = 0x0100");
            Open("btnDataLog");
            Ui.Run(() => Control<ComboBox>("cboDSS05_value").SelectedIndex = 2);
            Click("btnSetDataLogSetting");
            Assert.Equal("Please set datalog's interval to 0:00 first!", LastMessage());
            // Refused with a message, the Set leaves channel 5's register at 0x055F unwritten.
            Assert.Equal(0, meter.Meter.Bank[0x055F]);
        }
    }
}
