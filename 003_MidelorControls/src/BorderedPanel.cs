/*
 * Wraps an existing panel in a frame with a title bar and OK and Cancel buttons. The constructor
 * moves the source panel into this control, remembers its former parent and uses that parent's
 * size to center itself. Either button raises a cancelable event, and unless a handler sets
 * Cancel, Close hands the panel back to the former parent hidden and removes this frame from its
 * own parent. OnPaint adds a drawn edge whose bottom and right sides are heavier.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Midelor.Shared;

namespace Midelor.Controls {
	/// <summary>
	/// Summary description for BorderedPanel.
	/// </summary>
	public class BorderedPanel : Panel {
		#region Fields
		protected Control myOrigParent;
		protected Panel myChildPanel;
		protected Button btnOK, btnCancel;
		#endregion
		#region Constructors
		public BorderedPanel(Panel srcPanel, string title) {
			Label panelTitle = new Label();
			panelTitle.Anchor = AnchorStyles.Top | AnchorStyles.Left;
			panelTitle.BackColor = System.Drawing.SystemColors.ActiveCaption;
			panelTitle.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			panelTitle.Font = new Font("Arial", 9, FontStyle.Bold);
			panelTitle.Text = title;
			panelTitle.Size = new Size(srcPanel.Width+2, 18);
			Controls.Add(panelTitle);

			btnOK = new Button();
			btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnOK.Text = SharedResources.OK;
			btnOK.Size = new Size(60, 20);
			btnOK.Click += new EventHandler(OnOK);
			Controls.Add(btnOK);

			btnCancel = new Button();
			btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnCancel.Text = SharedResources.Cancel;
			btnCancel.Size = new Size(60, 20);
			btnCancel.Click += new EventHandler(OnCancel);
			Controls.Add(btnCancel);

			// The parent must be read before Controls.Add below reparents the panel, or this
			// control would be recorded instead; the source panel must already have a parent.
			myOrigParent = srcPanel.Parent;
			Controls.Add(srcPanel);
			srcPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left;
			myChildPanel = srcPanel;

			// Width leaves a 3 pixel margin on each side; height stacks the 18 pixel title, the
			// panel, the 20 pixel button row and 20 pixels of spacing.
			this.Size = new Size(srcPanel.Width + 6, srcPanel.Height + panelTitle.Height+ btnOK.Height + 20);
			this.Anchor = AnchorStyles.Top | AnchorStyles.Left;
			// Centers using the former parent's size, e.g. a 400 wide parent and a 206 wide frame
			// give X = (400-206)*.5 = 97.
			this.Location = new Point((int)((myOrigParent.Width-this.Width)*.5), (int)((myOrigParent.Height-this.Height)*.5));
			panelTitle.Location = new Point(2, 0);
			srcPanel.Location = new Point(3, panelTitle.Bottom);
			srcPanel.Visible = true;
			
			// OK sits 10 pixels in from the panel's right edge and 10 below its bottom, with
			// Cancel 10 pixels to its left.
			btnOK.Location = new Point(srcPanel.Width-btnOK.Width-10, panelTitle.Height+srcPanel.Height +10);
			btnCancel.Location = new Point(btnOK.Left - btnCancel.Width - 10, btnOK.Top);

			AutoScroll = true;
		}
		#endregion

		#region Events
		public event CancelEventHandler OKClicked;
		public event CancelEventHandler CancelClicked;
		#endregion
		#region Operations
		/// <summary>
		/// Requires this frame to still have a parent, since it removes itself last.
		/// </summary>
		protected void Close() {
			Controls.Remove(myChildPanel);
			myOrigParent.Controls.Add(myChildPanel);
			myChildPanel.Visible = false;
			Visible = false;
			Parent.Controls.Remove(this);
		}

		protected void OnOK(object sender, EventArgs e) {
			// Fresh arguments start with Cancel false, so with no handler attached the frame
			// closes.
			CancelEventArgs cancelArgs = new CancelEventArgs();
			if(OKClicked != null)
				OKClicked(this, cancelArgs);
			if( !cancelArgs.Cancel)
				Close();
		}

		protected void OnCancel(object sender, EventArgs e) {
			CancelEventArgs cancelArgs = new CancelEventArgs();
			if(CancelClicked != null)
				CancelClicked(this, cancelArgs);
			if( !cancelArgs.Cancel)
				Close();
		}
		#endregion
		#region Editing Look

		protected override void OnPaint(PaintEventArgs e) {
			base.OnPaint (e);
			DrawPanelEdge(e.Graphics);
		}

		private void DrawPanelEdge(Graphics g) {
			Pen softBlackPen = new Pen(Color.Black);
			Rectangle rect = this.ClientRectangle;
			// Shrinking by one makes Right and Bottom the last drawable pixel.
			rect.Width -= 1;
			rect.Height -= 1;

			//Draws lines where you want them
			g.DrawLine(softBlackPen, rect.Left, rect.Top, rect.Left, rect.Bottom - 2);
			g.DrawLine(softBlackPen, rect.Left, rect.Bottom-2, rect.Right-2, rect.Bottom-2);
			g.DrawLine(softBlackPen, rect.Right-2, rect.Bottom-2, rect.Right-2, rect.Top);

			//Needs to fill this with the corners so they don't look cut off
			//also helps to add some wdith on the right and bottom side so it looks proper
			softBlackPen.Width = 2;
			// The 2 pixel lines on the bottom and right form a shadow-like thicker edge.
			g.DrawLine(softBlackPen, rect.Left+2, rect.Bottom, rect.Right, rect.Bottom);
			g.DrawLine(softBlackPen, rect.Right, rect.Bottom, rect.Right, rect.Top+2);
		}
		#endregion
	}
}
