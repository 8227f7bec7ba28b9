namespace ALVIRIO.PDFConversion
{
	// exposes the functions of the PDF library as a series of public interfaces

	partial class ALVIRIO_PDF
	{
		// *** FUNCTIONS ***
		// Interface that starts the process of writing the
		// existing PDF datastructures to a requested output stream

		private bool[] FontExists;
		/// <summary>
		/// Counts images added so far. The first image is named /Img1, the second /Img2, and so on.
		/// </summary>
		private long lImageCount;
		private long[] PageToContentStream;
		private long[] PageToObject;
		private PDF_Document PDFDoc;
		private bool[] WritingTextObject;
		private System.Collections.Generic.Dictionary<int, int> unicodeToAnsiMap;

		/// <summary>
		/// Creates an empty document; pages must be added with AddPage before any drawing call,
		/// because the per-page arrays are only sized there.
		/// </summary>
		public ALVIRIO_PDF()
		{
			// initialise the PDF Document
			PDFDoc = new PDF_Document();
			// One flag per standard font number (0 to 13), so each font object is written once per
			// document whatever the number of pages.
			FontExists = new bool[15];
		}

		public void AddArc(int PageIndex, float XC, float YC, float Radius, float StartAngle, float EndAngle)
		{
			AppendArc(PageIndex, XC, YC, Radius, StartAngle, EndAngle);
			// The arc is only a path until this stroke operator paints it.
			AddContentStream(PageIndex, "S\r\n");
		}

		public void AddCircle(int PageIndex, float XC, float YC, float Radius)
		{
			// An aspect of 1 gives equal radii, which is a true circle.
			AddCircle(PageIndex, XC, YC, Radius, 1);
		}

		public void AddCircle(int PageIndex, float XC, float YC, float Radius, float Aspect)
		{
			AppendCircle(PageIndex, XC, YC, Radius, Aspect);
			AddContentStream(PageIndex, "S\r\n");
		}

		// Add a string that forms part of the page's content stream. If the page
		// does not already have a content stream then one is created. If a
		// content stream already exists then the new content is appened to it
		private void AddContentStream(int PageIndex, string CurData)
		{
			AddContentStream(PageIndex, CurData, false);
		}

		/// <summary>
		/// PDF object numbers are the object's index plus 1, so index 4 is written as "5 0 R". The
		/// /Length value is the second entry added below, which is why it is updated through
		/// Entry[1].
		/// </summary>
		private void AddContentStream(int PageIndex, string CurData, bool IsTextOp)
		{
			PDF_Document Doc = PDFDoc;
			PDF_Object PageContentObject;

			// if they don't yet have a page content stream then create one now
			if (PageToContentStream[PageIndex] == 0)
			{
				Doc.AddObject();
				// AddObject appends, so the new object sits at ObjectCount - 1.
				PageToContentStream[PageIndex] = Doc.ObjectCount - 1;

				// set its dictionary and default entries
				PageContentObject = Doc.Objects[(int) PageToContentStream[PageIndex]];
				PageContentObject.ObjectType = PDF_OBJECT_TYPES.PDF_CONTENT;
				PageContentObject.Dictionary.AddEntry("/Type", "/PageContent");
				PageContentObject.Dictionary.AddEntry("/Length", "0");
				PageContentObject = null;

				// add a content stream reference to the docs pages dictionary
				Doc.Objects[(int) PageToObject[PageIndex]].Dictionary.AddEntry("/Contents",
				   System.Convert.ToString(PageToContentStream[PageIndex] + 1) + " 0 R");
			}

			// If SomeTextString has been passed to this sub::
			// if there are no text objects on this page yet then open
			// one, or if this code is in a text object then close it and
			// reopen a new one. Whilst this adds complexity it also means
			// that the code can be laid out logically, with all text output
			// code put in the appropriate text object wrapper. Also, it
			// is easier for the calling routine to handle this, as at
			// no stage do open text objects need to made be by the
			// outer code.

			//ADD TEXT TO STREAM
			if (IsTextOp && ! WritingTextObject[PageIndex])
			{
				// then output a text object opening and add up to content stream
				CurData = "BT\r\n" + CurData;

				// note that a text object is open for this page
				WritingTextObject[PageIndex] = true;
			}
			else if (WritingTextObject[PageIndex] && ! IsTextOp)
			{
				// output a text object closing and add up to content stream
				CurData = "ET\r\n" + CurData;

				// note that a text object is closed for this page
				WritingTextObject[PageIndex] = false;
			}

			// get a reference to the requried content stream object
			PDF_Object tempPDF_Object = Doc.Objects[(int) PageToContentStream[PageIndex]];

			// add the data to the stream
			tempPDF_Object.AddStream(StringToByteArray(CurData));

			// update the content streams dictionary
			tempPDF_Object.Dictionary.Entry[1].Value = System.Convert.ToString(tempPDF_Object.StreamLength);
			tempPDF_Object = null;

			Doc = null;
		}

		public void AddDuplicateImage(int PageIndex, int ImageIndex, float Left, float Bottom, float Height, float Width)
		{
			// q and Q save and restore the graphics state, so the cm scaling applies to this image
			// only. An image fills the unit square, so scaling by Width and Height and moving to
			// Left, Bottom places it in that box.
			string[] tempOperators = new string[]
			{"q\r\n", FToStr(Width), " 0 0 ", FToStr(Height), " ", FToStr(Left), " ", FToStr(Bottom),
			 " cm\r\n", "/Img", System.Convert.ToString(ImageIndex + 1), " Do\r\n", "Q\r\n"};
			AddContentStream(PageIndex, string.Concat(tempOperators));
		}

		// PUBLIC INTERFACE

		// Add an image object to a page. Return its numerical index
		// so that it can be drawn more then once if wanted.
		public int AddImage(int PageIndex, System.Drawing.Bitmap BM, float Left, float Bottom, float Height, float Width)
		{
			PDF_Document Doc = PDFDoc;

			// increment image count
			lImageCount++;

			// Get the name of the new image and create the ImageObject.
			Doc.AddObject();
			// The object just added is filled by GetImageData. The resource entry below uses
			// ObjectCount, which is that object's PDF number.
			string ImageName = GetImageData(BM, Doc.Objects[Doc.ObjectCount - 1]);

			// Add a reference to this image to the pages dictionary.
			Doc.Objects[Doc.PagesIndex].SubDictionaries[2].AddEntry(ImageName, System.Convert.ToString(PDFDoc.ObjectCount) + " 0 R");

			// Add the image to the page with content stream operators.
			string[] tempOperators = new string[]
			{"q\r\n", FToStr(Width), " 0 0 ", FToStr(Height), " ", FToStr(Left), " ", FToStr(Bottom), " cm\r\n", ImageName,
			 " Do\r\n", "Q\r\n"};
			AddContentStream(PageIndex, string.Concat(tempOperators));

			// The returned index is zero-based, while the image names built from lImageCount start
			// at 1.
			int ImageIndex = (int) (lImageCount - 1);
			Doc = null;
			return ImageIndex;
		}

		public void AddLine(int PageIndex, float X1, float Y1, float X2, float Y2)
		{
			// The leading n ends any path still pending, so this line is not joined to earlier
			// path segments.
			string[] tempOperators = new string[]
			{"n\r\n", FToStr(X1), " ", FToStr(Y1), " m\r\n", FToStr(X2), " ", FToStr(Y2), " l\r\nS\r\n"};
			AddContentStream(PageIndex, string.Concat(tempOperators));
		}

		/// <summary>
		/// Adds a link annotation over the rectangle (PDF points, Y1 the bottom) that opens
		/// WebAddress. HighlightMode is the PDF /H name: N, I, O or P.
		/// </summary>
		public void AddWebLink(int PageIndex, float X1, float Y1, float X2, float Y2, float BorderWidth, string HighlightMode, string WebAddress)
		{
			PDF_Document Doc = PDFDoc;
			int actionIndex = Doc.AddObject();
			PDF_Object action = Doc.Objects[actionIndex];
			action.ObjectType = PDF_OBJECT_TYPES.PDF_ACTION;
			action.Dictionary.AddEntry("/Type", "/Action");
			action.Dictionary.AddEntry("/S", "/URI");
			action.Dictionary.AddEntry("/URI", "(" + ExcapePDFString(WebAddress) + ")");

			int annotIndex = Doc.AddObject();
			PDF_Object annot = Doc.Objects[annotIndex];
			annot.ObjectType = PDF_OBJECT_TYPES.PDF_ANNOTATION;
			annot.Dictionary.AddEntry("/Type", "/Annot");
			annot.Dictionary.AddEntry("/Subtype", "/Link");
			annot.Dictionary.AddEntry("/Rect", "[" + FToStr(X1) + " " + FToStr(Y1) + " " + FToStr(X2) + " " + FToStr(Y2) + "]");
			annot.Dictionary.AddEntry("/Border", "[0 0 " + FToStr(BorderWidth) + "]");
			annot.Dictionary.AddEntry("/H", "/" + HighlightMode);
			annot.Dictionary.AddEntry("/A", System.Convert.ToString(actionIndex + 1) + " 0 R");

			// The page keeps its links in one /Annots array, made on the first link.
			PDF_Dictionary page = Doc.Objects[(int) PageToObject[PageIndex]].Dictionary;
			string reference = System.Convert.ToString(annotIndex + 1) + " 0 R";
			for (int i = 0; i < page.EntryCount; i++)
			{
				if (page.Entry[i].Key == "/Annots")
				{
					page.Entry[i].Value = page.Entry[i].Value.TrimEnd(']') + " " + reference + "]";
					return;
				}
			}
			page.AddEntry("/Annots", "[" + reference + "]");
		}

		/// <summary>
		/// Returns the zero-based page index. A non-positive width or height adds nothing and
		/// returns 0, which is also the first page's index.
		/// </summary>
		public int AddPage(int Width, int Height)
		{
			// validating page size
			if (Width <= 0 || Height <= 0)
			{
				return 0;
			}
			PDF_Document Doc = PDFDoc;
			// add the page object
			Doc.AddObject();

			// add the reference to the array of pages
			Doc.PageArray = Doc.PageArray + System.Convert.ToString(Doc.ObjectCount) + " 0 R\r\n";
			Doc.PageCount++;
			// CopyArray keeps the existing entries and grows each per-page array by one. The new
			// slot starts as 0 or false, meaning no content stream and no open text object.
			PageToObject = (long[]) Microsoft.VisualBasic.CompilerServices.Utils.CopyArray((System.Array) PageToObject,
				new long[(int) (Doc.PageCount - 1 + 1)]);
			PageToContentStream = (long[]) Microsoft.VisualBasic.CompilerServices.Utils.CopyArray((System.Array) PageToContentStream,
				new long[(int) (Doc.PageCount - 1 + 1)]);
			WritingTextObject = (bool[]) Microsoft.VisualBasic.CompilerServices.Utils.CopyArray((System.Array) WritingTextObject,
				new bool[(int) (Doc.PageCount - 1 + 1)]);
			PageToObject[(int) (Doc.PageCount - 1)] = Doc.ObjectCount - 1;

			// set its dictionary and default entries
			PDF_Object tempPDF_Object = Doc.Objects[Doc.ObjectCount - 1];
			tempPDF_Object.ObjectType = PDF_OBJECT_TYPES.PDF_PAGE;
			tempPDF_Object.Dictionary.AddEntry("/Type", "/Page");
			// The parent reference is the pages object's index plus 1.
			tempPDF_Object.Dictionary.AddEntry("/Parent", System.Convert.ToString(PDFDoc.PagesIndex + 1) + " 0 R");
			string[] tempOperators = new string[]
			{"[0 0 ", System.Convert.ToString(Width), " ", System.Convert.ToString(Height), "]"};
			// MediaBox is the third entry of the page dictionary. GetPageWidth and GetPageHeight
			// read it back through Entry[2]; /Contents is always added later, so that position
			// holds.
			tempPDF_Object.Dictionary.AddEntry("/MediaBox", string.Concat(tempOperators));
			tempPDF_Object = null;

			// update the pages dictionary
			PDF_Object tempPDF_Object2 = Doc.Objects[Doc.PagesIndex];
			// This relies on the pages dictionary holding the kids array at entry 1 and the page
			// count at entry 2.
			tempPDF_Object2.Dictionary.Entry[1].Value = "[" + PDFDoc.PageArray + "]";
			tempPDF_Object2.Dictionary.Entry[2].Value = System.Convert.ToString(PDFDoc.PageCount);
			tempPDF_Object2 = null;

			// return page index
			return Doc.PageCount - 1;
		}

		public void AddRectangle(int PageIndex, float Left, float Bottom, float Width, float Height)
		{
			string[] tempOperators = new string[]
			{"n\r\n", FToStr(Left), " ", FToStr(Bottom), " ", FToStr(Width), " ", FToStr(Height), " re\r\nS\r\n"};
			AddContentStream(PageIndex, string.Concat(tempOperators));
		}

		public void AddTextBox(long PageIndex, string TextString, float Bottom, float Left, long Font)
		{
			AddTextBox(PageIndex, TextString, Bottom, Left, Font, 10);
		}

		public void AddTextBox(long PageIndex, string TextString, float Bottom, float Left, long Font, float FontSize)
		{
			// GetFont also creates the font object the first time that font is used.
			string CurrFontName = GetFont((int) Font);
			// This writes its own BT and ET and is sent as a non-text operation. A text object
			// already open on the page is therefore closed with ET before this one begins.
			string[] tempOperators = new string[]
			{"BT\r\n", CurrFontName, " ", FToStr(FontSize), " Tf\r\n", FToStr(Left), " ", FToStr(Bottom),
			 " Td\r\n(", ExcapePDFString(MapUnicodeToAnsi(TextString)), ") Tj\r\nET\r\n"};

			AddContentStream((int) PageIndex, string.Concat(tempOperators));
		}

		private string ExcapePDFString(string textIn)
		{
			string textOut = textIn;
			// Backslashes are escaped first, so the backslashes added before parentheses are not
			// doubled.
			textOut = textOut.Replace("\\", "\\\\");
			textOut = textOut.Replace("(", "\\(");
			textOut = textOut.Replace(")", "\\)");
			return textOut;
		}

		/// <summary>
		/// Maps typographic characters to their single-byte codes, so the Latin-1 conversion keeps
		/// them and WinAnsiEncoding shows them. The map is built once and then reused.
		/// </summary>
		private string MapUnicodeToAnsi(string textIn)
		{
			// Map specific unicode characters to their ANSI counterparts.
			if (ReferenceEquals(unicodeToAnsiMap, null))
			{
				unicodeToAnsiMap = new System.Collections.Generic.Dictionary<int, int>();
				unicodeToAnsiMap.Add((int) '€', 128);
				unicodeToAnsiMap.Add((int) '‚', 130);
				unicodeToAnsiMap.Add((int) 'ƒ', 131);
				unicodeToAnsiMap.Add((int) '„', 132);
				unicodeToAnsiMap.Add((int) '…', 133);
				unicodeToAnsiMap.Add((int) '†', 134);
				unicodeToAnsiMap.Add((int) '‡', 135);
				unicodeToAnsiMap.Add((int) 'ˆ', 136);
				unicodeToAnsiMap.Add((int) '‰', 137);
				unicodeToAnsiMap.Add((int) 'Š', 138);
				unicodeToAnsiMap.Add((int) '‹', 139);
				unicodeToAnsiMap.Add((int) 'Œ', 140);
				unicodeToAnsiMap.Add((int) 'Ž', 142);
				unicodeToAnsiMap.Add((int) '‘', 145);
				unicodeToAnsiMap.Add((int) '’', 146);
				unicodeToAnsiMap.Add((int) '“', 147);
				unicodeToAnsiMap.Add((int) '”', 148);
				unicodeToAnsiMap.Add((int) '•', 149);
				unicodeToAnsiMap.Add((int) '–', 150);
				unicodeToAnsiMap.Add((int) '—', 151);
				unicodeToAnsiMap.Add((int) '˜', 152);
				unicodeToAnsiMap.Add((int) '™', 153);
				unicodeToAnsiMap.Add((int) 'š', 154);
				unicodeToAnsiMap.Add((int) '›', 155);
				unicodeToAnsiMap.Add((int) 'œ', 156);
				unicodeToAnsiMap.Add((int) 'ž', 158);
				unicodeToAnsiMap.Add((int) 'Ÿ', 159);
			}

			string textOut = textIn;

			for (int loop = 0; loop < textOut.Length; loop++)
			{
				if (unicodeToAnsiMap.ContainsKey(textOut[loop]))
				{
					// Replace changes every occurrence at once. The mapped codes 128 to 159 are
					// not keys themselves, so a character is never mapped twice.
					textOut = textOut.Replace(textOut[loop], (char) unicodeToAnsiMap[textOut[loop]]);
				}
			}
			return textOut;
		}

		/// <summary>
		/// Angles are in radians. The path starts with a move to the start point, so the arc is not
		/// joined to an earlier path.
		/// </summary>
		public void AppendArc(long PageIndex, float XC, float YC, float Radius, float StartAngle, float EndAngle)
		{
			// move to start point
      AddContentStream((int) PageIndex,
				  (FToStr((XC + (float) (Radius * System.Math.Cos(StartAngle))), "0.000") + " " +
				   FToStr((YC + (float) (Radius * System.Math.Sin(StartAngle))), "0.000")) + " m\r\n");

      // remove unncessary rotations
      while (EndAngle < StartAngle)
			{
				EndAngle = EndAngle + TwoPI;
			}
			while (EndAngle > StartAngle + TwoPI)
			{
				EndAngle = EndAngle - TwoPI;
			}

			// split arc up into <90 degree segments and add
			while (EndAngle - StartAngle > PIOverTwo)
			{
				AppendArcShort((int) PageIndex, XC, YC, Radius, StartAngle, StartAngle + PIOverTwo);
				StartAngle = StartAngle + PIOverTwo;
			}
			AppendArcShort((int) PageIndex, XC, YC, Radius, StartAngle, EndAngle);
		}

		// Function to add an arc of a cirlce up to a quarter, or less, of its
		// circumference. Call AppendArc to add custom arcs.
		private void AppendArcShort(int PageIndex, float XC, float YC, float Radius, float StartAngle, float EndAngle)
		{
			// check for non-zero arc size
			if (StartAngle != EndAngle)
			{
				// Control-point distance as a fraction of the radius. For a quarter turn this
				// gives 4/3·(1 - cos 45°)/sin 45° ≈ 0.5523. A zero-length arc is skipped above,
				// which keeps the sine here from being 0.
				float Bezier = (float) (4.0 / 3.0 * (1 - System.Math.Cos((EndAngle - StartAngle) / 2.0)) /
					System.Math.Sin((EndAngle - StartAngle) / 2.0));

				// find sin and cos of start and end angles
				float SinStart = (float) System.Math.Sin(StartAngle);
				float SinEnd = (float) System.Math.Sin(EndAngle);
				float CosStart = (float) System.Math.Cos(StartAngle);
				float CosEnd = (float) System.Math.Cos(EndAngle);
			  string[] tempOperators = new string[]
			    {FToStr(XC + Radius * (CosStart - (Bezier * SinStart)), "0.000"), " ",
			     FToStr(YC + (float) (Radius * (SinStart + (Bezier * CosStart))), "0.000"), " ",
			     FToStr((XC + (float) (Radius * (CosEnd + (Bezier * SinEnd)))), "0.000"), " ",
			     FToStr((YC + (float) (Radius * (SinEnd - (Bezier * CosEnd)))), "0.000"), " ",
			     FToStr((XC + (float) (Radius * CosEnd)), "0.000"), " ",
			     FToStr((YC + (float) (Radius * SinEnd)), "0.000"), " c\r\n"};

			  AddContentStream(PageIndex, string.Concat(tempOperators));
			}
		}

		private void AppendArray(byte[] DestArr, byte[] AppArr)
		{
			// get length of destination array
			int DestLength = DestArr.Length;

			// increase the size of the destination array to fit in the appended part
			DestArr = (byte[]) Microsoft.VisualBasic.CompilerServices.Utils.CopyArray((System.Array) DestArr,
				new byte[DestLength + AppArr.Length + 1]);

			// add the new array to the old
		  System.Array.Copy(AppArr, 0, DestArr, DestLength + 1, AppArr.Length);
    }

		public void AppendCircle(long PageIndex, float XC, float YC, float Radius)
		{
			AppendCircle(PageIndex, XC, YC, Radius, 1);
		}
		public void AppendCircle(long PageIndex, float XC, float YC, float Radius, float Aspect)
		{
			// draw the required circle
			float K = 0.552f;
			// Aspect scales only the vertical radius. For example, 0.5 gives an ellipse half as
			// tall as it is wide.
			float YRadius = Radius * Aspect;

			// add the content stream

		  string[] tempOperators = new string[]
		  { "\r\n",
			  FToStr(XC + Radius), " ",
			  FToStr(YC), " m\r\n",
			  FToStr(XC + Radius), " ",
			  FToStr((YC + (K * YRadius)), "0.000"), " ",
			  FToStr(XC + (K * Radius), "0.000"), " ",
			  FToStr(YC + YRadius, "0.000"), " ",
			  FToStr(XC), " ",
			  FToStr(YC + YRadius, "0.000"), 
			  " c\r\n",
			  FToStr((XC - (K * Radius)), "0.000"), " ",
			  FToStr(YC + YRadius, "0.000"), " ",
			  FToStr(XC - Radius), " ",
			  FToStr((YC + (K * YRadius)), "0.000"), " ",
			  FToStr(XC - Radius), " ",
			  FToStr(YC), 
			  " c\r\n",
			  FToStr(XC - Radius), " ",
			  FToStr((YC - (K * YRadius)), "0.000"), " ",
			  FToStr((XC - (K * Radius)), "0.000"), " ",
			  FToStr((YC - YRadius), "0.000"), " ",
			  FToStr(XC), " ",
			  FToStr((YC - YRadius), "0.000"),
			  " c\r\n",
			  FToStr((XC + (K * Radius)), "0.000"), " ",
			  FToStr((YC - YRadius), "0.000"), " ",
			  FToStr(XC + Radius), " ",
			  FToStr((YC - (K * YRadius)), "0.000"), " ",
			  FToStr(XC + Radius), " ",
			  FToStr(YC),
			  " c\r\n"};

      AddContentStream((int) PageIndex, string.Concat(tempOperators));
		}

		public void AppendCurve(long PageIndex, float X1, float Y1, float X2, float Y2, float X3, float Y3)
		{
			string[] tempOperators = new string[]
			{FToStr(X1), " ", FToStr(Y1), " ", FToStr(X2), " ", FToStr(Y2), " ", FToStr(X3), " ", FToStr(Y3), " c\r\n"};
			AddContentStream((int) PageIndex, string.Concat(tempOperators));
		}

		public void AppendLine(long PageIndex, float x, float y)
		{
			AddContentStream((int) PageIndex, (FToStr(x) + " " + FToStr(y)) + " l\r\n");
		}

		public void AppendRectangle(long PageIndex, float Left, float Bottom, float Width, float Height)
		{
			string[] tempOperators = new string[]
			{FToStr(Left), " ", FToStr(Bottom), " ", FToStr(Width), " ", FToStr(Height), " re\r\n"};
			AddContentStream((int) PageIndex, string.Concat(tempOperators));
		}

		public void ClosePath(long PageIndex)
		{
			AddContentStream((int) PageIndex, "h\r\n");
		}

		public void Fill_StrokePath(long PageIndex)
		{
			Fill_StrokePath(PageIndex, false);
		}

		public void Fill_StrokePath(long PageIndex, bool EvenOddRule)
		{
			AddContentStream((int) PageIndex,
				System.Convert.ToString(Microsoft.VisualBasic.Interaction.IIf(EvenOddRule, "B*", "B") + "\r\n"));
		}

		public void FillPath(long PageIndex)
		{
			FillPath(PageIndex, false);
		}

		public void FillPath(long PageIndex, bool EvenOddRule)
		{
			AddContentStream((int) PageIndex, System.Convert.ToString(Microsoft.VisualBasic.Interaction.IIf(EvenOddRule, "f*", "f") + "\r\n"));
		}

		private string FToStr(float Value)
		{
			return FToStr(Value, "");
		}
		private string FToStr(float Value, string FormatString)
		{
			// A blank format falls back to five decimals. The comma is replaced because a culture
			// with a comma decimal separator would otherwise write numbers that PDF cannot parse.
			if (FormatString.Trim().Length == 0)
			{
				return Value.ToString("F5").Replace(",", ".");
			}
			else
			{
				return Value.ToString(FormatString).Replace(",", ".");
			}
		}
		private string GetFont(int Font)
		{
			string BaseFont;

			// Numbers outside the enumeration only yield the name /F plus the number. No font
			// object is created for them.
			switch (Font)
			{
				case (int) PDF_FONT_CONSTANTS.FONT_TIMES_ROMAN:
          BaseFont = "/Times-Roman";
          break;
			  
        case (int) PDF_FONT_CONSTANTS.FONT_TIMES_BOLD:
          BaseFont = "/Times-Bold";
          break;
			  
        case (int) PDF_FONT_CONSTANTS.FONT_TIMES_ITALIC:
          BaseFont = "/Times-Italic";
          break;
			  
        case (int) PDF_FONT_CONSTANTS.FONT_TIMES_BOLD_ITALIC:
          BaseFont = "/Times-BoldItalic";
          break;
			  
        case (int) PDF_FONT_CONSTANTS.FONT_HELVETICA:
          BaseFont = "/Helvetica";
          break;
			  
        case (int) PDF_FONT_CONSTANTS.FONT_HELVETICA_BOLD:
          BaseFont = "/Helvetica-Bold";
          break;
			  
        case (int) PDF_FONT_CONSTANTS.FONT_HELVETICA_OBLIQUE:
          BaseFont = "/Helvetica-Oblique";
          break;
			  
        case (int) PDF_FONT_CONSTANTS.FONT_HELVETICA_BOLD_OBLIQUE:
          BaseFont = "/Helvetica-BoldOblique";
          break;
			  
        case (int) PDF_FONT_CONSTANTS.FONT_COURIER:
          BaseFont = "/Courier";
          break;
			  
        case (int) PDF_FONT_CONSTANTS.FONT_COURIER_BOLD:
          BaseFont = "/Courier-Bold";
          break;
			  
        case (int) PDF_FONT_CONSTANTS.FONT_COURIER_OBLIQUE:
          BaseFont = "/Courier-Oblique";
          break;
			  
        case (int) PDF_FONT_CONSTANTS.FONT_COURIER_BOLD_OBLIQUE:
          BaseFont = "/Courier-BoldOblique";
          break;
			  
        case (int) PDF_FONT_CONSTANTS.FONT_SYMBOL:
          BaseFont = "/Symbol";
          break;
			  
        case (int) PDF_FONT_CONSTANTS.FONT_ZAPFDINGBATS:
          BaseFont = "/ZapfDingbats";
          break;
			  
        default:
          BaseFont = "/F" + System.Convert.ToString(Font);
          break;
			}

			PDF_Document Doc = PDFDoc;
			// Only the fourteen standard fonts, 0 to 13, are created here, each once per document.
			if (Font <= 13 && !FontExists[Font])
			{
        // add the font if it doesn't yet exist in this document

        Doc.AddObject();

        PDF_Object tempPDF_Object = Doc.Objects[Doc.ObjectCount - 1];
        tempPDF_Object.ObjectType = PDF_OBJECT_TYPES.PDF_FONT;
        PDF_Dictionary tempPDF_Dictionary = tempPDF_Object.Dictionary;
        tempPDF_Dictionary.AddEntry("/Type", "/Font");
        tempPDF_Dictionary.AddEntry("/Subtype", "/Type1");
        tempPDF_Dictionary.AddEntry("/BaseFont", BaseFont);
        tempPDF_Dictionary.AddEntry("/Encoding", "/WinAnsiEncoding");
        tempPDF_Dictionary = null;
        tempPDF_Object = null;

        // update page dictionary to point to this font
        Doc.Objects[Doc.PagesIndex].SubDictionaries[1].AddEntry(BaseFont, System.Convert.ToString(PDFDoc.ObjectCount) + " 0 R");
        FontExists[Font] = true;
			}
			Doc = null;
			return BaseFont;
		}

		private byte[] BmpToBytes(System.Drawing.Bitmap bmp)
		{
			// copy the raw 24 bit pixel data of the bitmap into a byte array
			System.Drawing.Imaging.BitmapData BitmapData = bmp.LockBits(
				new System.Drawing.Rectangle(new System.Drawing.Point(), bmp.Size),
				System.Drawing.Imaging.ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
			// Stride includes each row's padding to a multiple of 4 bytes, so the buffer is larger
			// than width × height × 3 whenever the padding is non-zero.
			int BufferSize = BitmapData.Stride * bmp.Height;
			byte[] bmpBytes = new byte[BufferSize];
			System.Runtime.InteropServices.Marshal.Copy(BitmapData.Scan0, bmpBytes, 0, BufferSize);
			bmp.UnlockBits(BitmapData);
			return bmpBytes;
		}

		private string GetImageData(System.Drawing.Bitmap BM, PDF_Object PicObject)
		{
			long L = System.DateTime.Now.Ticks;
			System.Diagnostics.Debug.Print("GetImageData: {0}", new object[] {0});

			// set up constants
			int Height = BM.Height;
			int Width = BM.Width;
			// The two extra bytes leave room for a CR LF line ending after the raw pixels.
			int Size = (Width * Height * 3) + 2;
			byte[] bmpBM = BmpToBytes(BM);

			byte[] ImageArray = new byte[Size];

			// increment line width so that the line ending is a multiple of 4 bytes
			int lineWidth = Width * 3;
			int lineModulus = lineWidth % 4;
			if (lineModulus != 0)
			{
				lineModulus = 4 - lineModulus;
			}
			lineModulus = lineModulus + lineWidth;

			// iterate through the pixels and write to array in proper order
			int x, y, i, C;
			for (y = 0; y < Height; y++)
			{
				// C walks the padded source rows; i walks the unpadded output rows.
				C = y * lineModulus;
				i = y * lineWidth;
				for (x = 0; x < Width; x++)
				{
					// GDI stores pixels as blue, green, red, while /DeviceRGB expects red, green,
					// blue, so the byte order is swapped.
					ImageArray[i] = bmpBM[C + 2];
					ImageArray[i + 1] = bmpBM[C + 1];
					ImageArray[i + 2] = bmpBM[C];
					C = C + 3;
					i = i + 3;
				}
			}
			System.Diagnostics.Debug.Print("Got pixels: {0}", new object[] {System.DateTime.Now.Ticks - L});

			// open memory stream to buffer ImageData and output them later
			System.IO.MemoryStream M = new System.IO.MemoryStream();

			// create zlib-compatible deflate stream
			var DeflatedStream = new ICSharpCode.SharpZipLib.Zip.Compression.Streams.DeflaterOutputStream(M);

			// write data to the deflate stream
			DeflatedStream.Write(ImageArray, 0, ImageArray.Length);

			// close deflate stream to write trailing checksum
			DeflatedStream.Close();
			System.Diagnostics.Debug.Print("Compressed image: {0}", new object[] {System.DateTime.Now.Ticks - L});

			// output the compressed data - possible bottleneck?
			byte[] ImageData = M.ToArray();
			int ImageSize = ImageData.Length;

			// use deflation whenever compressed data was produced
			bool UseFlate = ImageSize > 0 ? true : false;

			// set up picture object
			PDF_Object tempPDF_Object = PicObject;
			tempPDF_Object.ObjectType = PDF_OBJECT_TYPES.PDF_XOBJECT;

			// set up picture object dictionary
			tempPDF_Object.Dictionary.AddEntry("/Type", "/XObject");
			tempPDF_Object.Dictionary.AddEntry("/Subtype", "/Image");
			tempPDF_Object.Dictionary.AddEntry("/Name", "/Img" + System.Convert.ToString(lImageCount));
			tempPDF_Object.Dictionary.AddEntry("/Width", System.Convert.ToString(Width));
			tempPDF_Object.Dictionary.AddEntry("/Height", System.Convert.ToString(Height));
			tempPDF_Object.Dictionary.AddEntry("/ColorSpace", "/DeviceRGB");
			tempPDF_Object.Dictionary.AddEntry("/BitsPerComponent", "8");

			if (UseFlate)
			{
				// add stream length and flatedecode info
				tempPDF_Object.Dictionary.AddEntry("/Length", System.Convert.ToString(ImageSize));
				tempPDF_Object.Dictionary.AddEntry("/Filter", "/FlateDecode");

				// increase array size then add 2 chars line ending
				ImageData = (byte[]) Microsoft.VisualBasic.CompilerServices.Utils.CopyArray((System.Array) ImageData,
					new byte[ImageSize + 1 + 1]);
				ImageData[ImageSize] = 13;
				ImageData[ImageSize + 1] = 10;

				// add stream with a 2 char line ending
				tempPDF_Object.AddStream(ImageData);
			}
			else
			{
				// add stream length
				tempPDF_Object.Dictionary.AddEntry("/Length", System.Convert.ToString(ImageSize));

				// add a 2 char line ending
				ImageArray[Size] = 13;
				ImageArray[Size + 1] = 10;

				// add the stream
				tempPDF_Object.AddStream(ImageArray);
			}

			// return reference
			tempPDF_Object = null;
			// This name matches the /Name entry and the resource key registered by AddImage.
			return "/Img" + System.Convert.ToString(lImageCount);
		}

		public long GetPageHeight(long PageNo)
		{
			// Page numbers are zero-based. A number past the last page returns -1.
			if (PageNo < PDFDoc.PageCount)
			{
				var Val = PDFDoc.Objects[(int) PageToObject[(int) PageNo]].Dictionary.Entry[2].Value.Substring(5);
				return System.Convert.ToInt32(Val.Substring(Val.IndexOf(" ")).TrimEnd(']'));
			}
			return -1;
		}


		public long GetPageWidth(long PageNo)
		{
			if (PageNo < PDFDoc.PageCount)
			{
						var Val = PDFDoc.Objects[(int) PageToObject[(int) PageNo]].Dictionary.Entry[2].Value.Substring(5);
						return System.Convert.ToInt32(Val.Substring(0, Val.IndexOf(" ")));
			}
			return -1;
		}
		public void SetDocInfoAuthor(string Author)
		{
			// Info dictionary entry order: 1 title, 2 subject, 3 author, 4 keywords, 5 creator, 7
			// creation date.
			PDFDoc.Objects[PDFDoc.InfoIndex].Dictionary.Entry[3].Value = "(" + Author + ")";
		}

		public void SetDocInfoCreator(string Creator)
		{
			PDFDoc.Objects[PDFDoc.InfoIndex].Dictionary.Entry[5].Value = "(" + Creator + ")";
		}

		public void SetDocInfoKeywords(string Keywords)
		{
			PDFDoc.Objects[PDFDoc.InfoIndex].Dictionary.Entry[4].Value = "(" + Keywords + ")";
		}

		public void SetDocInfoSubject(string Subject)
		{
			PDFDoc.Objects[PDFDoc.InfoIndex].Dictionary.Entry[2].Value = "(" + Subject + ")";
		}

		public void SetDocInfoTitle(string Title)
		{
			PDFDoc.Objects[PDFDoc.InfoIndex].Dictionary.Entry[1].Value = "(" + Title + ")";
		}

		public void TransformSave(int PageIndex)
		{
			AddContentStream(PageIndex, "q\r\n");
		}

		public void TransformRestore(int PageIndex)
		{
			AddContentStream(PageIndex, "Q\r\n");
		}

		//1 -DEFAULT SETTING-------------------------------

		//a           Horizontal scraling. Horizontal scaling of text

		//b           Horizontal Skewing. Text Horizon

		//c           Horizontal Skewing. Text Vertical Slant

		//d           Vertical scraling. Vertical scaling of text

		//e           Horizontal Movement

		//f           Vertical movement

		//2 -EXAMPLE SETTING-------------------------------
		//scaling 200%, 200%; Move right by 100, up by 200
		//2 0 0 2 100 200


		public void TransformSet(int PageIndex, float a, float b, float c, float d, float e, float f)
		{
			// The six values are the matrix a b c d e f described above. For example, 2 0 0 2 100
			// 200 doubles the size and moves by (100, 200).
			AddContentStream(PageIndex, FToStr(a) + " " + FToStr(b) + " " + FToStr(c) + " " + FToStr(d) + " " + FToStr(e) + " " + FToStr(f) + " cm\r\n");
		}

		public void SetStrokeColor(int PageIndex, System.Drawing.Color StrokeColor)
		{
			byte R = StrokeColor.R;
			byte G = StrokeColor.G;
			byte B = StrokeColor.B;

			string[] tempOperators = new string[]
			{FToStr((float) (R / 255.0), "0.00000000"), " ", FToStr((float) (G / 255.0), "0.00000000"), " ",
			 FToStr((float) (B / 255.0), "0.00000000"), " RG\r\n"};

      AddContentStream(PageIndex, string.Concat(tempOperators));
		}

		public void SetFillColor(int PageIndex, System.Drawing.Color FillColor)
		{
			byte R = FillColor.R;
			byte G = FillColor.G;
			byte B = FillColor.B;

			string[] tempOperators = new string[]
			{FToStr((float) (R / 255.0), "0.00000000"), " ", FToStr((float) (G / 255.0), "0.00000000"), " ",
			 FToStr((float) (B / 255.0), "0.00000000"), " rg\r\n"};

			AddContentStream(PageIndex, string.Concat(tempOperators));
		}

		public void SetLineCap(long PageIndex, int CapStyle)
		{
			AddContentStream((int) PageIndex, (( CapStyle) + " J\r\n"));
		}

		public void SetLineDash(long PageIndex, float UnitsOn)
		{
			// An off length of -1 means none is written, so the on length alone sets both dash and
			// gap, as in "[3]0 d".
			SetLineDash(PageIndex, UnitsOn, -1, 0);
		}

		public void SetLineDash(long PageIndex, float UnitsOn, float UnitsOff)
		{
			SetLineDash(PageIndex, UnitsOn, UnitsOff, 0);
		}

		public void SetLineDash(long PageIndex, float UnitsOn, float UnitsOff, float Phase)
		{
			// An on length of 0 leaves the array empty, which gives a solid line.
			var a = ("[" + Microsoft.VisualBasic.Interaction.IIf(UnitsOn == 0, "", FToStr(UnitsOn))
				+ Microsoft.VisualBasic.Interaction.IIf(UnitsOff > -1, " " + FToStr(UnitsOff), "")
				+ "]" + FToStr(Phase) + " d" + "\r\n");

			AddContentStream((int) PageIndex, a);
		}

		public void ResetLineDash(long PageIndex)
		{
			AddContentStream((int) PageIndex, "[] 0 d\r\n");
		}

		public void SetLineJoin(long PageIndex, int JoinStyle)
		{
			AddContentStream((int) PageIndex, ((JoinStyle) + " j\r\n"));
		}

		public void SetLineWidth(long PageIndex, float Width)
		{
			AddContentStream((int) PageIndex, (FToStr(Width) + " w\r\n"));
		}

		public void StartPath(long PageIndex, float x, float y)
		{
			AddContentStream((int) PageIndex, (FToStr(x) + " " + FToStr(y)) + " m\r\n");
		}

		private void StreamString(System.IO.Stream FS, string Str)
		{
			// have to use this method because otherwise text characters over 127
			// are written in UTF-8 which is bad.

			// return the array for the string, using Latin-1 encoding
			byte[] Arr = StringToByteArray(Str);

			// stream the data
			FS.Write(Arr, 0, Arr.Length);
		}

		private byte[] StringToByteArray(string StrOrig)
		{
			// have to use this method because otherwise text characters over 127
			// are written in UTF-8 which is bad.

			// get an encoding for using the Latin-1 class
			System.Text.Encoding E = System.Text.Encoding.GetEncoding("ISO-8859-1");

			// return the array for the string, using Latin-1 encoding
			return E.GetBytes(StrOrig);
		}

		public void StrokePath(long PageIndex)
		{
			AddContentStream((int) PageIndex, "S\r\n");
		}

		public void TextSetCharSpacing(long PageIndex, float Spacing)
		{
			AddContentStream((int) PageIndex, (FToStr(Spacing) + " Tc\r\n"), true);
		}

		public void TextSetFont(long PageIndex, long Font, float FontSize)
		{
			string CurrFontName = GetFont((int) Font);
			AddContentStream((int) PageIndex, CurrFontName + " " + FToStr(FontSize) + " Tf\r\n", true);
		}

		public void TextSetHorizScaling(long PageIndex, float Scaling)
		{
			// note that 100 is 'normal' and so 200 is twice bigger
			AddContentStream((int) PageIndex, FToStr(Scaling) + " Tz\r\n", true);
		}

		public void TextSetLeading(long PageIndex, float Leading)
		{
			AddContentStream((int) PageIndex, (FToStr(Leading) + " TL\r\n"), true);
		}

		public void TextSetPosition(long PageIndex, float Bottom, float Left)
		{
			// note text positions must be openned before any others (so you cannot
			// have relative positioning until you open a text object.
			string[] tempOperators = new string[]
			{"BT\r\n", FToStr(Left), " ", FToStr(Bottom), " Td\r\n"};
			AddContentStream((int) PageIndex, string.Concat(tempOperators));
			// Sent as a non-text operation, so an open text object is first closed with ET. The BT
			// here then starts a new one, and the flag stops later text operators from adding
			// another BT.
			WritingTextObject[(int) PageIndex] = true;
		}

		public void TextSetPositionRelative(long PageIndex, float Up, float Right)
		{
			AddContentStream((int) PageIndex, FToStr(Right) + " " + FToStr(Up) + " Td\r\n", true);
		}

		public void TextSetRenderMode(long PageIndex, long RenderMode)
		{
			AddContentStream((int) PageIndex, (System.Convert.ToString(RenderMode) + " Tr\r\n"), true);
		}

		public void TextSetRise(long PageIndex, float Rise)
		{
			AddContentStream((int) PageIndex, (FToStr(Rise) + " Ts\r\n"), true);
		}

		public void TextSetWordSpacing(long PageIndex, float Spacing)
		{
			AddContentStream((int) PageIndex, (FToStr(Spacing) + " Tw\r\n"), true);
		}

		public void TextShowLine(long PageIndex, string TextString)
		{
			AddContentStream((int) PageIndex, "(" + ExcapePDFString(MapUnicodeToAnsi(TextString)) + ") Tj\r\n", true);
		}

		public void TextStartNextLine(long PageIndex)
		{
			AddContentStream((int) PageIndex, (("T* ")), true);
		}

		/// <summary>
		/// Writes the object's main dictionary; -1 selects it rather than a sub-dictionary.
		/// </summary>
		private void WriteDictionary(System.IO.Stream FS, PDF_Object CurObject)
		{
			// write the header of objects dictionary, which is a dictionary called
			// its dictionary dictionary, where name/value pairs are named holder
			// values that are also dictionaries, such as the DA dictionary to
			// communicate colours, background shapes etc for form objects.
			 
			WriteDictionary(FS, CurObject, -1L);
		}

		private void WriteDictionary(System.IO.Stream FS, PDF_Object CurObject, long SubDictionaryIndex)
		{
			PDF_Dictionary CurDictionary;

			// write the dictionary for the object
			if (SubDictionaryIndex == -1)
			{
				CurDictionary = CurObject.Dictionary;
			}
			else
			{
				CurDictionary = CurObject.SubDictionaries[(int)SubDictionaryIndex];
			}

			// write the dictionaries start op
			StreamString(FS, "<< ");

			// write all entries in the dictionary
			if (CurDictionary.EntryCount > 0)
			{
				PDF_Dictionary tempPDF_Dictionary = CurDictionary;
				long loopTo = tempPDF_Dictionary.EntryCount - 1;
				for (long i = 0; i <= loopTo; i++)
				{

					// HERE WE WRITE OUT ANY SUB DICTIONARIES
					if (tempPDF_Dictionary.Entry[(int) i].Value.Length > 2 &&
						tempPDF_Dictionary.Entry[(int) i].Value.Substring(0, 2) == "<<" &&
						Microsoft.VisualBasic.Information.IsNumeric(tempPDF_Dictionary.Entry[(int) i].Value.Substring(2)))
					{
						// then this value is a sub dictionary index number so
						// recall this function to write out the named dictionary
						StreamString(FS, tempPDF_Dictionary.Entry[(int) i].Key + " ");
						WriteDictionary(FS, CurObject, (long) System.Convert.ToInt32(tempPDF_Dictionary.Entry[(int) i].Value.Substring(2)));
					}
					else
					{
						// normal procedure. Stream the simple name/value pair to file
						StreamString(FS, tempPDF_Dictionary.Entry[(int) i].Key + " " + tempPDF_Dictionary.Entry[(int) i].Value + "\r\n");
					}
				}
				tempPDF_Dictionary = null;
			}

			// write the dictionaries terminator
			StreamString(FS, ">>\r\n");
		}

		private void WriteEOF(System.IO.Stream FS)
		{
			StreamString(FS, "startxref\r\n" + System.Convert.ToString(PDFDoc.XRefOffset) + "\r\n%%EOF");
		}

		private void WriteHeader(System.IO.Stream FS)
		{
			StreamString(FS, "%PDF-1.4\r\n\r\n");
		}

		private void WriteObject(System.IO.Stream FS, PDF_Object CurObject)
		{
			PDF_Object CurrObj = CurObject;

			// set current objects byte offset
			CurrObj.ByteOffset = (int) FS.Position;

			// save object start
			StreamString(FS, System.Convert.ToString(CurrObj.Index) + " 0 obj\r\n");

			// write objects dictionarys
			WriteDictionary(FS, CurObject);

			// if there is a stream then write it
			if (CurrObj.StreamLength > 0)
			{
				// write stream objects
				StreamString(FS, "stream\r\n");

				long loopTo = CurrObj.StreamCount - 1;
				for (long i = 0; i <= loopTo; i++)
				{
					FS.Write(CurrObj.Streams[(int) i].Stream, 0, CurrObj.Streams[(int) i].Stream.Length);
				}

				// save stream terminator
				StreamString(FS, "endstream\r\n");
			}

			// write object terminator and two crlfs to keep readable
			StreamString(FS, "endobj\r\n\r\n");

			// clear reference
			CurrObj = null;
		}

	  public int WritePDF(System.IO.Stream FS)
	  {
		  // top level routine that streams a PDF datastructure to a file.

		  // set document time based on the users clock
		  PDFDoc.Objects[PDFDoc.InfoIndex].Dictionary.Entry[7].Value = "(D:" + System.DateTime.Now.ToString("yyyyMMddHHmmss") + "-07'00')";

		  // A text object still open on a page is closed with ET before the pages are written.
		  for (int p = 0; p < PDFDoc.PageCount; p++)
			  if (WritingTextObject[p]) AddContentStream(p, "");

		  // send the header
		  WriteHeader(FS);

		  // go through objects sending each to file
		  long loopTo = (long) (PDFDoc.ObjectCount - 1);
		  for (long i = 0; i <= loopTo; i++)
		  {
			  WriteObject(FS, PDFDoc.Objects[(int) i]);
		  }

		  // write the crossreference table
		  WriteXRef(FS);

		  // write the trailer
		  WriteTrailer(FS);

		  // write EOF marker
		  WriteEOF(FS);

		  return 0;
	  }

	  private void WriteTrailer(System.IO.Stream FS)
		{
			// note we are not using the document prev dictionary entry
			// as our files are created from scratch each time, not
			// converted from existing PDF files

			// start trailer block
			PDF_Document tempPDFDoc = PDFDoc;
			StreamString(FS, "trailer\r\n<< ");

			// write size dictioanry entry (total objects in file)
			StreamString(FS, "/Size " + System.Convert.ToString(tempPDFDoc.ObjectCount + 1) + "\r\n");

			// write root dictioanry entry (root dictionary index)
			StreamString(FS, "/Root " + System.Convert.ToString(tempPDFDoc.CatalogIndex + 1) + " 0 R\r\n");

			// write root dictioanry entry (Info dictionary index)
			StreamString(FS, "/Info " + System.Convert.ToString(tempPDFDoc.InfoIndex + 1) + " 0 R\r\n");

			// write trailer terminator and 2 white spaces
			StreamString(FS, ">>\r\n\r\n");
			tempPDFDoc = null;
		}

		private void WriteXRef(System.IO.Stream FS)
		{
			// write the crossreference table
			PDF_Document tempPDFDoc = PDFDoc;
			// startxref in WriteEOF points at this position.
			tempPDFDoc.XRefOffset = (int) FS.Position;

			// xref and section header
			StreamString(FS, "xref\r\n0 " + System.Convert.ToString(tempPDFDoc.ObjectCount + 1) + "\r\n");

			// write empty first object reference
			StreamString(FS, "0000000000 65535 f\r\n");

			// now stream other object references, as our document has compressed
			// all streams, these are not needed for uncompression, but are there
			// just to keep readers happy with PDF compliance
			long loopTo = (long) (tempPDFDoc.ObjectCount - 1);
			for (long i = 0; i <= loopTo; i++)
			{
				// Each entry is a 10-digit offset, a 5-digit generation and "n", in object order
				// starting from object 1.
				StreamString(FS, Microsoft.VisualBasic.Strings.Format((object) (tempPDFDoc.Objects[(int) i].ByteOffset), "0000000000") + " 00000 n\r\n");
			}
			StreamString(FS, "\r\n");
			tempPDFDoc = null;
		}
	}
}
