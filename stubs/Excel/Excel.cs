// A plain stand-in for Microsoft Excel, the host program that the PritaBex library drives over
// COM. Excel is not on these machines and Mono has no COM, so this keeps the workbook as plain
// state in memory and, when Excel would appear to the user, writes it to standard output. It holds
// only the types, members and enum names that the library calls.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Office.Interop.Excel
{
	public enum XlWBATemplate { xlWBATWorksheet }
	public enum XlChartType { xl3DColumn, xl3DPie }
	public enum XlDataLabelsType { xlDataLabelsShowValue }
	public enum XlLineStyle { xlContinuous }
	public enum XlBorderWeight { xlThin, xlMedium }
	public enum XlBordersIndex { xlEdgeLeft, xlEdgeTop, xlEdgeBottom, xlEdgeRight }
	public enum XlPageOrientation { xlPortrait, xlLandscape }
	public enum XlHAlign { xlHAlignLeft, xlHAlignRight, xlHAlignCenter }
	public enum XlVAlign { xlVAlignCenter }

	/// <summary>
	/// One running Excel, hidden until Visible is set.
	/// </summary>
	public class ApplicationClass
	{
		/// <summary>
		/// Every Excel started, in order, as Excel's running instances.
		/// </summary>
		public static readonly List<ApplicationClass> mRunning = new List<ApplicationClass>();
		bool mVisible;

		public ApplicationClass()
		{
			Workbooks = new Workbooks(this);
			mRunning.Add(this);
		}
		public Workbooks Workbooks { get; }
		public Worksheet ActiveSheet { get; internal set; }
		public bool DisplayAlerts { get; set; } = true;
		public double StandardFontSize { get; set; } = 11;
		public bool Visible
		{
			get { return mVisible; }
			set
			{
				if (value && !mVisible)
				{
					Show();
				}
				mVisible = value;
			}
		}
		public Range Union(Range pArg1, Range pArg2, params object[] pMissing)
		{
			return new Range(pArg1.mSheet, pArg1.mAddress + "," + pArg2.mAddress, pArg1, pArg2);
		}
		/// <summary>
		/// Writes the workbooks as the user would see them: each sheet with its touched ranges
		/// and its charts.
		/// </summary>
		void Show()
		{
			foreach (Worksheet vSheet in Workbooks.mItems.SelectMany(b => b.Worksheets.mItems))
			{
				Console.WriteLine("Sheet \"{0}\"{1}, {2}", vSheet.Name, vSheet == ActiveSheet ? " (active)" : "", vSheet.PageSetup.Orientation);
				foreach (Range vRange in vSheet.mRanges.Where(r => r.mProperties.Count > 0))
				{
					Console.WriteLine("  {0}: {1}", vRange.mAddress, string.Join("; ", vRange.mProperties.Select(p => p.Key + "=" + p.Value)));
				}
				foreach (ChartObject vObject in vSheet.mChartObjects.mItems)
				{
					Chart vChart = vObject.Chart;
					Console.WriteLine("  Chart {0} \"{1}\" at {2},{3} size {4}x{5}, source '{6}'!{7}, legend {8}, data labels {9}", vChart.ChartType, vChart.HasTitle ? vChart.ChartTitle.Text : "", vObject.mLeft, vObject.mTop, vObject.mWidth, vObject.mHeight, vChart.mSource.mSheet.Name, vChart.mSource.mAddress, vChart.HasLegend, vChart.mDataLabels ?? "none");
				}
			}
		}
	}

	public class Workbooks
	{
		readonly ApplicationClass mApplication;
		internal readonly List<Workbook> mItems = new List<Workbook>();

		internal Workbooks(ApplicationClass pApplication)
		{
			mApplication = pApplication;
		}
		public int Count { get { return mItems.Count; } }
		public Workbook this[int pIndex] { get { return mItems[pIndex - 1]; } }
		/// <summary>
		/// Adds a workbook of one worksheet, which becomes the active sheet.
		/// </summary>
		public void Add(object pTemplate)
		{
			Workbook vBook = new Workbook(mApplication);
			mItems.Add(vBook);
			vBook.Worksheets[1].Activate();
		}
	}

	public class Workbook
	{
		internal Workbook(ApplicationClass pApplication)
		{
			Worksheets = new Sheets(pApplication);
			Worksheets.mItems.Add(new Worksheet(pApplication, "Sheet1"));
		}
		public Sheets Worksheets { get; }
	}

	public class Sheets
	{
		readonly ApplicationClass mApplication;
		internal readonly List<Worksheet> mItems = new List<Worksheet>();

		internal Sheets(ApplicationClass pApplication)
		{
			mApplication = pApplication;
		}
		public int Count { get { return mItems.Count; } }
		public Worksheet this[int pIndex] { get { return mItems[pIndex - 1]; } }
		/// <summary>
		/// Puts a new sheet after pAfter and makes it the active sheet.
		/// </summary>
		public void Add(object pBefore, object pAfter, object pCount, object pType)
		{
			Worksheet vSheet = new Worksheet(mApplication, "Sheet" + (mItems.Count + 1));
			mItems.Insert(mItems.IndexOf(pAfter as Worksheet) + 1, vSheet);
			vSheet.Activate();
		}
	}

	public class Worksheet
	{
		readonly ApplicationClass mApplication;
		/// <summary>
		/// Each range that a call reached on this sheet, in the order first reached.
		/// </summary>
		public readonly List<Range> mRanges = new List<Range>();
		public readonly ChartObjects mChartObjects = new ChartObjects();

		internal Worksheet(ApplicationClass pApplication, string pName)
		{
			mApplication = pApplication;
			Name = pName;
			Cells = new Range(this, "Cells") { mItem = (r, c) => Find(Column((int)c) + r) };
			Rows = new Range(this, "Rows") { mItem = (r, c) => Find(r + ":" + r) };
			Columns = new Range(this, "Columns") { mItem = (r, c) => Find(Column((int)r) + ":" + Column((int)r)) };
		}
		public string Name { get; set; }
		public PageSetup PageSetup { get; } = new PageSetup();
		public Range Cells { get; }
		public Range Rows { get; }
		public Range Columns { get; }
		public void Activate()
		{
			mApplication.ActiveSheet = this;
		}
		/// <summary>
		/// The range from one cell to another, each given as a range or an A1 address.
		/// </summary>
		public Range get_Range(object pCell1, object pCell2)
		{
			string vFirst = pCell1 is Range ? ((Range)pCell1).mAddress : (string)pCell1;
			string vLast = pCell2 is Range ? ((Range)pCell2).mAddress : pCell2 as string;
			return Find(vLast == null || vLast == vFirst ? vFirst : vFirst + ":" + vLast);
		}
		public ChartObjects ChartObjects(object pIndex)
		{
			return mChartObjects;
		}
		/// <summary>
		/// The one range of this sheet at pAddress.
		/// </summary>
		Range Find(string pAddress)
		{
			Range vRange = mRanges.Find(r => r.mAddress == pAddress);
			if (vRange == null)
			{
				vRange = new Range(this, pAddress);
				mRanges.Add(vRange);
			}
			return vRange;
		}
		/// <summary>
		/// The letters of column pCol: 1 is A, 27 is AA.
		/// </summary>
		static string Column(int pCol)
		{
			string vLetter = ((char)('A' + (pCol - 1) % 26)).ToString();
			return pCol > 26 ? Column((pCol - 1) / 26) + vLetter : vLetter;
		}
	}

	public class PageSetup
	{
		public XlPageOrientation Orientation { get; set; }
	}

	/// <summary>
	/// A range keeps each property that a call set on it, by name, with the cell's value as
	/// "Value".
	/// </summary>
	public class Range
	{
		public readonly Worksheet mSheet;
		public readonly string mAddress;
		internal readonly Range[] mAreas;
		public readonly SortedDictionary<string, object> mProperties = new SortedDictionary<string, object>(StringComparer.Ordinal);
		/// <summary>
		/// For a sheet's Cells, Rows and Columns: the range at an index.
		/// </summary>
		internal Func<object, object, Range> mItem;

		internal Range(Worksheet pSheet, string pAddress, params Range[] pAreas)
		{
			mSheet = pSheet;
			mAddress = pAddress;
			mAreas = pAreas.Length > 0 ? pAreas : new[] { this };
		}
		/// <summary>
		/// Get: the range at the index. Set: that cell's value.
		/// </summary>
		public object this[object pRow, object pCol]
		{
			get { return mItem(pRow, pCol); }
			set { mItem(pRow, pCol).Set("Value", value); }
		}
		public Borders Borders { get { return new Borders(this, "Borders"); } }
		public Interior Interior { get { return new Interior(this); } }
		public Font Font { get { return new Font(this); } }
		public object WrapText { get { return Get("WrapText"); } set { Set("WrapText", value); } }
		public object RowHeight { get { return Get("RowHeight"); } set { Set("RowHeight", value); } }
		public object ColumnWidth { get { return Get("ColumnWidth"); } set { Set("ColumnWidth", value); } }
		public object NumberFormat { get { return Get("NumberFormat"); } set { Set("NumberFormat", value); } }
		public object HorizontalAlignment { get { return Get("HorizontalAlignment"); } set { Set("HorizontalAlignment", value); } }
		public object VerticalAlignment { get { return Get("VerticalAlignment"); } set { Set("VerticalAlignment", value); } }
		public void Merge(object pAcross)
		{
			Set("MergeAcross", pAcross);
		}
		internal object Get(string pName, object pDefault = null)
		{
			object vValue;
			return mProperties.TryGetValue(pName, out vValue) ? vValue : pDefault;
		}
		internal void Set(string pName, object pValue)
		{
			mProperties[pName] = pValue;
		}
	}

	/// <summary>
	/// One border of a range, or, as Borders, all of them.
	/// </summary>
	public class Border
	{
		protected readonly Range mRange;
		protected readonly string mName;

		internal Border(Range pRange, string pName)
		{
			mRange = pRange;
			mName = pName;
		}
		public object LineStyle { get { return mRange.Get(mName + ".LineStyle"); } set { mRange.Set(mName + ".LineStyle", value); } }
		public object Color { get { return mRange.Get(mName + ".Color"); } set { mRange.Set(mName + ".Color", value); } }
		public object Weight { get { return mRange.Get(mName + ".Weight"); } set { mRange.Set(mName + ".Weight", value); } }
	}

	public class Borders : Border
	{
		internal Borders(Range pRange, string pName) : base(pRange, pName)
		{
		}
		public Border this[XlBordersIndex pIndex] { get { return new Border(mRange, mName + "[" + pIndex + "]"); } }
	}

	public class Interior
	{
		readonly Range mRange;

		internal Interior(Range pRange)
		{
			mRange = pRange;
		}
		/// <summary>
		/// 16777215, white, until a fill is set.
		/// </summary>
		public object Color { get { return mRange.Get("Interior.Color", 16777215); } set { mRange.Set("Interior.Color", value); } }
	}

	public class Font
	{
		readonly Range mRange;

		internal Font(Range pRange)
		{
			mRange = pRange;
		}
		public object Size { get { return mRange.Get("Font.Size"); } set { mRange.Set("Font.Size", value); } }
		public object Bold { get { return mRange.Get("Font.Bold"); } set { mRange.Set("Font.Bold", value); } }
		public object Underline { get { return mRange.Get("Font.Underline"); } set { mRange.Set("Font.Underline", value); } }
		public object Color { get { return mRange.Get("Font.Color"); } set { mRange.Set("Font.Color", value); } }
	}

	public class ChartObjects
	{
		public readonly List<ChartObject> mItems = new List<ChartObject>();

		public ChartObject Add(double pLeft, double pTop, double pWidth, double pHeight)
		{
			ChartObject vObject = new ChartObject { mLeft = pLeft, mTop = pTop, mWidth = pWidth, mHeight = pHeight };
			mItems.Add(vObject);
			return vObject;
		}
	}

	public class ChartObject
	{
		internal double mLeft, mTop, mWidth, mHeight;

		public Chart Chart { get; } = new Chart();
	}

	public class Chart
	{
		public Range mSource;
		public string mDataLabels;

		public XlChartType ChartType { get; set; }
		public bool HasLegend { get; set; } = true;
		public bool HasTitle { get; set; }
		public ChartTitle ChartTitle { get; } = new ChartTitle();
		public void SetSourceData(Range pSource, object pPlotBy)
		{
			mSource = pSource;
		}
		/// <summary>
		/// One series for each area of the source.
		/// </summary>
		public SeriesCollection SeriesCollection(object pIndex)
		{
			return new SeriesCollection(mSource.mAreas.Length);
		}
		public void ApplyDataLabels(XlDataLabelsType pType, params object[] pOptions)
		{
			mDataLabels = pType + "(" + string.Join(", ", pOptions.Select(o => o == Type.Missing ? "-" : o)) + ")";
		}
	}

	public class ChartTitle
	{
		public string Text { get; set; }
	}

	public class SeriesCollection
	{
		internal SeriesCollection(int pCount)
		{
			Count = pCount;
		}
		public int Count { get; }
	}
}
