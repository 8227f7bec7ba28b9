/*
 * Exercises the ALVIRIO print library end to end: it builds pages of text, shapes, images and
 * links, exports them to PDF, lays report sections out into pages, prints through print
 * controllers and drives the preview form's toolbar. PDF output is checked two ways: as raw bytes,
 * and by running command-line tools on the file through Run, which fails the test on a nonzero
 * exit code. Two tests switch the thread to German culture, where the decimal separator is a
 * comma, and put the saved culture back in finally so later tests start from it.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ALVIRIO.PrintPreview;
using ALVIRIO.Reporting;
using Xunit;

namespace DFPro.Tests.Alvirio
{
	public class AlvirioTests
	{
		/// <summary>
		/// Starts a tool with its output redirected and returns its standard output. Standard
		/// output is read to the end before WaitForExit, so a child that fills the pipe cannot
		/// stall the wait; standard error is read only for the failure message.
		/// </summary>
		static string Run(string exe, string args)
		{
			var p = Process.Start(new ProcessStartInfo(exe, args) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
			string output = p.StandardOutput.ReadToEnd();
			p.WaitForExit();
			Assert.True(p.ExitCode == 0, exe + " failed: " + p.StandardError.ReadToEnd());
			return output;
		}

		/// <summary>
		/// Builds a document of identical letter-size pages (850 by 1100 hundredths of an inch).
		/// Each page holds one object of every kind the exporter handles, so only the page count
		/// varies between calls.
		/// </summary>
		static ALVIRIOPrintDocument SampleDocument(int pages)
		{
			var doc = new ALVIRIOPrintDocument();
			for (int i = 0; i < pages; i++) {
				var page = new PrintPage(850, 1100, PageUnits.HundredthsOfInch);
				// A pixel font gives a fractional point size (9.75), written with a decimal point.
				page.AddObject(new ObjectText("Drive report page " + (i + 1), 100, 100, 500, 40, new Font("Arial", 13, GraphicsUnit.Pixel), Color.Black, new StringFormat()));
				page.AddLine(100, 150, 700, 150, Pens.Black);
				page.AddRectangle(100, 200, 300, 100, 2, Color.Blue, true, Color.LightBlue);
				page.AddEllipse(450, 200, 200, 100, Pens.Red, false, Color.White);
				page.AddObject(new ObjectImage(100, 400, 100, 100, new Bitmap(20, 20)));
				// The link target's parentheses must come out escaped inside the PDF string, which
				// the export test checks.
				page.AddWebLink(100, 600, 300, 40, 1, LinkHighlightMode.Invert, "http://localhost/drive(1)");
				doc.AddPage(page);
			}
			return doc;
		}

		[Fact]
		public void ExportsPdfThatReadersRender_InAnyCulture()
		{
			var saved = Thread.CurrentThread.CurrentCulture;
			// German culture formats 9.75 as "9,75". The DoesNotMatch below fails if a font size
			// reached the Tf operator through culture-dependent formatting.
			Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
			try {
				// Both export modes are run. The link, font and text-extraction checks apply only
				// to the non-image export; the image export is checked only for its catalog and
				// its page count.
				foreach (bool asImage in new[] { false, true }) {
					string file = Path.Combine(Path.GetTempPath(), "alvirio-" + asImage + ".pdf");
					SampleDocument(2).PDFit(file, asImage);
					// Code page 28591 maps each byte to one character, so the PDF syntax can be
					// searched as a string whatever binary streams the file holds.
					string raw = Encoding.GetEncoding(28591).GetString(File.ReadAllBytes(file));
					Assert.Contains("/Type /Catalog", raw);
					Assert.DoesNotMatch(@"\d,\d+ Tf", raw);
					Run("pdftoppm", "-r 20 -png \"" + file + "\" \"" + file + "\"");
					Assert.Equal(2, Directory.GetFiles(Path.GetTempPath(), Path.GetFileName(file) + "-*.png").Length);
					if (!asImage) {
						Assert.Contains("/URI (http://localhost/drive\\(1\\))", raw);
						Assert.Contains("/Subtype /Link", raw);
						Assert.Contains("/Helvetica", raw);
						// The trailing "-" sends the extracted text to standard output, which Run
						// returns.
						string text = Run("pdftotext", "\"" + file + "\" -");
						Assert.Contains("Drive report page 2", text);
					}
				}
			} finally {
				Thread.CurrentThread.CurrentCulture = saved;
			}
		}

		[Fact]
		public void PdfPageSizeTakesThePageUnits()
		{
			var doc = new ALVIRIOPrintDocument();
			var page = new PrintPage(210, 297, PageUnits.Millimeter);
			page.AddRectangle(10, 10, 190, 277, 1, Color.Navy, false, Color.White);
			doc.AddPage(page);
			string file = Path.Combine(Path.GetTempPath(), "alvirio-a4.pdf");
			doc.PDFit(file);
			string raw = Encoding.GetEncoding(28591).GetString(File.ReadAllBytes(file));
			// 210 by 297 mm is 595.28 by 841.89 pt at 72 pt per 25.4 mm, written rounded as 595
			// and 842. The rectangle's top edge is 10 mm = 28.34646 pt, and 841.89 − 28.34646 =
			// 813.5434, because PDF's y axis runs up from the bottom.
			Assert.Contains("/MediaBox [0 0 595 842]", raw);
			// 10 mm from the top of the 841.89 pt page.
			Assert.Contains("28.34646 813.5434", raw);
		}

		[Fact]
		public void MeasuresTextInPageUnits()
		{
			// A width of int.MaxValue leaves the line unbroken, which gives the one-line width and
			// height. The second call's width of 50 (half an inch) is narrower than the text, so
			// the text must wrap and come out taller.
			var size = ALVIRIOPrintDocument.MeasureString("MMMMMMMMMM", new Font("Arial", 10), int.MaxValue, new StringFormat(), PageUnits.HundredthsOfInch);
			// Ten 10 pt capitals are about 1.2 inches wide and one line about 0.16 inch high.
			Assert.InRange(size.Width, 80, 200);
			Assert.InRange(size.Height, 10, 30);
			var wrapped = ALVIRIOPrintDocument.MeasureString("MMMMMMMMMM", new Font("Arial", 10), 50, new StringFormat(), PageUnits.HundredthsOfInch);
			Assert.True(wrapped.Height > size.Height);
		}

		[Fact]
		public void ReportDocumentPagesSectionsWithHeaderAndFooter()
		{
			// Margins of 50 sit on each side of the 850 by 1100 page. Objects are placed relative
			// to the left margin, so the header's X of 0 is reported as 50 and a section's X of 10
			// as 60.
			var report = new ReportDocument(50, 50, 50, 50);
			report.SetPageSize(850, 1100, PageUnits.HundredthsOfInch);
			var header = new ReportSection(750, 50);
			header.AddPrintObject(new ObjectText("Header", 0, 0, 300, 40, new Font("Arial", 10), Color.Black, new StringFormat()));
			report.SetHeader(header);
			var footer = new ReportSection(750, 50);
			footer.AddPrintObject(new ObjectLine(0, 10, 700, 10, Pens.Black));
			report.SetFooter(footer);
			for (int i = 0; i < 8; i++) {
				var section = new ReportSection();
				section.AddPrintObject(new ObjectText("Section " + i, 10, 0, 600, 280, new Font("Arial", 12), Color.Black, new StringFormat()));
				report.AddSection(section);
			}
			ALVIRIOPrintDocument doc = report.CreatePrintDocument();
			// 1100 less the margins, the header (40) and the footer (10) holds three 280-high sections a
			// page; a section is never split.
			Assert.Equal(3, doc.PageCount);
			// The eight sections fill the pages as 3, 3 and 2. Each page lists its text objects
			// with their final X, header first; the footer holds only a line, so it adds no text.
			Func<int, string[]> texts = i => Enumerable.Range(0, doc.Pages[i].ObjectCount).Select(doc.Pages[i].Objects).OfType<ObjectText>().Select(t => t.Text + "@" + t.X).ToArray();
			Assert.Equal(new[] { "Header@50", "Section 0@60", "Section 1@60", "Section 2@60" }, texts(0));
			Assert.Equal(new[] { "Header@50", "Section 6@60", "Section 7@60" }, texts(2));
		}

		[Fact]
		public void PrintsEveryPageInOrder()
		{
			var doc = SampleDocument(3);
			var controller = new PreviewPrintController();
			doc.PrintController = controller;
			doc.Print();
			// The preview controller holds the pages of the last job. Seeing three again after the
			// second Print shows that each job starts again at the first page.
			Assert.Equal(3, controller.GetPreviewPageInfo().Length);
			doc.Print();
			Assert.Equal(3, controller.GetPreviewPageInfo().Length);
			// A real job to the default queue shifts by the printer's hard margins.
			doc.PrintController = new StandardPrintController();
			doc.Print();
		}

		[Fact]
		public void PreviewFormZoomsPagesAndScrolls()
		{
			var saved = Thread.CurrentThread.CurrentCulture;
			Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
			var form = new frmPrint { Document = SampleDocument(5) };
			try {
				form.Show();
				Application.DoEvents();
				var preview = (ALVIRIOPreviewControl)form.Controls.Find("previewMain", true)[0];
				var strip = (ToolStrip)form.Controls.Find("toolStrip1", true)[0];
				var items = strip.Items.Cast<ToolStripItem>().ToList();
				// The zoom and layout entries sit inside drop-down buttons, so their children are
				// added to the flat list that item() searches by Name. Single requires each name
				// to appear once.
				items.AddRange(items.OfType<ToolStripDropDownItem>().SelectMany(d => d.DropDownItems.Cast<ToolStripItem>()).ToList());
				Func<string, ToolStripItem> item = name => items.Single(i => i.Name == name);

				item("zoom50").PerformClick();
				Assert.Equal(0.5, preview.Zoom);
				Assert.True(((ToolStripMenuItem)item("zoom50")).Checked);
				// Clicking the zoom that is already checked keeps it checked instead of toggling
				// it off; only choosing another zoom clears it.
				item("zoom50").PerformClick();
				Assert.True(((ToolStripMenuItem)item("zoom50")).Checked);
				item("zoom200").PerformClick();
				Assert.Equal(2.0, preview.Zoom);
				Assert.False(((ToolStripMenuItem)item("zoom50")).Checked);

				item("cmdNext").PerformClick();
				Assert.Equal(1, preview.StartPage);
				// StartPage is 0-based, while the page box shows it 1-based.
				Assert.Equal("2", item("txtPage").Text);
				item("layout2x2").PerformClick();
				Assert.Equal(2, preview.Rows);
				Assert.Equal(2, preview.Columns);
				// A 2×2 layout starting at page index 1 shows indices 1 to 4, which includes the
				// last of the five pages, so Next is disabled.
				Assert.False(item("cmdNext").Enabled);
				item("cmdPrevious").PerformClick();
				Assert.Equal(0, preview.StartPage);

				// Scrolling has no assertion; the test only requires that it does not throw.
				preview.ScrollVertical(-120);
			} finally {
				form.Close();
				Thread.CurrentThread.CurrentCulture = saved;
			}
		}
	}
}
