/*
 * Runs the Excel export and import jobs through the window's menu items and buttons, and opens the
 * resulting workbooks with NPOI to check cells or to edit them before an import. The exports go to
 * folders under the working directory. Export finds the new file by comparing the folder's listing
 * from before and after the menu runs. The Information sheet lists each control by name in column
 * C and its value in D; the System Setting sheet adds its Visible and Enabled state in E and F.
 * The constructor and Dispose snapshot and restore the register bank, and each test puts back any
 * grid, mode or connection state it changes in a finally block.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NPOI.SS.UserModel;
using Xunit;

namespace DorneVo.Tests
{
    // The Excel jobs through the program's own menus and buttons, with the Excel stand-in writing
    // and reading real workbooks under the working folder.
    [Collection("Meter")]
    public class ExcelTests : IDisposable
    {
        private readonly MeterFixture meter;
        private readonly ushort[] saved = new ushort[65536];

        public ExcelTests(MeterFixture fixture)
        {
            meter = fixture;
            meter.Meter.Bank.CopyTo(saved, 0);
        }

        public void Dispose()
        {
            saved.CopyTo(meter.Meter.Bank, 0);
        }

        /// <summary>
        /// Single throws unless the menu action created exactly one new file, so a failed export or
        /// extra stray files fail the test here.
        /// </summary>
        private static string Export(string menu, string folder)
        {
            DorneVoForm window = Ui.Window;
            string[] before = Directory.Exists(folder) ? Directory.GetFiles(folder) : new string[0];
            Ui.Menu(menu);
            return Directory.GetFiles(folder).Except(before).Single();
        }

        private static ISheet Sheet(string file, string name)
        {
            // The workbook is loaded fully into memory, so the returned sheet can still be used
            // after the stream closes, and the file can be overwritten later.
            using (FileStream stream = File.OpenRead(file))
                return WorkbookFactory.Create(stream).GetSheet(name);
        }

        [Fact]
        public void NormalExportWritesEveryPageAndTheImportShowsItOffline()
        {
            string file = Export("ExportExcelNormalToolStripMenuItem", "ExportFile(Data)");
            Assert.EndsWith("(Data).xlsx", file);
            ISheet voltage = Sheet(file, "Voltage");
            Assert.Equal("Van", voltage.GetRow(1).GetCell(1).StringCellValue);
            // Values are written as text with three decimals, not as numeric cells.
            Assert.Equal("230.100", voltage.GetRow(1).GetCell(3).StringCellValue);
            // Row 16 holds a value the meter reports as not a number, and it is exported as the
            // text NaN.
            Assert.Equal("NaN", voltage.GetRow(16).GetCell(3).StringCellValue);
            // Values under 0.5 keep their digits.
            Assert.Equal("0.300", voltage.GetRow(13).GetCell(3).StringCellValue);
            // The Information page's V A-N changed in the workbook, as a user would before the import.
            ISheet information = Sheet(file, "Information");
            // The row is found by the control name in column C, and column D gets the new value.
            // The search starts at 1 to skip the header row.
            Enumerable.Range(1, information.LastRowNum).Select(r => information.GetRow(r)).First(r => r.GetCell(2).StringCellValue == "txtVan_value").GetCell(3).SetCellValue("333.300");
            // The workbook is written back over the same path. This works because Sheet has
            // already closed its read stream.
            using (FileStream stream = File.Create(file))
                information.Workbook.Write(stream);
            // Settings rows carry the control's value, Visible and Enabled as text.
            IRow baud = Enumerable.Range(1, 200).Select(r => Sheet(file, "System Setting").GetRow(r)).First(r => r.GetCell(2).StringCellValue == "cboBaudRate_value");
            Assert.Equal(new[] { "9600", "True", "True" }, new[] { baud.GetCell(3).StringCellValue, baud.GetCell(4).StringCellValue, baud.GetCell(5).StringCellValue });

            // Disconnected, the window shows the file offline; the import replaces the Voltage
            // grid's columns, which are given back with the live mode afterwards.
            DataGridView grid = (DataGridView)Ui.Find("dataGridView1");
            // The grid's columns are copied before the import, so the finally block can restore
            // the live layout.
            DataGridViewColumn[] columns = Ui.Run(() => grid.Columns.Cast<DataGridViewColumn>().ToArray());
            try
            {
                // The normal import is refused while a meter is connected, so the test disconnects
                // first.
                Ui.Disconnect();
                Ui.FileName = Path.GetFullPath(file);
                Ui.Menu("ImportExcelNormalToolStripMenuItem");
                Assert.Equal("Successful import excel file", Ui.Messages.Last());
                Ui.Run(() => ((Button)Ui.Find("btnVoltage")).PerformClick());
                Assert.Equal("230.100", Ui.Run(() => grid[3, 0].Value));
                // After the import, column 2 shows the long name Voltage A-N, while the export
                // wrote Van.
                Assert.Equal("Voltage A-N", Ui.Run(() => grid[2, 0].Value));
                Ui.Run(() => ((Button)Ui.Find("btnInfomation")).PerformClick());
                // The edited 333.300 appears on the Information page, which shows that the import
                // read the changed workbook.
                Assert.Equal("333.300", Ui.Run(() => ((TextBox)Ui.Find("txtVan_value")).Text));
            }
            finally
            {
                Parameter.ImportMode = 0;
                Ui.Run(() =>
                {
                    grid.DataSource = null;
                    grid.Columns.Clear();
                    grid.Columns.AddRange(columns);
                    // The live value comes back with the connection.
                    ((TextBox)Ui.Find("txtVan_value")).Text = "";
                });
                Ui.Reconnect();
            }
        }

        [Fact]
        public void SettingExportThenImportPushesTheSettingsToTheMeter()
        {
            string file = Export("ExportExcelSettingToolStripMenuItem", "ExportFile(Setting)");
            // After the export, both registers are changed away from the exported 100, so the
            // import has to write 100 back.
            meter.Meter.Load("0x000E = 999", "0x0500 = 7");
            Ui.FileName = Path.GetFullPath(file);
            Ui.Menu("ImportExcelSettingToolStripMenuItem");
            Assert.Equal("Successful import excel file data", Ui.Messages.Last());
            // Both registers return to 100, the value they held at export time, which replaces the
            // 999 and the 7.
            Assert.Equal(100, meter.Meter.Bank[0x000E]);
            Assert.Equal(100, meter.Meter.Bank[0x0500]);
        }

        [Fact]
        public void ASettingExportThatCannotBeSavedSaysSo()
        {
            DorneVoForm window = Ui.Window;
            // A file stands where the export's folder goes.
            string folder = "ExportFile(Setting)";
            // Any real export folder is moved aside, so the test can put a plain file in its place
            // and still restore the folder afterwards.
            if (Directory.Exists(folder))
                Directory.Move(folder, folder + ".kept");
            try
            {
                // An empty file with the folder's name makes the export unable to use that folder.
                File.WriteAllText(folder, "");
                Ui.Menu("ExportExcelSettingToolStripMenuItem");
                Assert.StartsWith("Export excel file fail.", Ui.Messages.Last());
            }
            finally
            {
                File.Delete(folder);
                if (Directory.Exists(folder + ".kept"))
                    Directory.Move(folder + ".kept", folder);
            }
        }

        [Fact]
        public void GroupExportThenImportWritesTheGroupSlots()
        {
            // A temp path is used for this export, so it does not collide with the working-folder
            // exports.
            DataGridView grid = Ui.Open("btnGroup", "dataGridView3", 3);
            string file = Path.Combine(Path.GetTempPath(), "DorneVoGroup-" + Guid.NewGuid().ToString("N") + ".xlsx");
            Ui.FileName = file;
            try
            {
                Ui.Run(() => ((Button)Ui.Find("btnGroupExport")).PerformClick());
                ISheet sheet = Sheet(file, "Group parameter setting");
                // Column B holds each slot's parameter code as a number.
                Assert.Equal(CellType.Numeric, sheet.GetRow(1).GetCell(1).CellType);

                // A write that the meter leaves unanswered ends the import, which says so.
                lock (meter.Meter.Bank)
                {
                    Ui.Run(() => ((Button)Ui.Find("btnGroupImport")).PerformClick());
                    // The lock is held for six seconds while the background import waits on its
                    // first write.
                    System.Threading.Thread.Sleep(6000);
                }
                // The form is disabled while the import runs, so its returning to Enabled marks
                // the end of the import.
                Assert.True(Ui.WaitFor(() => ((Control)Ui.Find("groupBox1")).FindForm().Enabled));
                Assert.Equal("Import Group Parameter fail!", Ui.Messages.Last());

                DorneVoForm window = Ui.Window;
                // Zeroing the two slot words means the 0x0100 and 0x0101 checked below can only
                // come from this import.
                meter.Meter.Load("0x050C = 0, 0");
                Ui.Run(() => ((Button)Ui.Find("btnGroupImport")).PerformClick());
                // The window is locked while the 35 slots are written in the background, 1.4 s each.
                Assert.True(Ui.WaitFor(() => ((Control)Ui.Find("groupBox1")).FindForm().Enabled, 90));
                Assert.Equal(new ushort[] { 0x0100, 0x0101 }, new[] { meter.Meter.Bank[0x050C], meter.Meter.Bank[0x050D] });
                Assert.Equal("Import Group Parameter Success!", Parameter.LastStatus);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void ExportAndSettingImportRefuseWithoutAConnectionAndNormalImportWithOne()
        {
            DorneVoForm window = Ui.Window;
            // The normal import is refused here because the fixture is connected. It requires a
            // disconnect first.
            Ui.Menu("ImportExcelNormalToolStripMenuItem");
            Assert.Equal("Please disconnect communication with meter first! ", Ui.Messages.Last());

            // Only the flag is cleared, so the three menus see no connection without the real link
            // being closed.
            Parameter.Meter_Connection = false;
            try
            {
                foreach (string menu in new[] { "ExportExcelNormalToolStripMenuItem", "ExportExcelSettingToolStripMenuItem", "ImportExcelSettingToolStripMenuItem" })
                {
                    // Each menu's message is read at the index where it arrives, so messages left
                    // by earlier menus do not affect the check.
                    int count = Ui.Messages.Count;
                    Ui.Menu(menu);
                    Assert.Equal("Please connect DorneVo with meter first! ", Ui.Messages[count]);
                }
            }
            finally
            {
                // The flag is restored even if an assertion fails, because the shared fixture's
                // other tests assume a connection.
                Parameter.Meter_Connection = true;
            }
        }
    }
}
