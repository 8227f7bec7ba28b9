using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using Midelor.DF;
using Midelor.DF.Notes;
using Midelor.Shared;
using Midelor.WWDFService;
using ALVIRIO.PrintPreview;
using ALVIRIO.Reporting;

namespace Midelor.DFUI
{
	/// <summary>
	/// Shared layout of the print reports: page geometry in hundredths of an inch (Letter or A4
	/// from paperSize, 40-unit margins, columns laid out for a 770-unit usable width and scaled by
	/// paperScaleFactor), fonts, string formats, the column-grid builder and the part-number texts.
	/// GenerateDocument builds the ALVIRIO document and raises AfterGenerateDocument with it.
	/// </summary>
	public abstract class ReportBase
	{
		public enum FontType
		{
			Normal,
			Bold,
			Small
		}

		public enum AlignType
		{
			Left,
			Right,
			Center
		}

		public delegate void AfterGenerateDocumentHandler(ALVIRIOPrintDocument doc);

		/// <summary>
		/// Raised by the report once its document is built (on the generating thread).
		/// </summary>
		public event AfterGenerateDocumentHandler AfterGenerateDocument;

		/// <summary>
		/// The paper the report is laid out for; set before GenerateDocument. Null means Letter.
		/// </summary>
		public PaperSize paperSize;

		#region Protected state
		protected UnitScheme Units;
		protected DriveProblemBase dpProblem;
		protected DriveProblemBase vDrive;
		protected Survey driveSurvey;
		protected NoteList notes;
		protected bool initialized;
		protected ALVIRIOPrintDocument document;

		protected int stdRowHeight;
		protected int headRowHeight;
		protected Color TextColor = Color.Black;

		protected Font fntHead1, fntHead2, fntContent, fntSmallContent, fntSmallBoldContent,
			fntLargeContent, fntLargeBoldContent, fntBoldContent, fntTinyContent, fntTinyContentBold;
		protected StringFormat sfLeft, sfCenter, sfRight, sfCenterMiddle, sfCenterBottom, sfVert;
		protected Pen penDotted;

		protected Size pageSize;
		protected Size usablePageSize;
		protected Margins pageMargins;
		protected float paperScaleFactor = 1f;
		#endregion

		/// <summary>
		/// Width in hundredths of an inch the column layouts of the reports are drawn for.
		/// </summary>
		private const float LayoutWidth = 770f;
		private const int Margin = 40;

		protected DriveProblemBase Problem
		{
			get { return dpProblem; }
		}

		public UnitScheme DisplayUnits
		{
			get { return Units; }
			set { Units = value; }
		}

		/// <summary>
		/// True when the paper is A4 (by kind, or by its 8.27 x 11.69 in size).
		/// </summary>
		public bool IsA4Paper
		{
			get
			{
				if (paperSize == null)
					return false;
				return paperSize.Kind == PaperKind.A4 ||
					(Math.Abs(paperSize.Width - 827) <= 2 && Math.Abs(paperSize.Height - 1169) <= 2);
			}
		}

		public abstract void GenerateDocument();

