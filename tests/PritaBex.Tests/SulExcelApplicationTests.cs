/*
 * Each test makes a new report and drives it through the library's public calls. It then finds the
 * Excel that the report started as the last entry of ApplicationClass.mRunning, and checks the
 * properties recorded on its ranges, sheets and charts. Ranges are looked up by A1 address, so the
 * expected addresses also show that rows and columns are numbered from 1. Tests that change static
 * settings, the active venue's currency symbol or the report format, put them back in a finally
 * block so that later tests see the defaults.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using SdlDefault;
using Xunit;

namespace PritaBex.Tests
{
	/// <summary>
	/// Builds reports as a calling program does and reads them from the Excel that each report
	/// started. The tests of one class run one at a time, as the library's static state needs.
	/// </summary>
	public class SulExcelApplicationTests
	{
		/// <summary>
		/// Colours passed in as Color.Red are expected back as this value, with red and blue
		/// swapped when the colour reaches Excel.
		/// </summary>
		static readonly int mBlue = Color.Blue.ToArgb();

		/// <summary>
		/// The range at pAddress on sheet pSheet of the last Excel started.
		/// </summary>
		static Range At(int pSheet, string pAddress)
		{
			// get_Range adds a range to the sheet when none exists at that address, so reading
			// here also leaves an empty range behind. It always looks at the most recently started
			// Excel, so call it only after the report under test is built.
			return ApplicationClass.mRunning.Last().Workbooks[1].Worksheets[pSheet].get_Range(pAddress, Type.Missing);
		}

		[Fact]
		public void NewReport_StartsHiddenExcelWithOneSheetNamedAfterTheReport()
		{
			// Counted first, so the assertion below shows that the constructor starts exactly one
			// Excel.
			int vRunning = ApplicationClass.mRunning.Count;
			new SulExcelApplication(@" Sales: a\b/c?d*[e] ");
			ApplicationClass vExcel = ApplicationClass.mRunning.Last();
			Assert.Equal(vRunning + 1, ApplicationClass.mRunning.Count);
			Assert.False(vExcel.Visible);
			// The report is expected to lower Excel's standard font size from 11 to 8.
			Assert.Equal(8, vExcel.StandardFontSize);
			Assert.Equal(1, vExcel.Workbooks.Count);
			Assert.Equal(1, vExcel.Workbooks[1].Worksheets.Count);
			// The expected cleaning of the title trims the outer spaces and drops the colon,
			// question mark and asterisk. It also turns backslash and slash into hyphens, and
			// square brackets into round ones.
			Assert.Equal("Sales a-b-cd(e)", vExcel.Workbooks[1].Worksheets[1].Name);

			new SulExcelApplication("Turnover per venue, per day and per week");
			// A 40-character title is cut to 31 characters, Excel's limit for a sheet name.
			Assert.Equal("Turnover per venue, per day and", ApplicationClass.mRunning.Last().Workbooks[1].Worksheets[1].Name);
			new SulExcelApplication("Monthly turnover per venue and per day");
			// Here the first 31 characters end in a space, and the expected 30-character name
			// shows that the trailing space is trimmed after the cut.
			Assert.Equal("Monthly turnover per venue and", ApplicationClass.mRunning.Last().Workbooks[1].Worksheets[1].Name);
		}

		[Fact]
		public void SetCellValue_WritesTheCellAndSkipsNullOrIndexBelowOne()
		{
			SulExcelApplication vReport = new SulExcelApplication("Values");
			vReport.setCellValue(2, 3, 42);
			vReport.setCellValue(2, 3, null);
			vReport.setCellValue(0, 3, "row 0");
			vReport.setCellValue(2, 0, "column 0");
			Range vCell = At(1, "C2");
			// The integer is stored as the string "42", and the null write that followed left it
			// unchanged.
			Assert.Equal("42", vCell.mProperties["Value"]);
			// Only C2 exists, so the writes at row 0 or column 0 reached no range at all.
			Assert.Equal(new[] { "C2" }, vCell.mSheet.mRanges.Select(r => r.mAddress));
		}

		[Fact]
		public void Formulas_NameCellsPastZAndGuardDivision()
		{
			SulExcelApplication vReport = new SulExcelApplication("Formulas");
			// The arguments are the target row and column, the first operand's row and column, the
			// operator, then the second operand's row and column. Row 1 column 1 is A1, and row 2
			// column 2 is B2.
			vReport.setCellFormula(3, 1, 1, 1, "+", 2, 2);
			vReport.setCellFormula(4, 1, 0, 1, "+", 2, 2);
			Assert.Equal("=(A1+B2)", At(1, "A3").mProperties["Value"]);
			// A zero operand row writes nothing; the empty A4 range read here is created by At
			// itself.
			Assert.Empty(At(1, "A4").mProperties);
			Assert.Equal("Z1", vReport.getCellName(1, 26));
			// Column 27 starts the two-letter names, and 52 and 53 check the roll-over from AZ to
			// BA.
			Assert.Equal("AA2", vReport.getCellName(2, 27));
			Assert.Equal("AZ3", vReport.getCellName(3, 52));
			Assert.Equal("BA4", vReport.getCellName(4, 53));
			// When the divisor cell is 0, the expected formula yields the text "0" instead of a
			// division error.
			Assert.Equal("=IF(C2=0,\"0\",B2/C2)", vReport.getDivideString("B2", "C2"));
		}

		[Fact]
		public void Sheets_AreAddedAfterTheLastAndWrittenUntilAnotherIsChosen()
		{
			SulExcelApplication vReport = new SulExcelApplication("First");
			// addSheet makes the new sheet active, so the next write lands on it. The colon is
			// dropped from its name, as in the report title.
			vReport.addSheet("Second: draft");
			vReport.setCellValue(1, 1, "on second");
			vReport.addSheet("Third");
			// Sheet indexes start at 1, so this returns to "Second" after "Third" was added and
			// made active.
			vReport.setActiveSheet(2);
			vReport.setCellValue(2, 1, "back on second");
			Sheets vSheets = ApplicationClass.mRunning.Last().Workbooks[1].Worksheets;
			Assert.Equal(new[] { "First", "Second draft", "Third" }, Enumerable.Range(1, vSheets.Count).Select(i => vSheets[i].Name));
			Assert.Equal("on second", At(2, "A1").mProperties["Value"]);
			Assert.Equal("back on second", At(2, "A2").mProperties["Value"]);
		}

		[Fact]
		public void Borders_DrawEveryEdgeOrTheOutsideInSwappedColour()
		{
			SulExcelApplication vReport = new SulExcelApplication("Borders");
			// Each range is given as first row, first column, last row, last column. setBorders
			// and setCellBorders draw every edge medium and their Thin forms draw thin. The two
			// setBorderOutside calls draw only the four outer edges.
			vReport.setBorders(1, 1, 2, 2, Color.Red);
			vReport.setBordersThin(3, 1, 4, 2, Color.Red);
			vReport.setCellBorders(5, 1, Color.Red);
			vReport.setCellBordersThin(5, 2, Color.Red);
			vReport.setBorderOutside(1, 4, 2, 5, Color.Red);
			vReport.setBorderOutsideThin(3, 4, 4, 5, Color.Red);
			foreach (Tuple<string, XlBorderWeight> vAll in new[] { Tuple.Create("A1:B2", XlBorderWeight.xlMedium), Tuple.Create("A3:B4", XlBorderWeight.xlThin), Tuple.Create("A5", XlBorderWeight.xlMedium), Tuple.Create("B5", XlBorderWeight.xlThin) })
			{
				// The all-edge calls set LineStyle, Color and Weight on the range's Borders as a
				// whole.
				Borders vBorders = At(1, vAll.Item1).Borders;
				Assert.Equal(XlLineStyle.xlContinuous, vBorders.LineStyle);
				Assert.Equal(mBlue, vBorders.Color);
				Assert.Equal(vAll.Item2, vBorders.Weight);
			}
			foreach (Tuple<string, XlBorderWeight> vOutside in new[] { Tuple.Create("D1:E2", XlBorderWeight.xlMedium), Tuple.Create("D3:E4", XlBorderWeight.xlThin) })
			{
				Borders vBorders = At(1, vOutside.Item1).Borders;
				// The outside calls leave the whole-range Borders unset and instead set each edge
				// on its own.
				Assert.Null(vBorders.Weight);
				foreach (XlBordersIndex vEdge in Enum.GetValues(typeof(XlBordersIndex)))
				{
					Assert.Equal(XlLineStyle.xlContinuous, vBorders[vEdge].LineStyle);
					Assert.Equal(mBlue, vBorders[vEdge].Color);
					Assert.Equal(vOutside.Item2, vBorders[vEdge].Weight);
				}
			}

			// A fresh sheet, so that the emptiness check below sees only these calls, each with
			// one index of 0.
			vReport.addSheet("No borders");
			vReport.setBorders(0, 1, 2, 2, Color.Red);
			vReport.setBordersThin(1, 0, 2, 2, Color.Red);
			vReport.setBorderOutside(1, 1, 0, 2, Color.Red);
			vReport.setBorderOutsideThin(1, 1, 2, 0, Color.Red);
			vReport.setCellBorders(0, 1, Color.Red);
			vReport.setCellBordersThin(1, 0, Color.Red);
			// Read directly rather than through At, which would add a range and spoil the check.
			Assert.Empty(ApplicationClass.mRunning.Last().Workbooks[1].Worksheets[2].mRanges);
		}

		[Fact]
		public void Fonts_SetRowColumnAndCell()
		{
			SulExcelApplication vReport = new SulExcelApplication("Fonts");
			// Row and column calls act on whole rows and columns, addressed as "2:2" and "C:C".
			vReport.setRowFontSize(2, 12);
			vReport.setColFontSize(3, 9);
			vReport.setRowFontBold(2);
			vReport.setColFontBold(3);
			vReport.setRowFontUnderline(2);
			vReport.setColFontUnderline(3);
			vReport.setRowFontColor(2, Color.Red);
			vReport.setColFontColor(3, Color.Red);
			vReport.setCellFontColor(5, 5, Color.Red);
			Assert.Equal(12, At(1, "2:2").Font.Size);
			Assert.Equal(9, At(1, "C:C").Font.Size);
			foreach (string vAddress in new[] { "2:2", "C:C" })
			{
				Assert.Equal(true, At(1, vAddress).Font.Bold);
				Assert.Equal(true, At(1, vAddress).Font.Underline);
				Assert.Equal(mBlue, At(1, vAddress).Font.Color);
			}
			Assert.Equal(mBlue, At(1, "E5").Font.Color);
		}

		[Fact]
		public void Fills_ColourRowsColumnsAndOnlyUnfilledCells()
		{
			SulExcelApplication vReport = new SulExcelApplication("Fills");
			vReport.setRowColor(2, Color.Red);
			vReport.setColColor(3, Color.Red);
			vReport.setCellColor(4, 4, Color.Red);
			// This second fill is expected to be ignored because D4 already has a colour other
			// than Excel's default white.
			vReport.setCellColor(4, 4, Color.Yellow);
			Assert.Equal(mBlue, At(1, "2:2").Interior.Color);
			Assert.Equal(mBlue, At(1, "C:C").Interior.Color);
			Assert.Equal(mBlue, At(1, "D4").Interior.Color);
		}

		[Fact]
		public void Layout_SetsSizesWrappingMergingAndOrientation()
		{
			SulExcelApplication vReport = new SulExcelApplication("Layout");
			vReport.setRowHeight(2, 30);
			vReport.setColWidth(3, 15);
			vReport.setRowWrapText(4);
			// Row 1 column 1 to row 1 column 4 is A1:D1. The merge is recorded with MergeAcross
			// false, so the block becomes one cell rather than merging row by row, and it is
			// centred both ways.
			vReport.mergeAndCenter(1, 1, 1, 4);
			Assert.Equal(30, At(1, "2:2").RowHeight);
			Assert.Equal(15, At(1, "C:C").ColumnWidth);
			Assert.Equal(true, At(1, "4:4").WrapText);
			Range vMerged = At(1, "A1:D1");
			Assert.Equal(false, vMerged.mProperties["MergeAcross"]);
			Assert.Equal(XlHAlign.xlHAlignCenter, vMerged.HorizontalAlignment);
			Assert.Equal(XlVAlign.xlVAlignCenter, vMerged.VerticalAlignment);

			PageSetup vPage = vMerged.mSheet.PageSetup;
			// true means landscape and false means portrait, applied to the active sheet.
			vReport.setPageOrientation(true);
			Assert.Equal(XlPageOrientation.xlLandscape, vPage.Orientation);
			vReport.setPageOrientation(false);
			Assert.Equal(XlPageOrientation.xlPortrait, vPage.Orientation);
		}

		[Theory]
		[InlineData(HorizontalAlignment.Left, XlHAlign.xlHAlignLeft)]
		[InlineData(HorizontalAlignment.Right, XlHAlign.xlHAlignRight)]
		[InlineData(HorizontalAlignment.Center, XlHAlign.xlHAlignCenter)]
		public void Alignment_MapsToExcel(HorizontalAlignment pAlign, XlHAlign pExpected)
		{
			SulExcelApplication vReport = new SulExcelApplication("Alignment");
			// Takes the Windows Forms alignment enum and expects the matching Excel value on a
			// column, a row and a cell.
			vReport.setColAlignment(1, pAlign);
			vReport.setRowAlignment(2, pAlign);
			vReport.setCellAlignment(3, 3, pAlign);
			Assert.Equal(pExpected, At(1, "A:A").HorizontalAlignment);
			Assert.Equal(pExpected, At(1, "2:2").HorizontalAlignment);
			Assert.Equal(pExpected, At(1, "C3").HorizontalAlignment);
		}

		[Fact]
		public void NumberFormats_SetCellRowColumnAndColumnProperties()
		{
			SulExcelApplication vReport = new SulExcelApplication("Formats");
			vReport.setCellFormat(1, 1, "0.00");
			vReport.setRowFormat(2, "0%");
			vReport.setColFormat(3, "dd/mm/yyyy");
			// After the column come the width, font size, number format and alignment, as the
			// assertions below show.
			vReport.setColProperties(4, 12, 9, "#,##0", HorizontalAlignment.Right);
			Assert.Equal("0.00", At(1, "A1").NumberFormat);
			Assert.Equal("0%", At(1, "2:2").NumberFormat);
			Assert.Equal("dd/mm/yyyy", At(1, "C:C").NumberFormat);
			Range vColumn = At(1, "D:D");
			Assert.Equal("#,##0", vColumn.NumberFormat);
			Assert.Equal(12, vColumn.ColumnWidth);
			Assert.Equal(9, vColumn.Font.Size);
			Assert.Equal(XlHAlign.xlHAlignRight, vColumn.HorizontalAlignment);
		}

		[Fact]
		public void CurrencyFormat_PrefixesTheSymbolOfTheActiveVenue()
		{
			SulExcelApplication vReport = new SulExcelApplication("Currency");
			// The plain format has space-separated thousands groups, two decimals and a leading
			// minus for negatives.
			string vPlain = "# ### ### ##0.00;-# ### ### ##0.00";
			// A symbol is added in Excel's [$...] form before both the positive and the negative
			// section.
			Assert.Equal("[$R] # ### ### ##0.00;[$R] -# ### ### ##0.00", vReport.getCurrencyFormat("R"));
			Assert.Equal(vPlain, vReport.getCurrencyFormat(null));
			Assert.Equal(vPlain, vReport.getCurrencyFormat(""));
			// With no argument the symbol comes from AppConfig.ActiveVenue, which is null here.
			Assert.Equal(vPlain, vReport.getCurrencyFormat());
			try
			{
				AppConfig.ActiveVenue.CRSLITECurrencySymbol = "€";
				Assert.Equal("[$€] # ### ### ##0.00;[$€] -# ### ### ##0.00", vReport.getCurrencyFormat());
			}
			finally
			{
				// Restored because ActiveVenue is shared by every test.
				AppConfig.ActiveVenue.CRSLITECurrencySymbol = null;
			}
		}

		[Fact]
		public void CreateChart_DrawsColumnAndPieChartsOfTwoColumns()
		{
			SulExcelApplication vReport = new SulExcelApplication("Charts");
			// The arguments are left, top, width and height, then the first and last data row as
			// strings, the label column, the value column, the title and the chart type.
			vReport.CreateChart(10, 20, 300, 200, "5", "10", "A", "B", "Sales", ChartTypes.xl3DColumn);
			vReport.CreateChart(10, 240, 300, 200, "5", "10", "A", "C", "Share", ChartTypes.xl3DPie);
			ChartObjects vCharts = At(1, "A1").mSheet.mChartObjects;
			Chart vColumn = vCharts.mItems[0].Chart;
			Assert.Equal(XlChartType.xl3DColumn, vColumn.ChartType);
			Assert.True(vColumn.HasTitle);
			Assert.Equal("Sales", vColumn.ChartTitle.Text);
			// The source is the union of the two column ranges, one area each, which is why two
			// series are counted.
			Assert.Equal("A5:A10,B5:B10", vColumn.mSource.mAddress);
			Assert.Equal(2, vColumn.SeriesCollection(Type.Missing).Count);
			Assert.True(vColumn.HasLegend);
			Assert.Null(vColumn.mDataLabels);
			Chart vPie = vCharts.mItems[1].Chart;
			Assert.Equal(XlChartType.xl3DPie, vPie.ChartType);
			Assert.Equal("Share", vPie.ChartTitle.Text);
			Assert.Equal("A5:A10,C5:C10", vPie.mSource.mAddress);
			// A pie chart drops the legend and shows values as data labels; each "-" marks an
			// option passed as Type.Missing.
			Assert.False(vPie.HasLegend);
			Assert.Equal("xlDataLabelsShowValue(-, True, True, False, True, False, True, True, -)", vPie.mDataLabels);
		}

		[Fact]
		public void CreateChart_TakesItsDataFromTheSheetItDrawsOn()
		{
			SulExcelApplication vReport = new SulExcelApplication("Charted");
			vReport.addSheet("Other");
			vReport.setActiveSheet(1);
			// Drawn while sheet 1 is active after sheet 2 was added, to check that the chart and
			// its data both follow the active sheet.
			vReport.CreateChart(10, 20, 300, 200, "5", "10", "A", "B", "Sales", ChartTypes.xl3DColumn);
			Assert.Equal("Charted", At(1, "A1").mSheet.mChartObjects.mItems[0].Chart.mSource.mSheet.Name);
			Assert.Empty(At(2, "A1").mSheet.mChartObjects.mItems);
		}

		[Fact]
		public void SetHeader_WritesSheetNameAndTimeInBoldRows()
		{
			SulExcelApplication vReport = new SulExcelApplication("Header");
			// One second earlier because the stamp keeps only whole seconds and could otherwise
			// fall just below the start time.
			DateTime vBefore = DateTime.Now.AddSeconds(-1);
			// 6 is the row where the caller starts its own content, as the example program does.
			Assert.Equal(6, vReport.setHeader());
			foreach (string vRow in new[] { "1:1", "3:3", "4:4" })
			{
				Assert.Equal(true, At(1, vRow).Font.Bold);
			}
			Assert.Equal(10, At(1, "1:1").Font.Size);
			Assert.Equal(10, At(1, "3:3").Font.Size);
			// Row 3 holds the sheet name and row 4 the generation time, and rows 1, 3 and 4 are
			// bold.
			Assert.Equal("Header", At(1, "A3").mProperties["Value"]);
			string vGenerated = (string)At(1, "A4").mProperties["Value"];
			Assert.StartsWith("Generated on ", vGenerated);
			// Substring(13) skips "Generated on ", and the format has two spaces between the date
			// and the time.
			DateTime vTime = DateTime.ParseExact(vGenerated.Substring(13), "dd/MM/yyyy  HH:mm:ss", CultureInfo.CurrentCulture);
			Assert.InRange(vTime, vBefore, DateTime.Now);
		}

		[Fact]
		public void ShowExcel_ShowsTheFirstSheetWithAlerts()
		{
			SulExcelApplication vReport = new SulExcelApplication("Shown");
			vReport.addSheet("Second");
			ApplicationClass vExcel = ApplicationClass.mRunning.Last();
			vReport.showExcel();
			Assert.True(vExcel.Visible);
			Assert.True(vExcel.DisplayAlerts);
			// Showing switches back to the first sheet, even though addSheet left "Second" active.
			Assert.Equal("Shown", vExcel.ActiveSheet.Name);
		}

		[Theory]
		[InlineData(ReportFormatTypes.HTML)]
		[InlineData(ReportFormatTypes.PDF)]
		public void OtherFormats_StartNoExcel(ReportFormatTypes pFormat)
		{
			int vRunning = ApplicationClass.mRunning.Count;
			// mReportFormatType is static, so it is set for this test and put back to MSExcel in
			// the finally block.
			SulExcelApplication.mReportFormatType = pFormat;
			try
			{
				// Every call below must run without Excel and without failing, and setHeader still
				// returns 6.
				SulExcelApplication vReport = new SulExcelApplication("Web");
				vReport.addSheet("Second");
				vReport.setActiveSheet(1);
				vReport.setCellValue(1, 1, "value");
				vReport.setCellFormula(2, 1, 1, 1, "+", 1, 2);
				vReport.setBorders(1, 1, 2, 2, Color.Red);
				vReport.setRowFontBold(1);
				vReport.setCellColor(1, 1, Color.Red);
				vReport.setColProperties(1, 10, 8, "0", HorizontalAlignment.Left);
				vReport.mergeAndCenter(1, 1, 1, 2);
				vReport.setPageOrientation(true);
				Assert.Equal(6, vReport.setHeader());
				vReport.showExcel();
				// The count is unchanged, so no Excel was started.
				Assert.Equal(vRunning, ApplicationClass.mRunning.Count);
			}
			finally
			{
				SulExcelApplication.mReportFormatType = ReportFormatTypes.MSExcel;
			}
		}
	}
}
