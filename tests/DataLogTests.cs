using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DorneVo.Tests
{
    // The Data Log page's save and the Information page's V/I/E log write real CSV files from the
    // meter stand-in's log and values.
    [Collection("Meter")]
    public class DataLogTests : IDisposable
    {
        private readonly MeterFixture meter;
        /// <summary>
        /// Holds all 65536 register words so that every change a test makes to the shared bank can
        /// be undone in Dispose.
        /// </summary>
        private readonly ushort[] saved = new ushort[65536];
        /// <summary>
        /// The Guid keeps this test's file apart from any other run's file in the temp folder.
        /// </summary>
        private readonly string file = Path.Combine(Path.GetTempPath(), "DorneVoTest-" + Guid.NewGuid().ToString("N") + ".csv");

        public DataLogTests(MeterFixture fixture)
        {
            meter = fixture;
            meter.Meter.Bank.CopyTo(saved, 0);
            // The save and the V/I/E log write to this path, which the tests then read back.
            Ui.FileName = file;
        }

        public void Dispose()
        {
            saved.CopyTo(meter.Meter.Bank, 0);
            File.Delete(file);
        }

        /// <summary>
        /// Looks a control up by its Name through Ui.Find and casts it, so a wrong type fails at
        /// the cast.
        /// </summary>
        private static T Control<T>(string name)
        {
            return (T)Ui.Find(name);
        }

        private static void OpenDataLog()
        {
            DorneVoForm window = Ui.Window;
            Ui.Run(() => Control<Button>("btnDataLog").PerformClick());
        }

        private string[] SaveLog()
        {
            OpenDataLog();
            Ui.Messages.Clear();
            // The save runs on Parameter.ThreadSaveDataLog, so the click returns before the file
            // is written.
            Ui.Run(() => Control<Button>("btnSaveDataLog").PerformClick());
            // The save's thread shows its message before it closes the file.
            Assert.True(Ui.WaitFor(() => Ui.Messages.Contains("Saving data is finish") && Control<GroupBox>("groupBox1").Enabled && !Parameter.ThreadSaveDataLog.IsAlive));
            // Reading is safe only after the wait above: the thread must have ended, so the file
            // is closed and complete.
            return File.ReadAllLines(file);
        }

        [Fact]
        public void SavingTheLogWritesEveryRecordAndFinishes()
        {
            string[] lines = SaveLog();
            // The header names one column for each configured channel after Date and Time.
            // TrimStart makes the comparison hold whether or not a leading U+FEFF survives the
            // read.
            Assert.Equal("Date,Time,Phase Voltage (V),Current (A),Active Power (kW),Active Energy Delivered (kWh)", lines[0].TrimStart('\uFEFF'));
            Assert.Equal("2024/05/15,10:00:00,230.000,5.000,3.200,12340.000", lines[1]);
            Assert.Equal("2024/05/15,11:30:00,230.600,5.300,3.260,12344.800", lines[7]);
            // Eight lines are the header plus the fixture's seven log records, from 10:00:00
            // through 11:30:00.
            Assert.Equal(8, lines.Length);
            // Once a save is finished, the Save button is shown again and the Stop button is
            // hidden.
            Assert.True(Ui.Run(() => Control<Button>("btnSaveDataLog").Visible && !Control<Button>("btnStopSave").Visible));
        }

        [Fact]
        public void RecordsDecodeDateTimeAndUInt32EnergyChannels()
        {
            DorneVoForm window = Ui.Window;
            // Model 1 with firmware 10016 keeps energies as unsigned thousandths; its channel list
            // has no Japanese names, so the channels are named from the English list.
            meter.Meter.Load("0x0006 = 1", "0x0009 = 10016", "0x055B = 1, 10, 0, 0");
            meter.Meter.LogRecords.Insert(0, new System.Collections.Generic.KeyValuePair<DateTime, ushort[]>(new DateTime(2024, 1, 2, 3, 4, 5), new ushort[] { 0x0000, 0x4366, 0xE240, 0x0001 }));
            try
            {
                // Reconnecting after Load lets the program take up the changed model, firmware and
                // channel registers before the save.
                Ui.Reconnect();
                string[] lines = SaveLog();
                Assert.Equal("2024/01/02,03:04:05,230.000,123456.000", lines[1]);
                // Nine lines are the header, the inserted record and the seven records from the
                // fixture.
                Assert.Equal(9, lines.Length);
            }
            finally
            {
                meter.Meter.LogRecords.RemoveAt(0);
                // Restoring the bank and reconnecting in this order puts the fixture's model back
                // for the tests that follow.
                saved.CopyTo(meter.Meter.Bank, 0);
                Ui.Reconnect();
            }
        }

        [Fact]
        public void AModel1MeterSavesTheChosenDaysOrNothingWithoutAnInterval()
        {
            DorneVoForm window = Ui.Window;
            // Firmware 10014 keeps one record an address, 24 a day at interval code 5.
            meter.Meter.Load("0x0006 = 1", "0x0009 = 10014", "0x0501 = 5");
            // Twenty hourly records from 2024-05-16 00:00 are added after the fixture's seven,
            // which gives 27 records in all.
            for (int i = 0; i < 20; i++)
                meter.Meter.LogRecords.Add(new System.Collections.Generic.KeyValuePair<DateTime, ushort[]>(new DateTime(2024, 5, 16).AddHours(i), new ushort[0]));
            try
            {
                Ui.Reconnect();
                OpenDataLog();
                Ui.Run(() =>
                {
                    Control<DateTimePicker>("dtpReadSavingDataStartDate_value").Value = new DateTime(2024, 5, 1);
                    Control<NumericUpDown>("dudReadSavingDataDay_value").Value = 1;
                    Control<Button>("btnSaveDataLog").PerformClick();
                });
                Assert.True(Ui.WaitFor(() => Control<GroupBox>("groupBox1").Enabled && !Parameter.ThreadSaveDataLog.IsAlive));
                Assert.Equal("Save Data Log Success!", Parameter.LastStatus);
                // One chosen day gives 24 records at this interval, so the file has 24 lines plus
                // the header.
                Assert.Equal(25, File.ReadAllLines(file).Length);

                // Interval code 0 makes the same save end with no file, and the status reports
                // that the log is not enabled.
                meter.Meter.Load("0x0501 = 0");
                File.Delete(file);
                Ui.Run(() => Control<Button>("btnSaveDataLog").PerformClick());
                Assert.True(Ui.WaitFor(() => Control<GroupBox>("groupBox1").Enabled && !Parameter.ThreadSaveDataLog.IsAlive));
                Assert.Equal("Data Log didn't enable!", Parameter.LastStatus);
            }
            finally
            {
                // The added records sit after the fixture's seven, so removing 20 from index 7
                // leaves the original log.
                meter.Meter.LogRecords.RemoveRange(7, 20);
                saved.CopyTo(meter.Meter.Bank, 0);
                Ui.Reconnect();
            }
        }

        [Fact]
        public void StopEndsASaveAndGivesTheControlsBack()
        {
            // A log that does not end before the stop: every address answers with records.
            for (int i = 0; i < 30000; i++)
                meter.Meter.LogRecords.Add(new System.Collections.Generic.KeyValuePair<DateTime, ushort[]>(new DateTime(2024, 6, 1).AddMinutes(i), new ushort[8]));
            try
            {
                OpenDataLog();
                Ui.Run(() => Control<Button>("btnSaveDataLog").PerformClick());
                // The Stop button appears once the save is under way, so the click below reaches a
                // running save.
                Assert.True(Ui.WaitFor(() => Control<Button>("btnStopSave").Visible));
                // The stop comes while the save waits for a record, which the meter gives only after.
                lock (meter.Meter.Bank)
                    Ui.Run(() => Control<Button>("btnStopSave").PerformClick());
                Assert.Contains("Data saving stopped!", Ui.Messages);
                Assert.True(Ui.WaitFor(() => Control<GroupBox>("groupBox1").Enabled && Control<Button>("btnSaveDataLog").Visible));
                // A file shorter than the 30000 records shows that the save ended early rather
                // than running to the end of the log.
                Assert.True(File.ReadAllLines(file).Length < 30000);
            }
            finally
            {
                // This removes the 30000 added records after the fixture's seven, even when an
                // assertion fails.
                meter.Meter.LogRecords.RemoveRange(7, 30000);
            }
        }

        [Fact]
        public void VieLogWritesAHeaderAndALineASecond()
        {
            DorneVoForm window = Ui.Window;
            Ui.Run(() => Control<Button>("btnInfomation").PerformClick());
            Ui.Run(() => Control<Button>("btnStartVIELog").PerformClick());
            // The wait is for the header and at least two data lines, so at least one line has
            // been written after the first.
            Assert.True(Ui.WaitFor(() => File.Exists(file) && File.ReadAllLines(file).Length >= 3));
            Ui.Run(() => Control<Button>("btnStopVIE").PerformClick());
            string[] lines = File.ReadAllLines(file);
            Assert.Equal("Date,Time,Va,Vb,Vc,VavgPhase,Vab,Vbc,Vca,VavgLine,Ia,Ib,Ic,Iavg,E+,E-,Q+,Q-", lines[0]);
            // Only the end of the line is checked, because the date and time at the start come
            // from the clock when the line was written.
            Assert.EndsWith(",230.1,229.8,230.4,230.1,398.5,398,398.9,398.5,5.02,4.96,5.08,5.02,12345.68,12.5,2345.6,3.4", lines[1]);
        }

        [Fact]
        public void IntervalSetWritesMinutesAndSecondsAndChannelSetWritesTheCodes()
        {
            OpenDataLog();
            Ui.Run(() =>
            {
                // Index 16 on the fifth channel box becomes the code 16 in the fifth channel word
                // at 0x055B + 4.
                Control<ComboBox>("cboDSS05_value").SelectedIndex = 16;
                Control<Button>("btnSetDataLogSetting").PerformClick();
                // Only the minutes and seconds of this value matter. They are 15 and 30, which
                // become 0x0F in the high byte and 0x1E in the low byte, as the check of 0x0501
                // below shows.
                Control<DateTimePicker>("dtpDataLogInterval_value").Value = new DateTime(2000, 1, 1, 0, 15, 30);
                Control<Button>("btnDataLogIntervalSet").PerformClick();
            });
            Assert.Equal(new ushort[] { 1, 3, 7, 10, 16 }, meter.Meter.Bank.Skip(0x055B).Take(5).ToArray());
            Assert.Equal(0x0F1E, meter.Meter.Bank[0x0501]);

            // A set that the meter leaves unanswered is reported, in red.
            lock (meter.Meter.Bank)
                Ui.Run(() => Control<Button>("btnDataLogIntervalSet").PerformClick());
            Assert.Equal("The storage interval setting is failed", Ui.Messages.Last());
            Assert.Equal(System.Drawing.Color.Red, Ui.Run(() => Control<GroupBox>("grpDataLogInterval").BackColor));
        }

        [Fact]
        public void ChannelNamesInChineseFollowTheEnglishOrder()
        {
            DorneVoForm window = Ui.Window;
            try
            {
                // Language 5 is the one that zh-TW gives at start-up, as MainWindowTests shows.
                // Language 4 is the one that en-US gives.
                Parameter.iLanguage = 5;
                Ui.Run(() => Control<Button>("btnDataLog").PerformClick());
                // Items 1 and 2 must be the Chinese names for phase voltage and line voltage, in
                // the same order as the English list.
                Assert.Equal(new object[] { "相電壓", "線電壓" }, Ui.Run(() => new[] { Control<ComboBox>("cboDSS01_value").Items[1], Control<ComboBox>("cboDSS01_value").Items[2] }));
            }
            finally
            {
                // Reopening the page in English after resetting the language refills the channel
                // lists for the tests that follow.
                Parameter.iLanguage = 4;
                OpenDataLog();
            }
        }
    }
}
