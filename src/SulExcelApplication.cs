using System;
using System.Windows.Forms;
using System.Drawing;
using Excel = Microsoft.Office.Interop.Excel;
using SdlDefault;

namespace PritaBex
{
	/// <summary>
	/// Excel functions
	/// </summary>
	public class SulExcelApplication 
	{
		#region Fields
		Excel.ApplicationClass mExcelApplication = null;
		Excel.Worksheet mExcelWorksheet = null;
        /// <summary>
        /// This is static, so it is shared by all instances. Changing it affects every report built
        /// afterwards.
        /// </summary>
        public static ReportFormatTypes mReportFormatType = ReportFormatTypes.MSExcel;
		string mReportName = string.Empty;

        /// <summary>
        /// This is static and shared as well. CreateChart takes its chart type as a parameter and
        /// does not read this field.
        /// </summary>
        public static ChartTypes mChartType = ChartTypes.xl3DColumn;

		#endregion Fields

		#region Methods
        /// <summary>
        /// Starts a hidden Excel instance holding one workbook with a single worksheet, named after
        /// the report. Every later call writes to this workbook until showExcel hands it to the
        /// user.
        /// </summary>
        public SulExcelApplication(string pReportName)
		{
			switch (mReportFormatType)
			{
				case ReportFormatTypes.MSExcel:
					if (mExcelApplication == null)
					{
						mExcelApplication = new Excel.ApplicationClass();
						// Excel stays hidden while the sheet is being built. It only becomes
						// visible in showExcel.
						mExcelApplication.Visible = false;
					}
					// Sets the default font for the whole workbook. The row and column font-size
					// methods override it locally.
					mExcelApplication.StandardFontSize = 8;
					// The xlWBATWorksheet template gives a workbook with exactly one sheet, so
					// Worksheets[1] below is the sheet just created.
					mExcelApplication.Workbooks.Add(Excel.XlWBATemplate.xlWBATWorksheet);
					mExcelWorksheet = (Excel.Worksheet)mExcelApplication.Workbooks[1].Worksheets[1];
					// Sheet names must pass through doReplace, or Excel rejects names with
					// forbidden characters or more than 31 characters.
					mExcelWorksheet.Name = doReplace(pReportName);
					break;
			}
		}
        /// <summary>
        /// Column letters and row numbers come as separate strings and are concatenated. For
        /// example, "A", "B", "5" and "10" chart A5:A10 against B5:B10. pLeft, pTop, pWidth and
        /// pHeight are the chart's position and size on the sheet.
        /// </summary>
        public void CreateChart(int pLeft, int pTop, int pWidth, int pHeight, string pStartRow, string pEndRow, string pFirstCol, string pSecondCol, string pGraphTitle, ChartTypes pChartType)
        {
            Excel.ChartObjects xlCharts = (Excel.ChartObjects)mExcelWorksheet.ChartObjects(Type.Missing);
            Excel.ChartObject myChart = xlCharts.Add(pLeft, pTop, pWidth, pHeight);
            Excel.Chart chartPage = myChart.Chart;

            Excel.Range chartRange1;
            Excel.Range chartRange2;
            Excel.Range chartFullRange;

            chartRange1 = mExcelWorksheet.get_Range(pFirstCol + pStartRow, pFirstCol + pEndRow);
            chartRange2 = mExcelWorksheet.get_Range(pSecondCol + pStartRow, pSecondCol + pEndRow);
            // Union only needs two ranges. The remaining 28 optional COM arguments must still be
            // passed as Type.Missing.
            chartFullRange = mExcelApplication.Union(chartRange1, chartRange2, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);

            chartPage.SetSourceData(chartFullRange, Type.Missing);
            switch (pChartType)
            {
                case ChartTypes.xl3DColumn:   // 形柱圖
                    chartPage.ChartType = Excel.XlChartType.xl3DColumn;
                    break;
                // A pie chart gets its values as data labels instead of a legend.
                case ChartTypes.xl3DPie:   // 圓餅圖
                    chartPage.ChartType = Excel.XlChartType.xl3DPie;
                    chartPage.HasLegend = false;
                    chartPage.ApplyDataLabels(Excel.XlDataLabelsType.xlDataLabelsShowValue, Type.Missing, true, true, false, true, false, true, true, Type.Missing);
                    break;
            }

            chartPage.HasTitle = true;
            chartPage.ChartTitle.Text = pGraphTitle;
        }
		/// <summary>
		/// Processes strings for invalid characters
		/// </summary>
		/// <param name="pStr">string to be validated</param>
		/// <returns></returns>
		private string doReplace(string pStr)
		{
			string vStr = pStr;
			vStr = vStr.Replace(":", "");
			vStr = vStr.Replace(@"\", "-");
			vStr = vStr.Replace("/", "-");
			vStr = vStr.Replace("?", "");
			vStr = vStr.Replace("*", "");
			vStr = vStr.Replace("[", "(");
			vStr = vStr.Replace("]", ")");
			vStr = vStr.Trim();
			// excel max sheet name 31 chars
			if (vStr.Length > 31)
			{
				vStr = vStr.Substring(0,31);
			}
			// This trims a second time because cutting at 31 characters can leave a trailing
			// space.
			return vStr.Trim();
		}
		/// <summary>
		/// Brings up Excel with the Application based on the type of format selected
		/// </summary>
        public void showExcel()
		{
			switch (mReportFormatType)
			{
				case ReportFormatTypes.MSExcel:
					// Excel keeps its own prompts once the user takes over the workbook, so closing
					// the unsaved report asks whether to save it.
					mExcelApplication.DisplayAlerts = true;
					// set the first sheet as the active sheet
                    setActiveSheet(1);
					// set the current worksheet
					mExcelWorksheet.Activate();
					// make it visible
					mExcelApplication.Visible = true;
                    // Dropping the reference leaves the visible Excel process to the user instead
                    // of this object.
                    mExcelApplication = null;
					break;
				default:
					break;

			}
		}

		/// <summary>
		/// Sets a cell value based on its position
		/// </summary>
		/// <param name="pRow"></param>
		/// <param name="pCol"></param>
		/// <param name="pCellValue"></param>
		public void setCellValue(int pRow, int pCol, object pCellValue)
		{
		    switch (mReportFormatType)
		    {
		        case ReportFormatTypes.MSExcel:
		            if (pCellValue != null)
		            {
		                if (pRow > 0 && pCol > 0)
		                {
		                    mExcelWorksheet.Cells[pRow, pCol] = pCellValue.ToString();
		                }
		            }
		            break;
		    }
		}

		/// <summary>
		/// Sets a cell formula
		/// </summary>
		/// <param name="pRow">Current row</param>
		/// <param name="pCol">Current column</param>
		/// <param name="pRow1">row 1</param>
		/// <param name="pCol1">column 1</param>
		/// <param name="pFormula">formula to be added</param>
		/// <param name="pRow2">row 2</param>
		/// <param name="pCol2">column 2</param>
		/// <returns></returns>
		public void setCellFormula(int pRow, int pCol, int pRow1, int pCol1, string pFormula, int pRow2, int pCol2)
		{
			switch (mReportFormatType)
			{
				case ReportFormatTypes.MSExcel:
					if (pRow > 0 && pCol > 0)
					{
						if (pRow1 > 0 && pCol1 > 0)
						{
							if (pRow2 > 0 && pCol2 > 0)
							{
								mExcelWorksheet.Cells[pRow, pCol] = "=(" + this.getCellName(pRow1, pCol1) + pFormula + this.getCellName(pRow2, pCol2) + ")";
							}
						}
					}
					break;
			}
		}

        /// <summary>
        /// Builds a guarded division formula. For example, "B2" and "C2" give =IF(C2=0,"0",B2/C2).
        /// When the denominator is zero, the cell shows the text "0" instead of #DIV/0!.
        /// </summary>
        public string getDivideString(string numerator, string denominator)
        {
            return "=IF(" + denominator + "=0,\"0\"," + numerator + "/" + denominator + ")";
        }
		
		
		/// <summary>
		/// Gets the correct format name based on the number value provided
		/// </summary>
		/// <param name="pCol">number of the column</param>
		/// <returns></returns>
		public string getCellName(int pRow, int pCol)
		{
			string vSheetCol = "";
			string vSecond = "";
			if (pRow > 0 && pCol > 0)
			{
				if (pCol <= 26)
				{
					//Sheet column
					vSheetCol = ((char)('A' + pCol - 1)).ToString();
				}
				else
				{
					// A column that is an exact multiple of 26 ends in Z. The first letter then
					// comes from (pCol-1)/26 so the carry is not counted twice. For example, 52
					// gives "A" then "Z".
					if ((pCol % 26) <= 0)
					{
						vSheetCol = ((char)('A' + (pCol-1) / 26 - 1)).ToString();
						vSecond = "Z";
					}
					else
					{
						// In the other case, the quotient picks the first letter and the remainder
						// picks the second. For example, 28 gives quotient 1, so "A", and
						// remainder 2, so "B".
						vSheetCol = ((char)('A' + pCol / 26 - 1)).ToString();
						vSecond = ((char)('A' + (pCol % 26) - 1)).ToString();
					}
				}
			}
			return vSheetCol + vSecond + pRow.ToString();
		}
		/// <summary>
		/// Adds a sheet and sets it as the active sheet
		/// </summary>
		/// <param name="pName"></param>
		public void addSheet(string pName)
		{
			switch (mReportFormatType)
			{
					case ReportFormatTypes.MSExcel:
					mExcelWorksheet = (Excel.Worksheet)mExcelApplication.Workbooks[1].Worksheets[mExcelApplication.Workbooks[1].Worksheets.Count];
					mExcelApplication.Workbooks[mExcelApplication.Workbooks.Count].Worksheets.Add(Type.Missing, mExcelWorksheet, Type.Missing, Type.Missing);
					// After the Add call, the last sheet in the workbook is the one just added, so
					// it is re-read from the end.
					mExcelWorksheet = (Excel.Worksheet)mExcelApplication.Workbooks[1].Worksheets[mExcelApplication.Workbooks[1].Worksheets.Count];
					mExcelWorksheet.Name = doReplace(pName);
					break;
			}
		}
		/// <summary>
		/// SEts the sheet base on the index number provided
		/// </summary>
		/// <param name="pNum">index number - 1 is the first sheet</param>
		public void setActiveSheet(int pNum)
		{
			switch (mReportFormatType)
			{
					case ReportFormatTypes.MSExcel:
					mExcelWorksheet = (Excel.Worksheet)mExcelApplication.Workbooks[1].Worksheets[pNum];
					break;
			}
		}
		/// <summary>
		/// Sets the borders around a specified row and column
		/// </summary>
		/// <param name="pRow1"></param>
		/// <param name="pCol1"></param>
		/// <param name="pRow2"></param>
		/// <param name="pCol2"></param>
		/// <param name="pColor"></param>
		public void setBorders(int pRow1, int pCol1, int pRow2, int pCol2, Color pColor)
		{
			switch (mReportFormatType)
			{
 
			case ReportFormatTypes.MSExcel:
						// If any corner is below 1, the call does nothing. Borders are drawn on
						// every cell edge inside the rectangle, including the inner ones.
						if (pRow1 > 0 && pCol1 > 0 && pRow2 > 0 && pCol2 > 0)
						{
							Excel.Range vRange = mExcelWorksheet.get_Range(mExcelWorksheet.Cells[pRow1,pCol1], mExcelWorksheet.Cells[pRow2,pCol2]);
							vRange.Borders.LineStyle=Excel.XlLineStyle.xlContinuous;
							vRange.Borders.Color = Color.FromArgb(pColor.A, pColor.B, pColor.G, pColor.R).ToArgb();
							vRange.Borders.Weight=Excel.XlBorderWeight.xlMedium; 
						}
						break;
			}
		}
		/// <summary>
		/// Sets the borders around a specified row and column
		/// </summary>
		/// <param name="pRow1"></param>
		/// <param name="pCol1"></param>
		/// <param name="pRow2"></param>
		/// <param name="pCol2"></param>
		/// <param name="pColor"></param>
		public void setBordersThin(int pRow1, int pCol1, int pRow2, int pCol2, Color pColor)
		{
			switch (mReportFormatType)
			{
 
			case ReportFormatTypes.MSExcel:
						if (pRow1 > 0 && pCol1 > 0 && pRow2 > 0 && pCol2 > 0)
						{
							Excel.Range vRange = mExcelWorksheet.get_Range(mExcelWorksheet.Cells[pRow1,pCol1], mExcelWorksheet.Cells[pRow2,pCol2]);
							vRange.Borders.LineStyle=Excel.XlLineStyle.xlContinuous;
							vRange.Borders.Color = Color.FromArgb(pColor.A, pColor.B, pColor.G, pColor.R).ToArgb();
							vRange.Borders.Weight=Excel.XlBorderWeight.xlThin; 
						}
						break;
			}
		}
		
		/// <summary>
		/// format currency value from contorl panel
		/// </summary>
		/// <returns></returns>
		public string getCurrencyFormat()
		{
            // Uses the currency symbol configured for the active venue.
            return getCurrencyFormat(AppConfig.ActiveVenue.CRSLITECurrencySymbol );
		}
		/// <summary>
		/// Returns a two-part number format, with the positive form before the semicolon and the
		/// negative form after it. For example, "R" gives "[$R] # ### ### ##0.00;[$R] -# ### ###
		/// ##0.00". A null or empty symbol leaves out the bracketed prefix.
		/// </summary>
		public string getCurrencyFormat(string pCurrencySymbol)
		{
			string vCurrency=""; 
			if (!string.IsNullOrEmpty(pCurrencySymbol)) vCurrency="[$" + pCurrencySymbol + "] ";
			string vFigureFormat="# ### ### ##0.00";
			return vCurrency + vFigureFormat + ";" + vCurrency + "-" + vFigureFormat;
		}
		/// <summary>
		/// Sets the outside borders around a specified row and columns
		/// </summary>
		/// <param name="pRow1"></param>
		/// <param name="pCol1"></param>
		/// <param name="pRow2"></param>
		/// <param name="pCol2"></param>
		/// <param name="pColor"></param>
		public void setBorderOutside(int pRow1, int pCol1, int pRow2, int pCol2, Color pColor)
		{
			switch (mReportFormatType)
			{
 
			case ReportFormatTypes.MSExcel:
							if (pRow1 > 0 && pCol1 > 0 && pRow2 > 0 && pCol2 > 0) 
							{
								Excel.Range vRange = mExcelWorksheet.get_Range(mExcelWorksheet.Cells[pRow1,pCol1], mExcelWorksheet.Cells[pRow2,pCol2]);
								vRange.Borders[Excel.XlBordersIndex.xlEdgeBottom].LineStyle=Excel.XlLineStyle.xlContinuous;
								vRange.Borders[Excel.XlBordersIndex.xlEdgeLeft].LineStyle=Excel.XlLineStyle.xlContinuous;
								vRange.Borders[Excel.XlBordersIndex.xlEdgeRight].LineStyle=Excel.XlLineStyle.xlContinuous;
								vRange.Borders[Excel.XlBordersIndex.xlEdgeTop].LineStyle=Excel.XlLineStyle.xlContinuous;
								vRange.Borders[Excel.XlBordersIndex.xlEdgeBottom].Color = Color.FromArgb(pColor.A, pColor.B, pColor.G, pColor.R).ToArgb();
								vRange.Borders[Excel.XlBordersIndex.xlEdgeLeft].Color = Color.FromArgb(pColor.A, pColor.B, pColor.G, pColor.R).ToArgb();
								vRange.Borders[Excel.XlBordersIndex.xlEdgeRight].Color = Color.FromArgb(pColor.A, pColor.B, pColor.G, pColor.R).ToArgb();
								vRange.Borders[Excel.XlBordersIndex.xlEdgeTop].Color = Color.FromArgb(pColor.A, pColor.B, pColor.G, pColor.R).ToArgb();
								vRange.Borders[Excel.XlBordersIndex.xlEdgeBottom].Weight=Excel.XlBorderWeight.xlMedium; 
								vRange.Borders[Excel.XlBordersIndex.xlEdgeLeft].Weight=Excel.XlBorderWeight.xlMedium; 
								vRange.Borders[Excel.XlBordersIndex.xlEdgeRight].Weight=Excel.XlBorderWeight.xlMedium; 
								vRange.Borders[Excel.XlBordersIndex.xlEdgeTop].Weight=Excel.XlBorderWeight.xlMedium; 
							}
						break;
			}
		}
		/// <summary>
		/// Sets the outside borders around a specified row and columns
		/// </summary>
		/// <param name="pRow1"></param>
		/// <param name="pCol1"></param>
		/// <param name="pRow2"></param>
		/// <param name="pCol2"></param>
		/// <param name="pColor"></param>
		public void setBorderOutsideThin(int pRow1, int pCol1, int pRow2, int pCol2, Color pColor)
		{
			switch (mReportFormatType)
			{
 
			case ReportFormatTypes.MSExcel:
							if (pRow1 > 0 && pCol1 > 0 && pRow2 > 0 && pCol2 > 0) 
							{
								Excel.Range vRange = mExcelWorksheet.get_Range(mExcelWorksheet.Cells[pRow1,pCol1], mExcelWorksheet.Cells[pRow2,pCol2]);
								vRange.Borders[Excel.XlBordersIndex.xlEdgeBottom].LineStyle=Excel.XlLineStyle.xlContinuous;
								vRange.Borders[Excel.XlBordersIndex.xlEdgeLeft].LineStyle=Excel.XlLineStyle.xlContinuous;
								vRange.Borders[Excel.XlBordersIndex.xlEdgeRight].LineStyle=Excel.XlLineStyle.xlContinuous;
								vRange.Borders[Excel.XlBordersIndex.xlEdgeTop].LineStyle=Excel.XlLineStyle.xlContinuous;
								vRange.Borders[Excel.XlBordersIndex.xlEdgeBottom].Color = Color.FromArgb(pColor.A, pColor.B, pColor.G, pColor.R).ToArgb();
								vRange.Borders[Excel.XlBordersIndex.xlEdgeLeft].Color = Color.FromArgb(pColor.A, pColor.B, pColor.G, pColor.R).ToArgb();
								vRange.Borders[Excel.XlBordersIndex.xlEdgeRight].Color = Color.FromArgb(pColor.A, pColor.B, pColor.G, pColor.R).ToArgb();
								vRange.Borders[Excel.XlBordersIndex.xlEdgeTop].Color = Color.FromArgb(pColor.A, pColor.B, pColor.G, pColor.R).ToArgb();
								vRange.Borders[Excel.XlBordersIndex.xlEdgeBottom].Weight=Excel.XlBorderWeight.xlThin; 
								vRange.Borders[Excel.XlBordersIndex.xlEdgeLeft].Weight=Excel.XlBorderWeight.xlThin; 
								vRange.Borders[Excel.XlBordersIndex.xlEdgeRight].Weight=Excel.XlBorderWeight.xlThin; 
								vRange.Borders[Excel.XlBordersIndex.xlEdgeTop].Weight=Excel.XlBorderWeight.xlThin; 
							}
						break;
			}
		}
		
		/// <summary>
		/// Sets borders around a specified cell
		/// </summary>
		/// <param name="pRow"></param>
		/// <param name="pCol"></param>
		/// <param name="pColor"></param>
		public void setCellBorders(int pRow, int pCol, Color pColor)
		{
			switch (mReportFormatType)
			{
 
			case ReportFormatTypes.MSExcel:
						if (pRow > 0 && pCol > 0)
						{
							Excel.Range vRange = (Excel.Range)mExcelWorksheet.Cells[pRow,pCol];
							vRange.Borders.LineStyle=Excel.XlLineStyle.xlContinuous;
							vRange.Borders.Color = Color.FromArgb(pColor.A, pColor.B, pColor.G, pColor.R).ToArgb();
							vRange.Borders.Weight=Excel.XlBorderWeight.xlMedium; 
						}
						break;
			}
		}
		/// <summary>
		/// Sets borders around a specified cell
		/// </summary>
		/// <param name="pRow"></param>
		/// <param name="pCol"></param>
		/// <param name="pColor"></param>
		public void setCellBordersThin(int pRow, int pCol, Color pColor)
		{
			switch (mReportFormatType)
			{
 
			case ReportFormatTypes.MSExcel:
						if (pRow > 0 && pCol > 0)
						{
							Excel.Range vRange = (Excel.Range)mExcelWorksheet.Cells[pRow,pCol];
							vRange.Borders.LineStyle=Excel.XlLineStyle.xlContinuous;
							vRange.Borders.Color = Color.FromArgb(pColor.A, pColor.B, pColor.G, pColor.R).ToArgb();
							vRange.Borders.Weight=Excel.XlBorderWeight.xlThin; 
						}
						break;
			}
		}
		
				/// <summary>
		/// Sets the page orientation to landscape or portrait
		/// </summary>
		/// <param name="pIsLandscape"></param>
		public void setPageOrientation(bool pIsLandscape)
		{
			switch (mReportFormatType)
			{
 
			case ReportFormatTypes.MSExcel:
						// orientation
						if (pIsLandscape)
							mExcelWorksheet.PageSetup.Orientation = Excel.XlPageOrientation.xlLandscape;
						else
							mExcelWorksheet.PageSetup.Orientation = Excel.XlPageOrientation.xlPortrait;
						break;
			}
		}
		/// <summary>
		/// Sets the font size to the row specified
		/// </summary>
		/// <param name="pRow"></param>
		/// <param name="pFontSize"></param>
		public void setRowFontSize(int pRow, int pFontSize)
		{
			switch (mReportFormatType)
			{
 
			case ReportFormatTypes.MSExcel:
						Excel.Range vRange;
						if (pRow > 0)
						{
							vRange = (Excel.Range)mExcelWorksheet.Rows[pRow,Type.Missing];
							vRange.Font.Size = pFontSize;
						}
						break;
			}
		}
		/// <summary>
		/// Sets the font size to the column specified
		/// </summary>
		/// <param name="pCol"></param>
		/// <param name="pFontSize"></param>
		public void setColFontSize(int pCol, int pFontSize)
		{
			switch (mReportFormatType)
			{
 
			case ReportFormatTypes.MSExcel:
						Excel.Range vRange;
						if (pCol > 0)
						{
							vRange = (Excel.Range)mExcelWorksheet.Columns[pCol,Type.Missing];
							vRange.Font.Size = pFontSize;
						}
						break;
			}
		}
		
		/// <summary>
		/// Sets the font to bold starting at the row specified
		/// </summary>
		/// <param name="pRow"></param>
		public void setRowFontBold(int pRow)
		{
			switch (mReportFormatType)
			{
 
			case ReportFormatTypes.MSExcel:
						Excel.Range vRange;
						if (pRow > 0)
						{
							vRange = (Excel.Range)mExcelWorksheet.Rows[pRow,Type.Missing];
							vRange.Font.Bold = true;
						}
						break;
			}
		}
		/// <summary>
		/// Sets the font to bold starting at the column specified
		/// </summary>
		/// <param name="pCol"></param>
		public void setColFontBold(int pCol)
		{
			switch (mReportFormatType)
			{
 
			case ReportFormatTypes.MSExcel:
						Excel.Range vRange;
						if (pCol > 0)
						{
							vRange = (Excel.Range)mExcelWorksheet.Columns[pCol,Type.Missing];
							vRange.Font.Bold = true;
						}
						break;
			}
		}
		/// <summary>
		/// Sets the font to underline starting at the row specified
		/// </summary>
		/// <param name="pRow"></param>
		public void setRowFontUnderline(int pRow)
		{
			switch (mReportFormatType)
			{
 
			case ReportFormatTypes.MSExcel:
						Excel.Range vRange;
						if (pRow > 0)
						{
							vRange = (Excel.Range)mExcelWorksheet.Rows[pRow,Type.Missing];
							vRange.Font.Underline = true;
						}
						break;
			}
		}
		/// <summary>
		/// Sets the row wrap text
		/// </summary>
		/// <param name="pRow"></param>
		public void setRowWrapText(int pRow)
		{
			switch (mReportFormatType)
			{
 
			case ReportFormatTypes.MSExcel:
						if (pRow > 0)
						{
							Excel.Range vRange = (Excel.Range)mExcelWorksheet.Rows[pRow,Type.Missing];
							vRange.WrapText = true;
						}
						break;
				}
			}
		/// <summary>
		/// Sets the font to underline starting at the column specified
		/// </summary>
		/// <param name="pCol"></param>
		public void setColFontUnderline(int pCol)
		{
			switch (mReportFormatType)
			{
 
			case ReportFormatTypes.MSExcel:
						Excel.Range vRange;
						if (pCol > 0)
						{
							vRange = (Excel.Range)mExcelWorksheet.Columns[pCol,Type.Missing];
							vRange.Font.Underline = true;
						}
						break;
			}
		}
		/// <summary>
		/// Sets the row font color
		/// </summary>
		/// <param name="pRow"></param>
		/// <param name="pColor"></param>
		public void setRowFontColor(int pRow, Color pColor)
		{
			switch (mReportFormatType)
			{
 
			case ReportFormatTypes.MSExcel:
						Excel.Range vRange;
						if (pRow > 0)
						{
							vRange = (Excel.Range)mExcelWorksheet.Rows[pRow,Type.Missing];
							vRange.Font.Color=Color.FromArgb(pColor.A, pColor.B, pColor.G, pColor.R).ToArgb();
						}
						break;
			}
		}
		/// <summary>
		/// Sets the column font color
		/// </summary>
		/// <param name="pCol"></param>
		/// <param name="pColor"></param>
		public void setColFontColor(int pCol, Color pColor)
		{
			switch (mReportFormatType)
			{
 
			case ReportFormatTypes.MSExcel:
						Excel.Range vRange;
						if (pCol > 0)
						{
							vRange = (Excel.Range)mExcelWorksheet.Columns[pCol,Type.Missing];
							vRange.Font.Color=Color.FromArgb(pColor.A, pColor.B, pColor.G, pColor.R).ToArgb();
						}
						break;
			}
		}
		/// <summary>
		/// Sets the height of the row
		/// </summary>
		/// <param name="pRow"></param>
		/// <param name="pHeight"></param>
		public void setRowHeight(int pRow, int pHeight)
		{
			switch (mReportFormatType)
			{
 
			case ReportFormatTypes.MSExcel:
						Excel.Range vRange;
						if (pRow > 0)
						{
							vRange = (Excel.Range)mExcelWorksheet.Rows[pRow,Type.Missing];
							vRange.RowHeight = pHeight; 
						}
						break;
			}
		}
		/// <summary>
		/// Sets the width of the column
		/// </summary>
		/// <param name="pCol"></param>
		/// <param name="pWidth"></param>
		public void setColWidth(int pCol, int pWidth)
		{
			switch (mReportFormatType)
			{
 
			case ReportFormatTypes.MSExcel:
						Excel.Range vRange;
						if (pCol > 0)
						{
							vRange = (Excel.Range)mExcelWorksheet.Columns[pCol,Type.Missing];
							vRange.ColumnWidth = pWidth; 
						}
						break;
			}
		}
		/// <summary>
		/// Sets the background color of a cell
		/// </summary>
		/// <param name="pRow"></param>
		/// <param name="pCol"></param>
		/// <param name="pColor"></param>
		public void setCellColor(int pRow, int pCol, Color pColor)
		{
			switch (mReportFormatType)
			{
 
			case ReportFormatTypes.MSExcel:
						Excel.Range vRange;
						// Unlike most methods here, this one has no check for a row or column
						// below 1.
						vRange = (Excel.Range)mExcelWorksheet.Cells[pRow, pCol];
						int vFillColor = Convert.ToInt32(vRange.Interior.Color);
						if (vFillColor == 16777215)
						{
							vRange.Interior.Color=Color.FromArgb(pColor.A, pColor.B, pColor.G, pColor.R).ToArgb();  			
						}
						break;
			}
		}
		/// <summary>
		/// Sets the font color of the cell specified based on position
		/// </summary>
		/// <param name="pRow"></param>
		/// <param name="pCol"></param>
		/// <param name="pColor"></param>
		public void setCellFontColor(int pRow, int pCol, Color pColor)
		{
			switch (mReportFormatType)
			{
 
			case ReportFormatTypes.MSExcel:
						Excel.Range vRange;
						vRange = (Excel.Range)mExcelWorksheet.Cells[pRow, pCol];
						vRange.Font.Color=Color.FromArgb(pColor.A, pColor.B, pColor.G, pColor.R).ToArgb();  			
						break;
			}
		}
		/// <summary>
		/// Merges and centers the range provided
		/// </summary>
		/// <param name="pRow1"></param>
		/// <param name="pCol1"></param>
		/// <param name="pRow2"></param>
		/// <param name="pCol2"></param>
		public void mergeAndCenter(int pRow1, int pCol1, int pRow2, int pCol2)
		{
			switch (mReportFormatType)
			{
 
			case ReportFormatTypes.MSExcel:
						Excel.Range vRange;
						if (pRow1 > 0 && pCol1 > 0 && pRow2 > 0 && pCol2 > 0)
						{
							vRange = mExcelWorksheet.get_Range(mExcelWorksheet.Cells[pRow1,pCol1], mExcelWorksheet.Cells[pRow2,pCol2]);
							vRange.Merge(true);
							vRange.Merge(false);
							vRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter; 
							vRange.VerticalAlignment = Excel.XlVAlign.xlVAlignCenter; 
						}
						break;
			}
		}
		
		/// <summary>
		/// Sets the background color of a specified row
		/// </summary>
		/// <param name="pRow"></param>
		/// <param name="pColor"></param>
		public void setRowColor(int pRow, Color pColor)
		{
			switch (mReportFormatType)
			{
 
			case ReportFormatTypes.MSExcel:
						Excel.Range vRange;
						vRange = (Excel.Range)mExcelWorksheet.Rows[pRow,Type.Missing];
						vRange.Interior.Color=Color.FromArgb(pColor.A, pColor.B, pColor.G, pColor.R).ToArgb();  			
						break;
			}
		}
		/// <summary>
		/// Sets the background color of a column
		/// </summary>
		/// <param name="pCol"></param>
		/// <param name="pColor"></param>
		public void setColColor(int pCol, Color pColor)
		{
			switch (mReportFormatType)
			{
 
			case ReportFormatTypes.MSExcel:
						Excel.Range vRange;
						vRange = (Excel.Range)mExcelWorksheet.Columns[pCol,Type.Missing];
						vRange.Interior.Color=Color.FromArgb(pColor.A, pColor.B, pColor.G, pColor.R).ToArgb();  			
						break;
			}
		}
		/// <summary>
		/// Sets the alignment of the column based on position
		/// </summary>
		/// <param name="pCol"></param>
		/// <param name="pAlign"></param>
		public void setColAlignment(int pCol, HorizontalAlignment pAlign)
		{
			switch (mReportFormatType)
			{
 
			case ReportFormatTypes.MSExcel:
						Excel.Range vRange;
						vRange = (Excel.Range)mExcelWorksheet.Columns[pCol,Type.Missing];
						if (pAlign == HorizontalAlignment.Left)
						{
							vRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
						}
						else if(pAlign == HorizontalAlignment.Right)
						{
							vRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;
						}
						else if(pAlign == HorizontalAlignment.Center)
						{
							vRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
						}
						break;
			}
		}
		/// <summary>
		/// Sets the alignment of the row based on the position
		/// </summary>
		/// <param name="pRow"></param>
		/// <param name="pAlign"></param>
		public void setRowAlignment(int pRow, HorizontalAlignment pAlign)
		{
			switch (mReportFormatType)
			{
 
			case ReportFormatTypes.MSExcel:
						Excel.Range vRange;
						vRange = (Excel.Range)mExcelWorksheet.Rows[pRow,Type.Missing];
						if (pAlign == HorizontalAlignment.Left)
						{
							vRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
						}
						else if(pAlign == HorizontalAlignment.Right)
						{
							vRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;
						}
						else if(pAlign == HorizontalAlignment.Center)
						{
							vRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
						}
						break;
			}
		}
		/// <summary>
		/// Sets the cell alignment based on position
		/// </summary>
		/// <param name="pRow"></param>
		/// <param name="pCol"></param>
		/// <param name="pAlign"></param>
		public void setCellAlignment(int pRow, int pCol, HorizontalAlignment pAlign)
		{
			switch (mReportFormatType)
			{
 
			case ReportFormatTypes.MSExcel:
						Excel.Range vRange;
						vRange = (Excel.Range)mExcelWorksheet.Cells[pRow,pCol];
						if (pAlign == HorizontalAlignment.Left)
						{
							vRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
						}
						else if(pAlign == HorizontalAlignment.Right)
						{
							vRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;
						}
						else if(pAlign == HorizontalAlignment.Center)
						{
							vRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
						}
						break;
			}
		}
		/// <summary>
		/// sets the cell format based on position
		/// </summary>
		/// <param name="pRow"></param>
		/// <param name="pCol"></param>
		/// <param name="pFormat"></param>
		public void setCellFormat(int pRow, int pCol, string pFormat)
		{
			switch (mReportFormatType)
			{
 
			case ReportFormatTypes.MSExcel:
						Excel.Range vRange;
						vRange = (Excel.Range)mExcelWorksheet.Cells[pRow,pCol];
						vRange.NumberFormat = pFormat; 
						break;
			}
		}
		/// <summary>
		/// Sets the number format of the row
		/// </summary>
		/// <param name="pRow"></param>
		/// <param name="pFormat"></param>
		public void setRowFormat(int pRow, string pFormat)
		{
			switch (mReportFormatType)
			{
 
			case ReportFormatTypes.MSExcel:
						Excel.Range vRange;
						vRange = (Excel.Range)mExcelWorksheet.Rows[pRow,Type.Missing];
						vRange.NumberFormat = pFormat; 
						break;
			}
		}
		/// <summary>
		/// Sets the number format of the column
		/// </summary>
		/// <param name="pCol"></param>
		/// <param name="pFormat"></param>
		public void setColFormat(int pCol, string pFormat)
		{
			switch (mReportFormatType)
			{
 
			case ReportFormatTypes.MSExcel:
						Excel.Range vRange;
						vRange = (Excel.Range)mExcelWorksheet.Columns[pCol,Type.Missing];
						vRange.NumberFormat = pFormat; 
						break;
			}
		}
		/// <summary>
		/// Sets several properties of the column specified
		/// </summary>
		/// <param name="pCol"></param>
		/// <param name="pWidth"></param>
		/// <param name="pFontSize"></param>
		/// <param name="pFormat"></param>
		/// <param name="pAlignment"></param>
		public void setColProperties(int pCol, int pWidth, int pFontSize, string pFormat, HorizontalAlignment pAlignment)
		{
			switch (mReportFormatType)
			{
 
			case ReportFormatTypes.MSExcel:
						Excel.Range vRange;
						vRange = (Excel.Range)mExcelWorksheet.Columns[pCol,Type.Missing];
						vRange.NumberFormat = pFormat; 
						vRange.ColumnWidth = pWidth; 
						vRange.Font.Size = pFontSize; 
						if (pAlignment == HorizontalAlignment.Left)
						{
							vRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
						}
						else if(pAlignment == HorizontalAlignment.Right)
						{
							vRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;
						}
						else if(pAlignment == HorizontalAlignment.Center)
						{
							vRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
						}
						break;
			}
		}
        
        /// <summary>
		/// Sets the header of a report
		/// </summary>
		/// <returns></returns>
		public int setHeader()
		{
			switch (mReportFormatType)
			{
 
			case ReportFormatTypes.MSExcel:
						setRowFontSize(1, 10);
						setRowFontBold(1);
						setCellValue(3, 1, mExcelWorksheet.Name );
						setRowFontSize(3, 10);
						setRowFontBold(3);
						setRowFontBold(4);
						// The timestamp uses day/month/year order with two spaces before the time,
						// for example "04/06/2019  14:05:09".
						setCellValue(4, 1, "Generated on " + DateTime.Now.ToString("dd/MM/yyyy  HH:mm:ss"));
						break;
			}
			return 6;
		}

		#endregion Methods

      
	}
}
