/*
 * Collects drawing objects for one page and outputs them either to a GDI+ Graphics or to a PDF
 * document. The page size is stored in the unit chosen by PageUnits, and SetDimensionUnits turns
 * that unit into scaleFactor, a multiplier to hundredths of an inch. Each Add method gives the
 * current factor to the object as it is stored. Render draws the objects in insertion order. PDFit
 * adds a page sized in points, then either hands every object to the PDF or rasterises the whole
 * page into one embedded image. The margin properties are computed from Artbox and the page size
 * rather than stored.
 */
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;

namespace ALVIRIO.PrintPreview
{
	[Serializable]
	public class PrintPage
	{
		private Size mszDimensions;

		private Rectangle mrArtbox;

		/// <summary>
		/// Drawing objects in insertion order, which is also drawing order, so later objects cover
		/// earlier ones.
		/// </summary>
		private ArrayList mcolObjects;

		private PageUnits pUnits;

		/// <summary>
		/// Both constructors call SetDimensionUnits, which always assigns this field, so this
		/// initial value is never the one in use.
		/// </summary>
		private float scaleFactor = 0.001f;

		public int ObjectCount
		{
			get
			{
				int result = this.mcolObjects.Count;
				return result;
			}
		}

		public Size Dimensions
		{
			get
			{
				Size result = this.mszDimensions;
				return result;
			}
			set
			{
				this.mszDimensions = value;
			}
		}

		public Rectangle Artbox
		{
			get
			{
				Rectangle result = this.mrArtbox;
				return result;
			}
			set
			{
				this.mrArtbox = value;
			}
		}

		/// <summary>
		/// Moving Y leaves Height unchanged, so the bottom edge moves too and MarginBottom changes;
		/// set the top margin before the bottom one. MarginLeft behaves the same way with X and
		/// Width.
		/// </summary>
		public int MarginTop
		{
			get
			{
				int result = this.mrArtbox.Y;
				return result;
			}
			set
			{
				this.mrArtbox.Y = value;
			}
		}

		public int MarginLeft
		{
			get
			{
				int result = this.mrArtbox.X;
				return result;
			}
			set
			{
				this.mrArtbox.X = value;
			}
		}

		/// <summary>
		/// This is computed from the page height and the artbox bottom (Y + Height). The setter
		/// resizes Height using the current Y: for a page height of 1100, a top of 50 and a bottom
		/// margin of 75, Height becomes 975. Because of checked, an overflowing result throws
		/// OverflowException.
		/// </summary>
		public int MarginBottom
		{
			get
			{
				int result = checked(this.mszDimensions.Height - this.mrArtbox.Bottom);
				return result;
			}
			set
			{
				this.mrArtbox.Height = checked(checked(this.mszDimensions.Height - this.mrArtbox.Y) - value);
			}
		}

		/// <summary>
		/// This works the same way horizontally: the setter sets Width to the page width minus X
		/// minus the margin, so MarginLeft must already be final.
		/// </summary>
		public int MarginRight
		{
			get
			{
				int result = checked(this.mszDimensions.Width - this.mrArtbox.Right);
				return result;
			}
			set
			{
				this.mrArtbox.Width = checked(checked(this.mszDimensions.Width - this.mrArtbox.X) - value);
			}
		}

		/// <summary>
		/// The default page is 850 by 1100 in Inch units, which sets scaleFactor to 100.
		/// </summary>
		public PrintPage()
		{
			this.mcolObjects = new ArrayList();
			this.mszDimensions.Width = 850;
			this.mszDimensions.Height = 1100;
			this.pUnits = PageUnits.Inch;
			this.SetDimensionUnits(this.pUnits);
		}

		/// <summary>
		/// Width and Height are kept in the given units without conversion; only scaleFactor
		/// depends on PageUnits.
		/// </summary>
		public PrintPage(int Width, int Height, PageUnits PageUnits)
		{
			this.mcolObjects = new ArrayList();
			this.mszDimensions.Width = Width;
			this.mszDimensions.Height = Height;
			this.pUnits = PageUnits;
			this.SetDimensionUnits(this.pUnits);
		}

