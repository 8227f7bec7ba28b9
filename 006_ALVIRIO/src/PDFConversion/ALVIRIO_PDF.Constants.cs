/*
 * Declares the rounded angle constants used for arc drawing and the enumerations that tag PDF
 * objects and annotations and select a standard font.
 */
using System;
using ICSharpCode.SharpZipLib.Zip.Compression.Streams;

namespace ALVIRIO.PDFConversion
{
  [Serializable]
  public partial class ALVIRIO_PDF
  {
    /// <summary>
    /// These are four-decimal approximations; arcs are cut into PIOverTwo steps, and end angles are
    /// wrapped by TwoPI.
    /// </summary>
    internal const float PIOverTwo = 1.5708f;
    internal const float TwoPI = 6.2832f;

    // *** TYPESAFE ENUMERATIONS ***

    // Enumerate the currently supported PDF annotation types
		internal enum PDF_ANNOTATION_TYPES
		{
			ANNOTATION_TEXT,
			ANNOTATION_LINK
		}

		/// <summary>
		/// Values 0 to 13 index FontExists and pick a standard Type1 base font; a number above 13
		/// gets a /F name, and no font object is added.
		/// </summary>
		public enum PDF_FONT_CONSTANTS
		{
			FONT_TIMES_ROMAN,
			FONT_TIMES_BOLD,
			FONT_TIMES_ITALIC,
			FONT_TIMES_BOLD_ITALIC,
			FONT_HELVETICA,
			FONT_HELVETICA_BOLD,
			FONT_HELVETICA_OBLIQUE,
			FONT_HELVETICA_BOLD_OBLIQUE,
			FONT_COURIER,
			FONT_COURIER_BOLD,
			FONT_COURIER_OBLIQUE,
			FONT_COURIER_BOLD_OBLIQUE,
			FONT_SYMBOL,
			FONT_ZAPFDINGBATS
		}

		// Enumerate the currently supported PDF object types
		internal enum PDF_OBJECT_TYPES
		{
			PDF_CATALOG,
			PDF_INFO,
			PDF_PAGES,
			PDF_PAGE,
			PDF_RESOURCES,
			PDF_CONTENT,
			PDF_FONT,
			PDF_XOBJECT,
			PDF_ANNOTATION,
			PDF_ACTION
		}
  }
}
