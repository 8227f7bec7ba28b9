/*
 * Shows a print preview of the ALVIRIOPrintDocument placed in Document before the form loads. All
 * page moves go through GotoPage, which clamps the start page and then updates the page box and
 * the next and previous buttons. The changingPages flag stops the page box's handlers from
 * reacting to text that GotoPage writes. The zoom flag keeps auto zoom applied on resize and on
 * layout changes, and Ctrl+wheel steps through the fixed zoom menu items.
 */
using System;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace ALVIRIO.PrintPreview
{
	public partial class frmPrint : Form
	{
		#region variables
		
		/// <summary>
		/// Must be set before Load, which hands it to the preview control.
		/// </summary>
		public ALVIRIOPrintDocument Document;
		/// <summary>
		/// True only while GotoPage runs.
		/// </summary>
		private bool changingPages = false;
		/// <summary>
		/// True while auto zoom is selected; picking a fixed level clears it.
		/// </summary>
		private bool zoom = true;
		
		#endregion
		
		#region constructor / deconstructor
			
		public frmPrint()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
		}
			
		#endregion
		
		#region events
		
		public void FrmPrintLoad(object sender, EventArgs e)
		{
			previewMain.Document = Document;
			GotoPage(0);
			previewMain.AutoZoom = true;
		}
		
		public void CmdCloseClick(object sender, EventArgs e)
		{
			this.Close();
		}
		
		public void CmdPrintClick(object sender, EventArgs e)
		{
			PrintDialog dlgPrint = new PrintDialog();
			dlgPrint.AllowSomePages = true;
			dlgPrint.ShowHelp = false;
			
			dlgPrint.Document = previewMain.Document;
			DialogResult result = dlgPrint.ShowDialog();
			if (result == DialogResult.OK) {
				// Mono's preview leaves its own (preview) controller on the document: print to the
				// queue through a standard one, then give the preview its controller back.
				PrintController controller = previewMain.Document.PrintController;
				previewMain.Document.PrintController = new StandardPrintController();
				previewMain.Document.Print();
				previewMain.Document.PrintController = controller;
			}
		}
		
		public void CmdExportClick(object sender, EventArgs e)
		{
			if (dlgSave.ShowDialog() != DialogResult.OK)
				return;
			
			previewMain.Document.PDFit(dlgSave.FileName);
		}
		
		public void CmdNextClick(object sender, EventArgs e)
		{
			GotoPage(previewMain.StartPage + 1);
		}
		
		public void CmdPreviousClick(object sender, EventArgs e)
		{
			GotoPage(previewMain.StartPage - 1);
		}
		
		public void TxtPageTextChanged(object sender, EventArgs e)
		{
			if (changingPages)
				return;
			
			// The box is 1-based and StartPage is 0-based, so typing 3 asks for index 2; text that
			// is not a number is ignored.
			int page;
			if (int.TryParse(txtPage.Text, out page)) {
				if (page - 1 != previewMain.StartPage) {
					GotoPage(page - 1);
				}
			}
		}
		
		/// <summary>
		/// Repeats the check when focus leaves, because GotoPage does not rewrite a focused box.
		/// </summary>
		public void TxtPageLeave(object sender, EventArgs e)
		{
			if (changingPages)
				return;
			
			int page;
			if (int.TryParse(txtPage.Text, out page)) {
				if (page - 1 != previewMain.StartPage) {
					GotoPage(page - 1);
				}
			}
		}
		
		private void GotoPage(int page)
		{
			changingPages = true;
			// Number of pages in view; a 2x3 layout shows 6.
			int displayPages = previewMain.Rows * previewMain.Columns;
			
			// Don't go past the ending page.
			if (page + displayPages <= previewMain.Document.PageCount && page >= 0) {
				// A start that would leave the view short of pages is dropped and the old page
				// stays; index 8 of 10 pages in a 2x2 layout fails because 8+4>10.
				previewMain.StartPage = page;
			}
			
			// Don't displays pages if the user is editing the page number box,
			// It messes things up.
			if (!txtPage.Focused) {
				txtPage.Text = (previewMain.StartPage + 1).ToString();
			}
			
			// Ensure that the next/previous buttons stay in sync.
			cmdNext.Enabled = previewMain.StartPage + displayPages < previewMain.Document.PageCount;
			// Next stays enabled only while pages remain past the displayed block.
			cmdPrevious.Enabled = previewMain.StartPage > 0;
			changingPages = false;
		}
		
		public void PreviewMainStartPageChanged(object sender, EventArgs e)
		{
			if (!txtPage.Focused) {
				txtPage.Text = (previewMain.StartPage + 1).ToString();
			}
		}
		
		public void ZoomAutoClick(object sender, EventArgs e)
		{
			zoom = true;
			previewMain.AutoZoom = true;
		}
		
		public void ZoomLevelClick(object sender, EventArgs e)
		{
			var item = (ToolStripMenuItem)sender;
			zoom = false;
			// Tag holds the zoom factor as text, parsed with invariant culture so the decimal
			// separator does not depend on locale.
			previewMain.Zoom = Convert.ToDouble(item.Tag.ToString(), System.Globalization.CultureInfo.InvariantCulture);
		}
		
		public void FrmPrintSizeChanged(object sender, EventArgs e)
		{
			if (zoom) {
				previewMain.AutoZoom = true;
			}
		}
		
		public void PageLayoutClick(object sender, EventArgs e)
		{
			var item = (ToolStripMenuItem)sender;
			var layout = item.Tag.ToString();
			// Tag has the form "RxC", so "2x3" gives 2 rows and 3 columns.
			var splitLayout = layout.Split('x');
			
			previewMain.Rows = Convert.ToInt32(splitLayout[0]);
			previewMain.Columns = Convert.ToInt32(splitLayout[1]);

			// Re-clamps the start page and the button states for the new number of pages per view.
			GotoPage(previewMain.StartPage);
			
			if (zoom) {
				previewMain.AutoZoom = true;
			}
		}
		
		void previewMain_ScrollMouseWheel(object sender, MouseEventArgs e)
		{
			// Only Control with no other modifier zooms; otherwise the wheel scrolls.
			if (ModifierKeys == Keys.Control) {
				if (e.Delta < 0) {
					ChangeZoom(-1);
				} else {
					ChangeZoom(1);
				}
			} else {
				previewMain.ScrollVertical(e.Delta);
			}
		}
		
		#endregion
		
		#region methods
		
		private void ChangeZoom(int direction)
		{
			var menus = new System.Collections.Generic.List<ToolStripRadioButtonMenuItem>();
			menus.Add(zoom25);
			menus.Add(zoom50);
			menus.Add(zoom75);
			menus.Add(zoom100);
			menus.Add(zoom200);
			menus.Add(zoom400);
			
			menus.ForEach(item => item.Checked = false);
			
			// If the current zoom matches no item, for example after auto zoom, the index is -1,
			// so both directions clamp to the first item.
			var index = menus.FindIndex(item => Convert.ToDouble(item.Tag, System.Globalization.CultureInfo.InvariantCulture) == previewMain.Zoom);
			
			index = index + direction;
			if (index < 0) index = 0;
			if (index >= menus.Count) index = menus.Count - 1;
			
			menus[index].Checked = true;
			previewMain.Zoom = Convert.ToDouble(menus[index].Tag, System.Globalization.CultureInfo.InvariantCulture);
		}
		#endregion
	}
}