		/// <summary>
		/// Fonts, formats and the page geometry of paperSize.
		/// </summary>
		protected virtual void Initialize()
		{
			fntHead1 = new Font("Arial", 24, FontStyle.Bold, GraphicsUnit.Pixel);
			fntHead2 = new Font("Arial", 14, FontStyle.Bold, GraphicsUnit.Pixel);
			fntLargeContent = new Font("Arial", 12, FontStyle.Regular, GraphicsUnit.Pixel);
			fntLargeBoldContent = new Font("Arial", 12, FontStyle.Bold, GraphicsUnit.Pixel);
			fntContent = new Font("Arial", 11, FontStyle.Regular, GraphicsUnit.Pixel);
			fntBoldContent = new Font("Arial", 11, FontStyle.Bold, GraphicsUnit.Pixel);
			fntSmallContent = new Font("Arial", 10, FontStyle.Regular, GraphicsUnit.Pixel);
			fntSmallBoldContent = new Font("Arial", 10, FontStyle.Bold, GraphicsUnit.Pixel);
			fntTinyContent = new Font("Arial", 8, FontStyle.Regular, GraphicsUnit.Pixel);
			fntTinyContentBold = new Font("Arial", 8, FontStyle.Bold, GraphicsUnit.Pixel);
			stdRowHeight = 16;
			headRowHeight = 20;

			sfLeft = NewFormat(StringAlignment.Near, StringAlignment.Near);
			sfCenter = NewFormat(StringAlignment.Center, StringAlignment.Near);
			sfRight = NewFormat(StringAlignment.Far, StringAlignment.Near);
			sfCenterMiddle = NewFormat(StringAlignment.Center, StringAlignment.Center);
			sfCenterBottom = NewFormat(StringAlignment.Center, StringAlignment.Far);
			sfVert = NewFormat(StringAlignment.Near, StringAlignment.Near);
			sfVert.FormatFlags |= StringFormatFlags.DirectionVertical;

			penDotted = new Pen(TextColor, 1f);
			penDotted.DashStyle = DashStyle.Dot;

			// Paper sizes are in hundredths of an inch; Letter when none is given.
			if (IsA4Paper)
				pageSize = new Size(827, 1169);
			else if (paperSize != null && paperSize.Width > 0 && paperSize.Height > 0)
				pageSize = new Size(paperSize.Width, paperSize.Height);
			else
				pageSize = new Size(850, 1100);
			pageMargins = new Margins(Margin, Margin, Margin, Margin);
			usablePageSize = new Size(pageSize.Width - pageMargins.Left - pageMargins.Right,
				pageSize.Height - pageMargins.Top - pageMargins.Bottom);
			paperScaleFactor = usablePageSize.Width / LayoutWidth;
			initialized = true;
		}

		protected void OnAfterGenerateDocument()
		{
			AfterGenerateDocumentHandler handler = AfterGenerateDocument;
			if (handler != null)
				handler(document);
		}

		/// <summary>
		/// A text object whose format also carries NoClip, so text wider than its box still shows.
		/// </summary>
		protected ObjectText ObjectTextNoClip(string text, int x, int y, int w, int h, Font font, Color color, StringFormat format)
		{
			StringFormat noClip = new StringFormat(format);
			noClip.FormatFlags |= StringFormatFlags.NoClip;
			return new ObjectText(text, x, y, w, h, font, color, noClip);
		}

		private static StringFormat NewFormat(StringAlignment alignment, StringAlignment lineAlignment)
		{
			StringFormat format = new StringFormat();
			format.Alignment = alignment;
			format.LineAlignment = lineAlignment;
			return format;
		}

		#region Part numbers
		public static bool IsNoneOrSpecialOrder(string value)
		{
			return value.ToUpper().Contains("SPECIAL ORDER") || value.ToUpper() == "NONE";
		}

		/// <summary>
		/// The belt part numbers with their counts, e.g. "2-B60" or "2-B60 + 1-B62".
		/// </summary>
		public static string GetBeltPartNo(DSProblemSolution.DriveSolutionsRow row)
		{
			string text = CountedPartNo(row.iNumberofBeltsOne, row.CatalogHeaderRowBySelectedBeltOne.sPartNumber);
			DSProblemSolution.CatalogHeaderRow belt2 = row.CatalogHeaderRowBySelectedBelt2;
			if (row.iNumberOfBeltsTwo > 0 && belt2 != null && !IsNoneOrSpecialOrder(belt2.sPartNumber))
				text += " + " + CountedPartNo(row.iNumberOfBeltsTwo, belt2.sPartNumber);
			return text;
		}

		public static string GetDrPulleyPartNo(DSProblemSolution.DriveSolutionsRow row)
		{
			return PulleyPartNo(row.CatalogHeaderRowBySelectedDRPulley, row.bIsSynch, row.dDRsize, row.dDRddia);
		}

		public static string GetDnPulleyPartNo(DSProblemSolution.DriveSolutionsRow row)
		{
			return PulleyPartNo(row.CatalogHeaderRowBySelectedDNPulley, row.bIsSynch, row.dDNsize, row.dDNddia);
		}

