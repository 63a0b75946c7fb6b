/*
 * Sets the active venue's currency symbol before anything reads it. It then fills a header, three
 * item rows and a total row whose SUM formula spans the item rows. After that it formats, borders
 * and charts that block, and adds a second sheet for notes before showing Excel.
 */
using System.Drawing;
using PritaBex;
using SdlDefault;

namespace PritaBex.Example
{
	/// <summary>
	/// Builds one small sales report as a calling program does, and shows it in Excel.
	/// </summary>
	class Program
	{
		static void Main()
		{
			AppConfig.ActiveVenue.CRSLITECurrencySymbol = "R";
			SulExcelApplication vExcel = new SulExcelApplication("Sales: June/July [draft]");
			// setHeader returns the first row free for the caller; the column titles go there and
			// the items go below.
			int vRow = vExcel.setHeader();
			vExcel.setCellValue(vRow, 1, "Item");
			vExcel.setCellValue(vRow, 2, "Amount");
			vExcel.setRowFontBold(vRow);
			string[] vItems = { "Coffee", "Tea", "Cake" };
			double[] vAmounts = { 1250.5, 830, 412.75 };
			for (int vIndex = 0; vIndex < vItems.Length; vIndex++)
			{
				vExcel.setCellValue(vRow + 1 + vIndex, 1, vItems[vIndex]);
				vExcel.setCellValue(vRow + 1 + vIndex, 2, vAmounts[vIndex]);
			}
			int vTotalRow = vRow + 1 + vItems.Length;
			vExcel.setCellValue(vTotalRow, 1, "Total");
			// getCellName turns a row and column into A1 form. With setHeader returning 6, this
			// gives =SUM(B7:B9).
			vExcel.setCellValue(vTotalRow, 2, "=SUM(" + vExcel.getCellName(vRow + 1, 2) + ":" + vExcel.getCellName(vTotalRow - 1, 2) + ")");
			vExcel.setRowFontBold(vTotalRow);
			vExcel.setColWidth(1, 20);
			// getCurrencyFormat with no argument reads the venue symbol set at the top, so that
			// line must run first.
			vExcel.setColFormat(2, vExcel.getCurrencyFormat());
			vExcel.setBordersThin(vRow, 1, vTotalRow, 2, Color.Gray);
			vExcel.setBorderOutside(vRow, 1, vTotalRow, 2, Color.Black);
			vExcel.CreateChart(250, 20, 300, 200, (vRow + 1).ToString(), (vTotalRow - 1).ToString(), "A", "B", "Sales by item", ChartTypes.xl3DColumn);
			// addSheet makes Notes active, so the next write goes there.
			vExcel.addSheet("Notes");
			vExcel.setCellValue(1, 1, "Amounts include VAT.");
			vExcel.showExcel();
		}
	}
}