		/// <summary>
		/// Each Add method copies the page's current scaleFactor onto the new object. Objects added
		/// before a later SetDimensionUnits call keep the factor they were given.
		/// </summary>
		public void AddArc(float X, float Y, float Width, float Height, float StartAngle, float SweepAngle, Pen LinePen)
		{
			ObjectArc objectArc = new ObjectArc(X, Y, Width, Height, StartAngle, SweepAngle, LinePen);
			objectArc.ScaleFactor = this.scaleFactor;
			this.mcolObjects.Add(objectArc);
		}

		public void AddEllipse(float X, float Y, float Width, float Height, Pen LinePen, bool Fill, Color FillColor)
		{
			ObjectEllipse objectEllipse = new ObjectEllipse(X, Y, Width, Height, LinePen, Fill, FillColor);
			objectEllipse.ScaleFactor = this.scaleFactor;
			this.mcolObjects.Add(objectEllipse);
		}

		public void AddLine(float X1, float Y1, float X2, float Y2, Pen LinePen)
		{
			ObjectLine objectLine = new ObjectLine(X1, Y1, X2, Y2, LinePen);
			objectLine.ScaleFactor = this.scaleFactor;
			this.mcolObjects.Add(objectLine);
		}

		public void AddRectangle(float X, float Y, float Width, float Height, float BorderWidth, Color BorderColor, bool Fill, Color FillColor)
		{
			ObjectRectangle objectRectangle = new ObjectRectangle(X, Y, Width, Height, BorderWidth, BorderColor, Fill, FillColor);
			objectRectangle.ScaleFactor = this.scaleFactor;
			this.mcolObjects.Add(objectRectangle);
		}

		public void AddWebLink(float X, float Y, float Width, float Height, float BorderWidth, LinkHighlightMode HighlightMode, string WebAddress)
		{
			ObjectWebLink objectWebLink = new ObjectWebLink(X, Y, Width, Height, BorderWidth, HighlightMode, WebAddress);
			objectWebLink.ScaleFactor = this.scaleFactor;
			this.mcolObjects.Add(objectWebLink);
		}

		/// <summary>
		/// Stores the caller's own instance and overwrites its ScaleFactor, so later changes to
		/// NewObj also show on this page.
		/// </summary>
		public void AddObject(PrintObject NewObj)
		{
			NewObj.ScaleFactor = this.scaleFactor;
			this.mcolObjects.Add(NewObj);
		}

		/// <summary>
		/// Scale and offset are applied to the object returned by Clone, not to NewObj, so one
		/// template can be placed many times at different offsets.
		/// </summary>
		public void AddObject(PrintObject NewObj, int OffsetX, int OffsetY)
		{
			PrintObject printObject = NewObj.Clone();
			printObject.ScaleFactor = this.scaleFactor;
			printObject.Offset(OffsetX, OffsetY);
			this.mcolObjects.Add(printObject);
		}

		/// <summary>
		/// Unlike RemoveObject, an index outside 0..ObjectCount-1 is not checked here, so the
		/// ArrayList throws ArgumentOutOfRangeException.
		/// </summary>
		public PrintObject Objects(int Index)
		{
			PrintObject result = (PrintObject)this.mcolObjects[Index];
			return result;
		}

		/// <summary>
		/// Sets scaleFactor to the number of hundredths of an inch in one unit; for example,
		/// Millimeter is 100 / 25.4. Any unit not listed gets a factor of 1.
		/// </summary>
		public void SetDimensionUnits(PageUnits PageUnits)
		{
			this.pUnits = PageUnits;
			switch (PageUnits)
			{
			case PageUnits.Inch:
				this.scaleFactor = 100f;
				return;
			case PageUnits.Millimeter:
				this.scaleFactor = 3.937008f;
				return;
			case PageUnits.Twip:
				// 100 / 1440, the hundredths of an inch in one twip.
				this.scaleFactor = 100f / 1440f;
				return;
			case PageUnits.Point:
				// 100 / 72, the hundredths of an inch in one point. Display falls through to a factor of 1.
				this.scaleFactor = 100f / 72f;
				return;
			case PageUnits.HundredthsOfInch:
				this.scaleFactor = 1f;
				return;
			case PageUnits.HundredthsOfMillimeter:
				this.scaleFactor = 0.03937008f;
				return;
			}
			this.scaleFactor = 1f;
		}