		/// <summary>
		/// The driver bushing's part number; "--" when the pulley or the bushing is none or a special
		/// order. The short form (narrow table columns) drops the spaces.
		/// </summary>
		public static string DRBushPartNumber(DriveProblemBase problem, DSProblemSolution.DriveSolutionsRow row, bool shortForm)
		{
			return BushPartNumber(row.sSelectedDRPulley, row.CatalogHeaderRowBySelectedDRBushing, shortForm);
		}

		public static string DNBushPartNumber(DriveProblemBase problem, DSProblemSolution.DriveSolutionsRow row, bool shortForm)
		{
			return BushPartNumber(row.sSelectedDNPulley, row.CatalogHeaderRowBySelectedDNBushing, shortForm);
		}

		private static string CountedPartNo(int count, string partNo)
		{
			return count > 1 ? count + "-" + partNo : partNo;
		}

		/// <summary>
		/// A catalogue pulley shows its part number; a none or special-order one its size: the teeth
		/// of a synchronous sprocket, else the datum diameter in inches.
		/// </summary>
		private static string PulleyPartNo(DSProblemSolution.CatalogHeaderRow header, bool synch, double teeth, double datumDia)
		{
			if (header != null && !IsNoneOrSpecialOrder(header.sPartNumber))
				return header.sPartNumber;
			if (synch)
				return new Midelor.Shared.Units.Diameter((int)teeth).ToString(Midelor.Shared.Units.LengthUnitType.inch, true);
			return new Midelor.Shared.Units.Diameter(new Midelor.Shared.Units.Length(datumDia, Midelor.Shared.Units.LengthUnitType.inch),
				Midelor.Shared.Units.DiameterType.datum).ToString(Midelor.Shared.Units.LengthUnitType.inch, true);
		}

		private static string BushPartNumber(string pulley, DSProblemSolution.CatalogHeaderRow bushing, bool shortForm)
		{
			if (IsNoneOrSpecialOrder(pulley) || bushing == null || IsNoneOrSpecialOrder(bushing.sPartNumber))
				return "--";
			return shortForm ? bushing.sPartNumber.Replace(" ", "") : bushing.sPartNumber;
		}
		#endregion

		/// <summary>
		/// Lays out a group of texts in columns: each column starts after the widths and gaps before
		/// it (scaled to the paper), texts go in at CurrentY, and GroupObject holds the result.
		/// </summary>
		public class PrintGroupWrapper
		{
			private readonly ReportBase owner;
			private readonly ReportSection group = new ReportSection();
			private int[] colStarts = new int[0];
			private int[] colWidths = new int[0];

			public PrintGroupWrapper(ReportBase owner)
			{
				this.owner = owner;
			}

			public int CurrentY { get; set; }

			public ReportSection GroupObject
			{
				get { return group; }
			}

			/// <summary>
			/// Sets the columns: the first starts indent units right of x (both from the left
			/// margin); a missing gap counts as 0.
			/// </summary>
			public void Initialize(int x, int indent, int[] widths, int[] gaps)
			{
				float scale = owner.paperScaleFactor;
				colWidths = new int[widths.Length];
				colStarts = new int[widths.Length];
				int start = owner.pageMargins.Left + x + (int)(indent * scale);
				for (int i = 0; i < widths.Length; i++)
				{
					colStarts[i] = start;
					colWidths[i] = (int)(widths[i] * scale);
					start += colWidths[i] + (int)((i < gaps.Length ? gaps[i] : 0) * scale);
				}
			}

			public void AddObject(PrintObject obj, int x, int y)
			{
				group.AddPrintObject(obj, x, y);
			}

			public void AddText(string text, int col, FontType fontType, AlignType alignType)
			{
				Font font = fontType == FontType.Bold ? owner.fntBoldContent
					: fontType == FontType.Small ? owner.fntSmallContent : owner.fntContent;
				StringFormat format = alignType == AlignType.Right ? owner.sfRight
					: alignType == AlignType.Center ? owner.sfCenter : owner.sfLeft;
				group.AddPrintObject(owner.ObjectTextNoClip(text, 0, 0, colWidths[col], owner.stdRowHeight, font, owner.TextColor, format),
					colStarts[col], CurrentY);
			}
		}
	}
}
