/*
 * Fills one worksheet of an Excel workbook through Office interop, using the form fields wBook,
 * wSheet, wRange and excelApp as shared working state. ExportExcel is called once per sheet with a
 * 1-based sheet index; on the first call it can add sheets so the workbook holds totalPage of
 * them. The passed button does two jobs: its Text becomes the sheet name, and its Name or identity
 * picks the column layout. A DataView array becomes a table with localized headers and formatted
 * values; any other source is read as a List<string> of '+'-separated fields. Any exception ends
 * the sheet silently.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Linq.Expressions;
using System.Timers;
using System.Windows.Forms;
using Microsoft.CSharp.RuntimeBinder;
using DorneVo;
using Microsoft.Office.Interop.Excel;
using Modbus.Device;
using Action = System.Action;
using DataTable = System.Data.DataTable;
using Point = System.Drawing.Point;
using Range = Microsoft.Office.Interop.Excel.Range;
using _Caption = Microsoft.Office.Interop.Excel._Caption;
using _Workbook = Microsoft.Office.Interop.Excel._Workbook;
using _Worksheet = Microsoft.Office.Interop.Excel._Worksheet;
using _Series = Microsoft.Office.Interop.Excel._Series;
using Chart = Microsoft.Office.Interop.Excel.Chart;
using Sheets = Microsoft.Office.Interop.Excel.Sheets;
using SeriesCollection = Microsoft.Office.Interop.Excel.SeriesCollection;
using XlAxisGroup = Microsoft.Office.Interop.Excel.XlAxisGroup;
using XlAxisType = Microsoft.Office.Interop.Excel.XlAxisType;
using XlPageOrientation = Microsoft.Office.Interop.Excel.XlPageOrientation;
using XlPaperSize = Microsoft.Office.Interop.Excel.XlPaperSize;
using XlRgbColor = Microsoft.Office.Interop.Excel.XlRgbColor;
using XlTickLabelPosition = Microsoft.Office.Interop.Excel.XlTickLabelPosition;
using XlTickMark = Microsoft.Office.Interop.Excel.XlTickMark;
using XlTickLabels = Microsoft.Office.Interop.Excel.XlTickLabels;
using XlChartType = Microsoft.Office.Interop.Excel.XlChartType;
using XlColorIndex = Microsoft.Office.Interop.Excel.XlColorIndex;
using XlDisplayBlanksAs = Microsoft.Office.Interop.Excel.XlDisplayBlanksAs;
using XlHAlign = Microsoft.Office.Interop.Excel.XlHAlign;
using XlLineStyle = Microsoft.Office.Interop.Excel.XlLineStyle;
using XlTrendlineType = Microsoft.Office.Interop.Excel.XlTrendlineType;
#pragma warning disable 109


namespace DorneVo
{
	public partial class DorneVoForm : Form
	{
		/// <summary>
		/// Writes datasource into worksheet number sheetcount of excelWorkBook. Row 1 holds headers
		/// in the language chosen by Parameter.iLanguage, and data starts at row 2. The finished
		/// range is centered and its columns auto-fitted. Because the results live in the shared
		/// fields wBook, wSheet and wRange, those fields point at the most recently exported sheet
		/// after each call.
		/// </summary>
		private void ExportExcel(_Workbook excelWorkBook, Button sheetName, int sheetcount, object datasource)
		{
			wBook = excelWorkBook;
			// Activation has to come first, because excelApp.Worksheets below works on the active
			// workbook, not directly on wBook.
			wBook.Activate();
			// Sheets are added only on the first call of an export run, so later calls with higher
			// indices find their sheet already there.
			if (sheetcount == 1)
			{
				int worksheetCount = wBook.Worksheets.Count;
				if (IsNormalProcess)
				{
					// Adds totalPage - worksheetCount sheets after the sheet named 工作表3, so
					// indices up to totalPage exist. For example, totalPage 10 with 3 existing
					// sheets adds 7. The before-argument is Type.Missing, so placement relies on
					// that named sheet being present.
					excelApp.Worksheets.Add(Type.Missing, excelApp.Worksheets["工作表3"], totalPage - worksheetCount, Type.Missing);
				}
				else if (IsSettingProcess)
				{
				}
			}
			// Every failure from here on is swallowed by the empty catch. This includes a missing
			// sheet index, a failed cast, or a short '+' string. Cells already written stay, so a
			// sheet can be left partly filled.
			try
			{
				// Excel worksheet indices are 1-based, so sheetcount 1 is the first sheet.
				wSheet = (_Worksheet)wBook.Worksheets[sheetcount];
				// The sheet is named from the button's visible text, while the layout is chosen
				// from the button's Name (or identity) further down.
				wSheet.Name = sheetName.Text;
				wSheet.Activate();
				Type type = datasource.GetType();
				// An exact type match. Any other source type, including a subclass array, falls
				// through to the List<string> branch.
				if (type.Equals(typeof(DataView[])))
				{
					DataView[] rows = (DataView[])datasource;
					// Each case writes its own headers and columns, then stores the written block
					// in wRange for the shared formatting after the switch.
					switch (sheetName.Name)
					{
					case "btnVoltage":
					case "btnCurrent":
					case "btnPowerFactor":
					case "btnPower":
					case "btnEnergy":
					case "btnTHD":
					case "btnTariff":
						// iLanguage 4 to 8 select the English, traditional Chinese, simplified
						// Chinese, Japanese and Thai headers. Any other value leaves row 1 empty
						// while the data rows are still written.
						if (Parameter.iLanguage == 4)
						{
							wSheet.Cells[1, 1] = "Index";
							wSheet.Cells[1, 2] = "Name";
							wSheet.Cells[1, 3] = "Description";
							wSheet.Cells[1, 4] = "Value";
							wSheet.Cells[1, 5] = "Unit";
							wSheet.Cells[1, 6] = "Register";
						}
						else if (Parameter.iLanguage == 5)
						{
							wSheet.Cells[1, 1] = "Index";
							wSheet.Cells[1, 2] = "縮寫";
							wSheet.Cells[1, 3] = "描述";
							wSheet.Cells[1, 4] = "數值";
							wSheet.Cells[1, 5] = "單位";
							wSheet.Cells[1, 6] = "位址";
						}
						else if (Parameter.iLanguage == 6)
						{
							wSheet.Cells[1, 1] = "Index";
							wSheet.Cells[1, 2] = "缩写";
							wSheet.Cells[1, 3] = "描述";
							wSheet.Cells[1, 4] = "数值";
							wSheet.Cells[1, 5] = "单位";
							wSheet.Cells[1, 6] = "位址";
						}
						else if (Parameter.iLanguage == 7)
						{
							wSheet.Cells[1, 1] = "インデックス";
							wSheet.Cells[1, 2] = "略語";
							wSheet.Cells[1, 3] = "説明";
							wSheet.Cells[1, 4] = "数値";
							wSheet.Cells[1, 5] = "ユニット";
							wSheet.Cells[1, 6] = "アドレス";
						}
						else if (Parameter.iLanguage == 8)
						{
							wSheet.Cells[1, 1] = "ดัชนี";
							wSheet.Cells[1, 2] = "ตัวย่อ";
							wSheet.Cells[1, 3] = "ลักษณะ";
							wSheet.Cells[1, 4] = "ค่าตัวเลข";
							wSheet.Cells[1, 5] = "หน่วย";
							wSheet.Cells[1, 6] = "ที่อยู่";
						}
						// Row i of the source goes to sheet row i + 2, below the header. The
						// leading apostrophe makes Excel keep each value as text, so strings such
						// as register addresses or leading-zero indexes are not turned into
						// numbers or dates.
						for (int i = 0; i < rows.Count(); i++)
						{
							wSheet.Cells[i + 2, 1] = "'" + rows[i].index;
							wSheet.Cells[i + 2, 2] = "'" + rows[i].name;
							wSheet.Cells[i + 2, 3] = "'" + rows[i].description;
							// Values are written in one of four forms. NaN is written as plain
							// "NaN". Exact zero becomes "'0". A value whose three-decimal form
							// ends in ".000" keeps only the integer part, so 12.0004 gives
							// "12.000" and then "'12". Anything else keeps three decimals, so
							// 3.14159 gives "'3.142".
							if (double.IsNaN(rows[i].value))
							{
								wSheet.Cells[i + 2, 4] = "NaN";
							}
							else if (rows[i].value == 0)
							{
								wSheet.Cells[i + 2, 4] = "'0";
							}
							else if (rows[i].value.ToString("f3").Split('.')[1] == "000")
							{
								wSheet.Cells[i + 2, 4] = "'" + rows[i].value.ToString("f3").Split('.')[0];
							}
							else
							{
								wSheet.Cells[i + 2, 4] = "'" + rows[i].value.ToString("f3");
							}
							wSheet.Cells[i + 2, 5] = "'" + rows[i].unit;
							wSheet.Cells[i + 2, 6] = "'" + rows[i].reg;
						}
						// The block spans the header plus one row per entry over six columns; 20
						// rows give A1:F21.
						wRange = wSheet.Range[wSheet.Cells[1, 1], wSheet.Cells[rows.Count() + 1, 6]];
						break;
					// Timestamped layouts put date and time in columns 4 and 5, which moves the
					// value to column 6 and the unit and register to columns 7 and 8.
					case "btnDemand":
					case "btnMaximum":
					case "btnMinimum":
					case "btnAlarm":
						if (Parameter.iLanguage == 4)
						{
							wSheet.Cells[1, 1] = "Index";
							wSheet.Cells[1, 2] = "Name";
							wSheet.Cells[1, 3] = "Description";
							wSheet.Cells[1, 4] = "Date";
							wSheet.Cells[1, 5] = "Time";
							wSheet.Cells[1, 6] = "Value";
							wSheet.Cells[1, 7] = "Unit";
							wSheet.Cells[1, 8] = "Register";
						}
						else if (Parameter.iLanguage == 5)
						{
							wSheet.Cells[1, 1] = "Index";
							wSheet.Cells[1, 2] = "縮寫";
							wSheet.Cells[1, 3] = "描述";
							wSheet.Cells[1, 4] = "日期";
							wSheet.Cells[1, 5] = "時間";
							wSheet.Cells[1, 6] = "數值";
							wSheet.Cells[1, 7] = "單位";
							wSheet.Cells[1, 8] = "位址";
						}
						else if (Parameter.iLanguage == 6)
						{
							wSheet.Cells[1, 1] = "Index";
							wSheet.Cells[1, 2] = "缩写";
							wSheet.Cells[1, 3] = "描述";
							wSheet.Cells[1, 4] = "日期";
							wSheet.Cells[1, 5] = "时间";
							wSheet.Cells[1, 6] = "数值";
							wSheet.Cells[1, 7] = "单位";
							wSheet.Cells[1, 8] = "位址";
						}
						else if (Parameter.iLanguage == 7)
						{
							wSheet.Cells[1, 1] = "インデックス";
							wSheet.Cells[1, 2] = "略語";
							wSheet.Cells[1, 3] = "説明";
							wSheet.Cells[1, 4] = "日付";
							wSheet.Cells[1, 5] = "時間";
							wSheet.Cells[1, 6] = "数値";
							wSheet.Cells[1, 7] = "ユニット";
							wSheet.Cells[1, 8] = "アドレス";
						}
						else if (Parameter.iLanguage == 8)
						{
							wSheet.Cells[1, 1] = "ดัชนี";
							wSheet.Cells[1, 2] = "ตัวย่อ";
							wSheet.Cells[1, 3] = "ลักษณะ";
							wSheet.Cells[1, 4] = "วันที่";
							wSheet.Cells[1, 5] = "เวลา";
							wSheet.Cells[1, 6] = "ค่าตัวเลข";
							wSheet.Cells[1, 7] = "หน่วย";
							wSheet.Cells[1, 8] = "ที่อยู่";
						}
						// Each entry fills eight columns. Date and time carry the apostrophe like
						// the other text fields, so Excel does not reparse them as date values.
						for (int j = 0; j < rows.Count(); j++)
						{
							wSheet.Cells[j + 2, 1] = "'" + rows[j].index;
							wSheet.Cells[j + 2, 2] = "'" + rows[j].name;
							wSheet.Cells[j + 2, 3] = "'" + rows[j].description;
							wSheet.Cells[j + 2, 4] = "'" + rows[j].date;
							wSheet.Cells[j + 2, 5] = "'" + rows[j].time;
							// Uses the same NaN, zero and trailing-".000" rules as the simple
							// layout, but writes into column 6.
							if (double.IsNaN(rows[j].value))
							{
								wSheet.Cells[j + 2, 6] = "NaN";
							}
							else if (rows[j].value == 0)
							{
								wSheet.Cells[j + 2, 6] = "'0";
							}
							else if (rows[j].value.ToString("f3").Split('.')[1] == "000")
							{
								wSheet.Cells[j + 2, 6] = "'" + rows[j].value.ToString("f3").Split('.')[0];
							}
							else
							{
								wSheet.Cells[j + 2, 6] = "'" + rows[j].value.ToString("f3");
							}
							wSheet.Cells[j + 2, 7] = "'" + rows[j].unit;
							wSheet.Cells[j + 2, 8] = "'" + rows[j].reg;
						}
						// Eight columns wide: 20 entries give A1:H21.
						wRange = wSheet.Range[wSheet.Cells[1, 1], wSheet.Cells[rows.Count() + 1, 8]];
						break;
					// Uses the simple layout's six columns plus a seventh column under the
					// group-setting header.
					case "btnGroup":
						if (Parameter.iLanguage == 4)
						{
							wSheet.Cells[1, 1] = "Index";
							wSheet.Cells[1, 2] = "Name";
							wSheet.Cells[1, 3] = "Description";
							wSheet.Cells[1, 4] = "Value";
							wSheet.Cells[1, 5] = "Unit";
							wSheet.Cells[1, 6] = "Register";
							wSheet.Cells[1, 7] = "GroupSetting";
						}
						else if (Parameter.iLanguage == 5)
						{
							wSheet.Cells[1, 1] = "Index";
							wSheet.Cells[1, 2] = "縮寫";
							wSheet.Cells[1, 3] = "描述";
							wSheet.Cells[1, 4] = "數值";
							wSheet.Cells[1, 5] = "單位";
							wSheet.Cells[1, 6] = "位址";
							wSheet.Cells[1, 7] = "群組設定";
						}
						else if (Parameter.iLanguage == 6)
						{
							wSheet.Cells[1, 1] = "Index";
							wSheet.Cells[1, 2] = "缩写";
							wSheet.Cells[1, 3] = "描述";
							wSheet.Cells[1, 4] = "数值";
							wSheet.Cells[1, 5] = "单位";
							wSheet.Cells[1, 6] = "位址";
							wSheet.Cells[1, 7] = "群组设定";
						}
						else if (Parameter.iLanguage == 7)
						{
							wSheet.Cells[1, 1] = "インデックス";
							wSheet.Cells[1, 2] = "略語";
							wSheet.Cells[1, 3] = "説明";
							wSheet.Cells[1, 4] = "数値";
							wSheet.Cells[1, 5] = "ユニット";
							wSheet.Cells[1, 6] = "アドレス";
							wSheet.Cells[1, 7] = "グループ設定";
						}
						else if (Parameter.iLanguage == 8)
						{
							wSheet.Cells[1, 1] = "ดัชนี";
							wSheet.Cells[1, 2] = "ตัวย่อ";
							wSheet.Cells[1, 3] = "ลักษณะ";
							wSheet.Cells[1, 4] = "ค่าตัวเลข";
							wSheet.Cells[1, 5] = "หน่วย";
							wSheet.Cells[1, 6] = "ที่อยู่";
							wSheet.Cells[1, 7] = "การตั้งค่ากลุ่ม";
						}
						// Value formatting matches the simple layout, with the value in column 4.
						for (int k = 0; k < rows.Count(); k++)
						{
							wSheet.Cells[k + 2, 1] = "'" + rows[k].index;
							wSheet.Cells[k + 2, 2] = "'" + rows[k].name;
							wSheet.Cells[k + 2, 3] = "'" + rows[k].description;
							if (double.IsNaN(rows[k].value))
							{
								wSheet.Cells[k + 2, 4] = "NaN";
							}
							else if (rows[k].value == 0)
							{
								wSheet.Cells[k + 2, 4] = "'0";
							}
							else if (rows[k].value.ToString("f3").Split('.')[1] == "000")
							{
								wSheet.Cells[k + 2, 4] = "'" + rows[k].value.ToString("f3").Split('.')[0];
							}
							else
							{
								wSheet.Cells[k + 2, 4] = "'" + rows[k].value.ToString("f3");
							}
							wSheet.Cells[k + 2, 5] = "'" + rows[k].unit;
							wSheet.Cells[k + 2, 6] = "'" + rows[k].reg;
							wSheet.Cells[k + 2, 7] = "'" + rows[k].description;
						}
						// Seven columns wide: 20 entries give A1:G21.
						wRange = wSheet.Range[wSheet.Cells[1, 1], wSheet.Cells[rows.Count() + 1, 7]];
						break;
					// Alarm history has no numeric value column. Type and count are written as
					// apostrophe-prefixed text, like the other fields.
					case "btnAlarmHistory":
						if (Parameter.iLanguage == 4)
						{
							wSheet.Cells[1, 1] = "Index";
							wSheet.Cells[1, 2] = "Type";
							wSheet.Cells[1, 3] = "Count";
							wSheet.Cells[1, 4] = "Date";
							wSheet.Cells[1, 5] = "Time";
							wSheet.Cells[1, 6] = "Register";
						}
						else if (Parameter.iLanguage == 5)
						{
							wSheet.Cells[1, 1] = "Index";
							wSheet.Cells[1, 2] = "型式";
							wSheet.Cells[1, 3] = "次數";
							wSheet.Cells[1, 4] = "日期";
							wSheet.Cells[1, 5] = "時間";
							wSheet.Cells[1, 6] = "位址";
						}
						else if (Parameter.iLanguage == 6)
						{
							wSheet.Cells[1, 1] = "Index";
							wSheet.Cells[1, 2] = "型式";
							wSheet.Cells[1, 3] = "次数";
							wSheet.Cells[1, 4] = "日期";
							wSheet.Cells[1, 5] = "时间";
							wSheet.Cells[1, 6] = "位址";
						}
						else if (Parameter.iLanguage == 7)
						{
							wSheet.Cells[1, 1] = "インデックス";
							wSheet.Cells[1, 2] = "タイプ";
							wSheet.Cells[1, 3] = "回数";
							wSheet.Cells[1, 4] = "日付";
							wSheet.Cells[1, 5] = "時間";
							wSheet.Cells[1, 6] = "アドレス";
						}
						else if (Parameter.iLanguage == 8)
						{
							wSheet.Cells[1, 1] = "ดัชนี";
							wSheet.Cells[1, 2] = "ชนิด";
							wSheet.Cells[1, 3] = "จำนวนครั้ง";
							wSheet.Cells[1, 4] = "วันที่";
							wSheet.Cells[1, 5] = "เวลา";
							wSheet.Cells[1, 6] = "ที่อยู่";
						}
						// Each entry fills six columns, starting at row 2.
						for (int l = 0; l < rows.Count(); l++)
						{
							wSheet.Cells[l + 2, 1] = "'" + rows[l].index;
							wSheet.Cells[l + 2, 2] = "'" + rows[l].type;
							wSheet.Cells[l + 2, 3] = "'" + rows[l].count;
							wSheet.Cells[l + 2, 4] = "'" + rows[l].date;
							wSheet.Cells[l + 2, 5] = "'" + rows[l].time;
							wSheet.Cells[l + 2, 6] = "'" + rows[l].reg;
						}
						wRange = wSheet.Range[wSheet.Cells[1, 1], wSheet.Cells[rows.Count() + 1, 6]];
						break;
					}
					// Formatting shared by all DataView layouts: select the block, center it
					// horizontally, then size each column to its widest cell.
					wRange.Select();
					wRange.HorizontalAlignment = XlHAlign.xlHAlignCenter;
					wRange.Columns.AutoFit();
				}
				else
				{
					// Non-array sources must be a List<string>, or the cast below throws and the
					// catch ends the call. The three buttons are matched by reference and use the
					// six-column layout; every other button uses four columns.
					if (sheetName == btnDataLog || sheetName == btnSystemSetting || sheetName == btnAdvanceSetting)
					{
						// The same language codes as above choose the header text, and any other
						// code leaves the header row empty.
						if (Parameter.iLanguage == 4)
						{
							wSheet.Cells[1, 1] = "Controls Name(Item)";
							wSheet.Cells[1, 2] = "Controls Show(Item)";
							wSheet.Cells[1, 3] = "Controls Name(Value)";
							wSheet.Cells[1, 4] = "Controls Show(Value)";
							wSheet.Cells[1, 5] = "Visible";
							wSheet.Cells[1, 6] = "Enable";
						}
						else if (Parameter.iLanguage == 5)
						{
							wSheet.Cells[1, 1] = "控制項名稱(項目)";
							wSheet.Cells[1, 2] = "控制項顯示(項目)";
							wSheet.Cells[1, 3] = "控制項名稱(數值)";
							wSheet.Cells[1, 4] = "控制項顯示(數值)";
							wSheet.Cells[1, 5] = "可看見";
							wSheet.Cells[1, 6] = "致能";
						}
						else if (Parameter.iLanguage == 6)
						{
							wSheet.Cells[1, 1] = "控制项名称(项目)";
							wSheet.Cells[1, 2] = "控制项显示(項目)";
							wSheet.Cells[1, 3] = "控制项名称(数值)";
							wSheet.Cells[1, 4] = "控制项显示(数值)";
							wSheet.Cells[1, 5] = "可看见";
							wSheet.Cells[1, 6] = "致能";
						}
						else if (Parameter.iLanguage == 7)
						{
							wSheet.Cells[1, 1] = "制御項目名（項目）";
							wSheet.Cells[1, 2] = "コントロール項目の表示（数値）";
							wSheet.Cells[1, 3] = "制御項目名（項目）";
							wSheet.Cells[1, 4] = "コントロール項目の表示（数値）";
							wSheet.Cells[1, 5] = "見える";
							wSheet.Cells[1, 6] = "有効にする";
						}
						else if (Parameter.iLanguage == 8)
						{
							wSheet.Cells[1, 1] = "ชื่อควบคุม (โครงการ)";
							wSheet.Cells[1, 2] = "แสดงรายการควบคุม (โครงการ)";
							wSheet.Cells[1, 3] = "ชื่อควบคุม (ค่าตัวเลข)";
							wSheet.Cells[1, 4] = "แสดงรายการควบคุม (ค่าตัวเลข)";
							wSheet.Cells[1, 5] = "สามารถมองเห็นได้";
							wSheet.Cells[1, 6] = "ทำให้สามารถ";
						}
						// Each entry is split on '+' and parts 0 to 5 fill columns 1 to 6. An
						// entry with fewer than six parts throws inside the loop, so earlier rows
						// stay and later ones are never written.
						List<string> list = (List<string>)datasource;
						for (int m = 0; m < list.Count(); m++)
						{
							// These cells get no apostrophe prefix, so Excel may convert
							// number-like or date-like parts into numbers or dates.
							wSheet.Cells[m + 2, 1] = list[m].Split('+')[0];
							wSheet.Cells[m + 2, 2] = list[m].Split('+')[1];
							wSheet.Cells[m + 2, 3] = list[m].Split('+')[2];
							wSheet.Cells[m + 2, 4] = list[m].Split('+')[3];
							wSheet.Cells[m + 2, 5] = list[m].Split('+')[4];
							wSheet.Cells[m + 2, 6] = list[m].Split('+')[5];
						}
						// Six columns plus the header row: 5 entries give A1:F6.
						wRange = wSheet.Range[wSheet.Cells[1, 1], wSheet.Cells[list.Count + 1, 6]];
						wRange.Select();
						wRange.HorizontalAlignment = XlHAlign.xlHAlignCenter;
						wRange.Columns.AutoFit();
					}
					else
					{
						// The four-column layout for every other button. Its headers leave out the
						// last two columns of the six-column layout.
						if (Parameter.iLanguage == 4)
						{
							wSheet.Cells[1, 1] = "Controls Name(Item)";
							wSheet.Cells[1, 2] = "Controls Show(Item)";
							wSheet.Cells[1, 3] = "Controls Name(Value)";
							wSheet.Cells[1, 4] = "Controls Show(Value)";
						}
						else if (Parameter.iLanguage == 5)
						{
							wSheet.Cells[1, 1] = "控制項名稱(項目)";
							wSheet.Cells[1, 2] = "控制項顯示(項目)";
							wSheet.Cells[1, 3] = "控制項名稱(數值)";
							wSheet.Cells[1, 4] = "控制項顯示(數值)";
						}
						else if (Parameter.iLanguage == 6)
						{
							wSheet.Cells[1, 1] = "控制项名称(项目)";
							wSheet.Cells[1, 2] = "控制项显示(項目)";
							wSheet.Cells[1, 3] = "控制项名称(数值)";
							wSheet.Cells[1, 4] = "控制项显示(数值)";
						}
						else if (Parameter.iLanguage == 7)
						{
							wSheet.Cells[1, 1] = "制御項目名（項目）";
							wSheet.Cells[1, 2] = "コントロール項目の表示（项目）";
							wSheet.Cells[1, 3] = "制御項目名（数值）";
							wSheet.Cells[1, 4] = "コントロール項目の表示（数値）";
						}
						else if (Parameter.iLanguage == 8)
						{
							wSheet.Cells[1, 1] = "ชื่อควบคุม (โครงการ)";
							wSheet.Cells[1, 2] = "แสดงรายการควบคุม (โครงการ)";
							wSheet.Cells[1, 3] = "ชื่อควบคุม (ค่าตัวเลข)";
							wSheet.Cells[1, 4] = "แสดงรายการควบคุม (ค่าตัวเลข)";
						}
						// Only parts 0 to 3 of each '+'-split entry are used, and any further
						// parts are ignored. An entry with fewer than four parts throws and stops
						// the sheet at that row.
						List<string> list = (List<string>)datasource;
						for (int n = 0; n < list.Count; n++)
						{
							wSheet.Cells[n + 2, 1] = list[n].Split('+')[0];
							wSheet.Cells[n + 2, 2] = list[n].Split('+')[1];
							wSheet.Cells[n + 2, 3] = list[n].Split('+')[2];
							wSheet.Cells[n + 2, 4] = list[n].Split('+')[3];
						}
						// Four columns plus the header row: 5 entries give A1:D6. It is then
						// selected, centered and auto-fitted like the other layouts.
						wRange = wSheet.Range[wSheet.Cells[1, 1], wSheet.Cells[list.Count + 1, 4]];
						wRange.Select();
						wRange.HorizontalAlignment = XlHAlign.xlHAlignCenter;
						wRange.Columns.AutoFit();
					}
				}
			}
			catch (Exception)
			{
			}
		}
	}
}