		/// <summary>
		/// Out-of-range indexes are ignored without error. Removing an object shifts every later
		/// index down by one.
		/// </summary>
		public void RemoveObject(int Index)
		{
			if (Index >= 0 && Index < this.mcolObjects.Count)
			{
				this.mcolObjects.RemoveAt(Index);
			}
		}

		public void Render(Graphics g)
		{
			// Display is set before any object draws, whatever unit the Graphics had before.
			g.PageUnit = GraphicsUnit.Display;
			IEnumerator enumerator = this.mcolObjects.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					PrintObject printObject = (PrintObject)enumerator.Current;
					printObject.Render(g);
				}
			}
			finally
			{
				IDisposable disposable = enumerator as IDisposable;
				if (disposable != null)
				{
					disposable.Dispose();
				}
			}
		}
        
		public void PDFit(ALVIRIO.PDFConversion.ALVIRIO_PDF HPTPDF)
		{
			this.PDFit(HPTPDF, false);
		}

		public void PDFit(ALVIRIO.PDFConversion.ALVIRIO_PDF HPTPDF, bool AsImage)
		{
			// ticks only feeds the Debug.Print timings, which show the ticks elapsed since this
			// point; the first line prints 0.
			long ticks = DateTime.Now.Ticks;
			Debug.Print("Start: {0}", 0);
			// Dimensions times the page's scaleFactor give hundredths of an inch, and times 0.72 PDF
			// points, rounded (850 -> 612; 210 x 297 mm -> 595 x 842).
			int id = checked(HPTPDF.AddPage(unchecked((int)Math.Round(unchecked((double)this.mszDimensions.Width * this.scaleFactor * 0.72))), unchecked((int)Math.Round(unchecked((double)this.mszDimensions.Height * this.scaleFactor * 0.72)))));
			// The page size in hundredths of an inch, passed with the page id to each PDFit call
			// below.
			SizeF pageSize = new SizeF(unchecked((float)this.Dimensions.Width * this.scaleFactor), unchecked((float)this.Dimensions.Height * this.scaleFactor));
			
			Debug.Print("Page Created: {0}", checked(DateTime.Now.Ticks - ticks));
			if (AsImage)
			{
				// The bitmap has twice as many pixels per side as the page has units, e.g. 1700 x
				// 2200 for 850 x 1100. ScaleTransform(2, 2) makes the drawing fill it. If doubling
				// overflows, checked throws OverflowException.
				Bitmap image = checked(new Bitmap(this.mszDimensions.Width * 2, this.mszDimensions.Height * 2, PixelFormat.Format24bppRgb));
				Debug.Print("Bitmap Created: {0}", checked(DateTime.Now.Ticks - ticks));
				Graphics graphics = Graphics.FromImage(image);
				graphics.ScaleTransform(2f, 2f);
				Debug.Print("Graphics Created: {0}", checked(DateTime.Now.Ticks - ticks));
				graphics.Clear(Color.White);
				Debug.Print("Bitmap Cleared: {0}", checked(DateTime.Now.Ticks - ticks));
				this.Render(graphics);
				Debug.Print("Objects Rendered: {0}", checked(DateTime.Now.Ticks - ticks));
				// The raster is placed at 0,0 at the page's unscaled dimensions with ScaleFactor
				// 1, so no unit conversion is applied to it. The method then returns without
				// writing any object on its own.
				ObjectImage objectImage = new ObjectImage(0, 0, this.mszDimensions.Width, this.mszDimensions.Height, image);
				objectImage.ScaleFactor = 1f;
				objectImage.PDFit(HPTPDF, id, pageSize);
				Debug.Print("PDFified: {0}", checked(DateTime.Now.Ticks - ticks));
					return;
			}
			// Vector path: each object is written to the PDF in insertion order.
			IEnumerator enumerator = this.mcolObjects.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					PrintObject printObject = (PrintObject)enumerator.Current;
					printObject.PDFit(HPTPDF, id, pageSize);
				}
			}
			finally
			{
				IDisposable disposable = enumerator as IDisposable;
				if (disposable != null)
				{
					disposable.Dispose();
				}
			}			
		}                
	}
}
