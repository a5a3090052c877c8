/*
 * Opens each data page of the connected main window from its button, waits for the page's thread
 * to fill a grid from the fixture's meter registers, and compares whole rows, row colours and row
 * counts with fixed values. Row and RowColor read the grid through Ui.Run, on the window's own
 * thread. Tests that load other register values, such as a model, an energy format, alarm records
 * or alarm history, put the old values back in a finally block or by hand, and most then
 * reconnect, so later tests meet the model 7 meter again. The Meter collection keeps these tests
 * from running in parallel with the other classes that drive the same window and register bank.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace DorneVo.Tests
{
    // Each page opened from its button in the connected window, its thread run against the meter
    // stand-in, and its grid read: name, description, value, unit and register.
    [Collection("Meter")]
    public class PageTests
    {
        /// <summary>
        /// The shared fixture whose Meter.Bank holds the registers the pages read; tests load into
        /// it and restore it.
        /// </summary>
        private readonly MeterFixture meter;

        public PageTests(MeterFixture fixture)
        {
            meter = fixture;
        }

        /// <summary>
        /// Copies each column's Value of one row into an array. Assert.Equal then compares element
        /// by element with object equality, so the expected array also fixes the cell types: the
        /// double 230.1 and the string "6.2" are not interchangeable.
        /// </summary>
        private static object[] Row(DataGridView grid, int row)
        {
            return Ui.Run(() =>
            {
                object[] cells = new object[grid.ColumnCount];
                // The DataGridView indexer takes the column first, then the row.
                for (int c = 0; c < cells.Length; c++) cells[c] = grid[c, row].Value;
                return cells;
            });
        }

        /// <summary>
        /// The page colours a whole row through its DefaultCellStyle, so one read gives the row's
        /// colour.
        /// </summary>
        private static Color RowColor(DataGridView grid, int row)
        {
            return Ui.Run(() => grid.Rows[row].DefaultCellStyle.BackColor);
        }

        [Fact]
        public void VoltagePageShowsVoltagesAndAbsentValuesAsGreyNaN()
        {
            // Column 3 is the value column of dataGridView1 (number, name, description, value,
            // unit, register), so Open returns once the first reading is in.
            DataGridView grid = Ui.Open("btnVoltage", "dataGridView1", 3);
            Assert.Equal(new object[] { 1, "Van", "Voltage A-N", 230.1, "V", "100H, 101H" }, Row(grid, 0));
            // The stand-in marks the worst L-L unbalance absent (FFFFFFFF).
            Assert.Equal(new object[] { 16, "Vunb_ll", "Voltage Unbalance L-L Worst", "NaN", "%", "11EH, 11FH" }, Row(grid, 15));
            // An absent reading shows as the string "NaN" on a grey row, while a normal row stays
            // white.
            Assert.Equal(Color.Gray, RowColor(grid, 15));
            Assert.Equal(Color.White, RowColor(grid, 0));
        }

        [Fact]
        public void CurrentPageShowsCurrents()
        {
            DataGridView grid = Ui.Open("btnCurrent", "dataGridView1", 3);
            Assert.Equal(new object[] { 1, "Ia", "Current A", 5.02, "A", "120H, 121H" }, Row(grid, 0));
            // The current page has exactly 9 rows.
            Assert.Equal(9, Ui.Run(() => grid.Rows.Count));
        }

        [Fact]
        public void PowerFactorPageShowsPowerFactorsAndFrequency()
        {
            DataGridView grid = Ui.Open("btnPowerFactor", "dataGridView1", 3);
            // A reading without a unit shows an empty string, not null.
            Assert.Equal(new object[] { 1, "PF", "Power Factor Total", 0.95, "", "132H, 133H" }, Row(grid, 0));
            Assert.Equal(new object[] { 9, "F", "Frequency", 50.0, "Hz", "142H, 143H" }, Row(grid, 8));
        }

        [Fact]
        public void PowerPageShowsPowers()
        {
            DataGridView grid = Ui.Open("btnPower", "dataGridView1", 3);
            Assert.Equal(new object[] { 1, "P", "Active Power Total", 3.278, "kW", "144H, 145H" }, Row(grid, 0));
            Assert.Equal(new object[] { 12, "Sc", "Apparent Power C", 1.151, "kVA", "15AH, 15BH" }, Row(grid, 11));
        }

        [Fact]
        public void EnergyPageShowsEnergies()
        {
            DataGridView grid = Ui.Open("btnEnergy", "dataGridView1", 3);
            Assert.Equal(new object[] { 1, "AEd", "Active Energy Delivered", 12345.678, "kWh", "15CH, 15DH" }, Row(grid, 0));
            // The energy page lists 34 rows.
            Assert.Equal(34, Ui.Run(() => grid.Rows.Count));
        }

        [Fact]
        public void EnergyPageDecodesUInt32EnergiesWhenTheMeterSaysSo()
        {
            // Reading Ui.Window creates and connects the window if no test has yet, so that
            // Ui.Reconnect below can find the communication menu on it.
            DorneVoForm window = Ui.Window;
            // Model 3 reads its energy format from 0x056C: 1 means unsigned thousandths, 1000 is 1.
            meter.Meter.Load("0x0006 = 3", "0x056C = 1", "0x015C = 1000u");
            try
            {
                // The model and energy format are taken when the program connects, so the loaded
                // registers only take effect after this Reconnect; the finally block reconnects
                // again after restoring them.
                Ui.Reconnect();
                DataGridView grid = Ui.Open("btnEnergy", "dataGridView1", 3);
                // As a float the same bits would be about 1.4E-42.
                Assert.True(Ui.WaitFor(() => 1.0.Equals(grid[3, 0].Value)));
            }
            finally
            {
                meter.Meter.Load("0x0006 = 7", "0x056C = 0", "0x015C = 12345.678f");
                Ui.Reconnect();
            }
            // Reconnecting with 0x056C back at 0 has set the energy format back to 0.
            Assert.Equal(0, Parameter.EnergyType);
        }

        [Fact]
        public void ThdPageShowsTotalsAndHarmonicTables()
        {
            DataGridView grid = Ui.Open("btnTHD", "dataGridView1", 3);
            Assert.Equal(new object[] { 1, "THDIa", "THD Current A", 3.0, "%", "174H, 175H" }, Row(grid, 0));
            // The harmonic rows follow the totals, each with an empty name and a single register;
            // the page has 198 rows in all.
            Assert.Equal(new object[] { 15, "", "3rd voltage harmonic of Phase A", 2.5, "%", "0700H" }, Row(grid, 14));
            Assert.Equal(198, Ui.Run(() => grid.Rows.Count));
        }

        [Fact]
        public void DemandPageShowsDemandsWithThePeakTime()
        {
            // dataGridView2 has date and time columns before the value, so its value is column 5
            // and is a string; the register column gives a six-register range.
            DataGridView grid = Ui.Open("btnDemand", "dataGridView2", 5);
            Assert.Equal(new object[] { 4, "Id_peak", "Current Demand Peak", "2024/06/15", "14:30:45", "6.2", "A", "192H ~ 197H" }, Row(grid, 3));
        }

        [Fact]
        public void MaximumAndMinimumPagesRebuildTheirRowsOnASwitch()
        {
            DataGridView grid = Ui.Open("btnMaximum", "dataGridView2", 5);
            // Maximum and Minimum pages fill the same dataGridView2, which is why grid is read
            // again after the Minimum button without taking the view Open returns.
            Assert.Equal(new object[] { 1, "Max Van", "Maximum Voltage A-N", "2024/05/01", "08:00:00", "245.1", "V", "200H ~ 205H" }, Row(grid, 0));
            Assert.Equal(39, Ui.Run(() => grid.Rows.Count));

            Ui.Open("btnMinimum", "dataGridView2", 5);
            Assert.Equal(new object[] { 1, "Min Van", "Minimum Voltage A-N", "2024/05/02", "08:00:00", "210.3", "V", "300H ~ 305H" }, Row(grid, 0));
        }

        [Fact]
        public void AlarmPageColoursRowsByStatus()
        {
            DataGridView grid = Ui.Open("btnAlarm", "dataGridView2", 5);
            Assert.Equal(new object[] { 1, "AL1", "Alarm Record 1", "2024/05/03", "09:18:05", "1", "", "400H ~ 405H" }, Row(grid, 0));
            // Status colours: row 0 is red and row 1 light green; row 4 (fifth record) is grey
            // with "NaN" in column 5.
            Assert.Equal(Color.Red, RowColor(grid, 0));
            Assert.Equal(Color.LightGreen, RowColor(grid, 1));
            // Records the meter has not written read 0xFFFF.
            Assert.Equal("NaN", Row(grid, 4)[5]);
            Assert.Equal(Color.Gray, RowColor(grid, 4));

            // A model 5 meter keeps 23 records; the 21st and 22nd come in a last, shorter read.
            meter.Meter.Load("0x0006 = 5", "0x0478 = 1, 7, 0x1805, 3, 0x0912, 5");
            try
            {
                Ui.Reconnect();
                grid = Ui.Open("btnAlarm", "dataGridView2", 5);
                Assert.Equal("7", Row(grid, 20)[5]);
            }
            finally
            {
                // Writes the six words of record 21 back to 0xFFFF, the value of an unwritten
                // record, and returns to model 7.
                meter.Meter.Load("0x0006 = 7", "0x0478 = 0xFFFF, 0xFFFF, 0xFFFF, 0xFFFF, 0xFFFF, 0xFFFF");
                Ui.Reconnect();
            }
        }

        [Fact]
        public void GroupPageSetsASlotThatTheMeterThenHolds()
        {
            DataGridView grid = Ui.Open("btnGroup", "dataGridView3", 3);
            // dataGridView3 adds a seventh column naming the reading chosen for each slot.
            Assert.Equal(new object[] { 1, "Van", "Voltage A-N", 230.1, "V", "100H, 101H", "Voltage A-N" }, Row(grid, 0));

            // Choosing "Current B" for slot 6 (row 5) and pressing Set writes 0x0122 to 0x0516,
            // the first register of Current B as its register column "122H, 123H" shows.
            Ui.Run(() => grid[6, 5].Value = "Current B");
            Ui.Run(() => ((Button)Ui.Find("btnSetGroupSetting")).PerformClick());
            Assert.Equal(0x0122, meter.Meter.Bank[0x0516]);
            // The row changes only when the page's thread reads the slot back from the meter, so
            // this polls until row 5 shows "Ib".
            Assert.True(Ui.WaitFor(() => grid.Rows.Count > 5 && "Ib".Equals(grid[1, 5].Value)));
            Assert.Equal(new object[] { 6, "Ib", "Current B", 4.96, "A", "122H, 123H", "Current B" }, Row(grid, 5));
            // Puts the slot's two registers back to 0 in the bank directly.
            meter.Meter.Bank[0x0516] = meter.Meter.Bank[0x0517] = 0;
        }

        [Fact]
        public void AlarmHistoryPageShowsTypeCountAndTime()
        {
            // 0x30 words, 0x0400 to 0x042F, cover the record words and the time registers loaded
            // below; the finally block copies them back.
            ushort[] saved = new ushort[0x0430 - 0x0400];
            System.Array.Copy(meter.Meter.Bank, 0x0400, saved, 0, saved.Length);
            // One record: 3 times "Over Voltage L-N" (type 4), last at 2024/05/15 10:30:45.
            meter.Meter.Load("0x0400 = 0x0403", "0x0428 = 0x1805, 15, 0x0A1E, 45");
            try
            {
                DataGridView grid = Ui.Open("btnAlarmHistory", "dataGridView4", 2);
                // The count shows as the double 3.0, and the register column joins the record word
                // with its four time registers.
                Assert.Equal(new object[] { 1, "Over Voltage L-N", 3.0, "2024/05/15", "10:30:45", "400H, 428H ~ 42BH" }, Row(grid, 0));
                Assert.Equal(40, Ui.Run(() => grid.Rows.Count));
            }
            finally
            {
                saved.CopyTo(meter.Meter.Bank, 0x0400);
            }
        }

        [Fact]
        public void TariffPageShowsTheTariffSchedule()
        {
            DataGridView grid = Ui.Open("btnTariff", "dataGridView1", 3);
            // Tariff times show as raw register numbers: 2048.0 is 0x0800, which under the hour <<
            // 8 | minute packing of the tariff Set is 8:00, and 0.0 is 0:00.
            Assert.Equal(new object[] { 3, "ST1_Start", "Slot 1 Start Time", 0.0, "", "56FH" }, Row(grid, 2));
            Assert.Equal(new object[] { 4, "ST1_Finish", "Slot 1 Finish Time", 2048.0, "", "570H" }, Row(grid, 3));
            Assert.Equal(25, Ui.Run(() => grid.Rows.Count));
        }
    }
}
