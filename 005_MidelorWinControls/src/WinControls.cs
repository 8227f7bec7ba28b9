/*
 * Holds a combo box that shows a tooltip for each item and a dialog for choosing and editing unit
 * schemes. ToolTipCombo takes its tip text from ToolTipStrings by item index. On Windows, the
 * first mouse move subclasses the native drop-down list, and mouse-move messages from that list
 * then show the tip for the item under the caret. On Mono it owner-draws the items and shows the
 * tip for the highlighted one. UnitSchemeMgmt lists the schemes of its own collection, shows the
 * chosen one in a PropertyGrid, and lets a new scheme be named and saved.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using SourceGrid;
using SourceGrid.Cells;
using SourceGrid.Cells.Controllers;
using SourceGrid.Cells.Editors;
using System.Runtime.InteropServices;
using System.Drawing.Drawing2D;
using Midelor.Shared;



namespace Midelor.WinControls
{
    public class ToolTipCombo : EnumPickerCombo
    {

        [StructLayout(LayoutKind.Sequential)]
        private struct RECT
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct ComboBoxInfo
        {
            public int cbSize;
            public RECT rcItem;
            public RECT rcButton;
            public IntPtr stateButton;
            public IntPtr hwndCombo;
            public IntPtr hwndEdit;
            public IntPtr hwndList;
        }

        [DllImport("user32", CharSet = CharSet.Auto)]
        private static extern bool GetComboBoxInfo(IntPtr hwndCombo, ref ToolTipCombo.ComboBoxInfo info);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, IntPtr lParam);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);



        /// <summary>
        /// Matched to Items by index. An index with no string here hides the tip instead of showing
        /// it.
        /// </summary>
        public List<String> ToolTipStrings = new List<string>();
        private ToolTip myToolTip;
        private SubClasser mySubClasser;
        /// <summary>
        /// Index of the item whose tip was last shown. It starts at -1, so the first highlighted
        /// item always triggers a tip. ListEventHandler and OnDrawItem both check it, so the tip is
        /// shown again only when the item changes.
        /// </summary>
        private int indexBackup = -1;
        /// <summary>
        /// Set by the ToolTip Popup event and cleared by HideToolTip. OnMouseMove checks it so it
        /// does not show the tip again while one is visible.
        /// </summary>
        private bool toolTipShowing;

        /// <summary>
        /// Mono has no user32 and no native list window to hook. There the list is owner-drawn and
        /// the item drawn highlighted while the list is open gets the tip (OnDrawItem).
        /// </summary>
        private static readonly bool noUser32 = Type.GetType("Mono.Runtime") != null;

        private const int LB_GETCARETINDEX = 0x019F;
        private const int LB_GETITEMRECT = 0x0198;
        private const int LB_ERR = -1;

        public ToolTipCombo()
        {
            this.myToolTip = new ToolTip();
            this.myToolTip.Popup += delegate(object obj, PopupEventArgs evt) { this.toolTipShowing = true; };
            if (noUser32)
                this.DrawMode = DrawMode.OwnerDrawFixed;
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            base.OnDrawItem(e);
            // On Windows the default drawing done by the base class is enough, so only the Mono
            // owner-draw path continues past this point.
            if (!noUser32 || e.Index < 0)
                return;
            e.DrawBackground();
            TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), e.Font, e.Bounds, e.ForeColor,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
            e.DrawFocusRectangle();
            // Same placement as ListEventHandler: the item rect moved below the edit part.
            if (DroppedDown && (e.State & DrawItemState.Selected) != 0 && e.Index != indexBackup)
            {
                indexBackup = e.Index;
                // e.Bounds is relative to the list. Adding the control's height moves the tip
                // below the edit part. For example, an item bottom of 34 with a combo height of 21
                // gives y = 55.
                ShowToolTip(new Point(e.Bounds.Right, e.Bounds.Bottom + this.ClientRectangle.Height), e.Index);
            }
        }

        /// <summary>
        /// Releases the subclass handle so the native list window no longer calls ListEventHandler
        /// on this object.
        /// </summary>
        ~ToolTipCombo()
        {
            if (Util.IsNotNull(mySubClasser))
                mySubClasser.ReleaseHandle();
        }

        protected override void OnDropDownClosed(EventArgs e)
        {
            HideToolTip();
            base.OnDropDownClosed(e);
        }
        protected override void OnMouseLeave(EventArgs e)
        {
            HideToolTip();
            base.OnMouseLeave(e);
        }
        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (!toolTipShowing)
                ShowToolTip(e.Location);
            base.OnMouseMove(e);
        }
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // ShowToolTip(Point) does not use the point it is given. A tip, if any, appears at the
            // control's bottom-right corner through ShowToolTip(int).
            ShowToolTip(this.Location);
            base.OnKeyPress(e);
        }

        protected void ListEventHandler(ref Message m)
        {
            switch (m.Msg)
            {
                // 0x0200 is WM_MOUSEMOVE, sent by the native list while the pointer moves over it.
                case 0x0200:
                    {
                        // Asks the list for its caret item index. A negative result means there is
                        // no item to show a tip for.
                        int curSel = SendMessage(mySubClasser.Handle, LB_GETCARETINDEX, 0, 0);
                        if (curSel >= 0)
                        {
                            if (curSel != indexBackup)
                            {
                                indexBackup = curSel;
                                if (DroppedDown)
                                {
                                    ToolTipCombo.RECT rect = new RECT();
                                    // Unmanaged buffer for LB_GETITEMRECT to fill. It is freed
                                    // after both outcomes of the SendMessage call.
                                    IntPtr lParam = System.Runtime.InteropServices.Marshal.AllocHGlobal(System.Runtime.InteropServices.Marshal.SizeOf(rect));
                                    System.Runtime.InteropServices.Marshal.StructureToPtr(rect, lParam, false);


                                    // If the item rectangle cannot be read, the tip falls back to
                                    // the default position at the combo's bottom-right corner.
                                    if (SendMessage(mySubClasser.Handle, LB_GETITEMRECT, curSel, lParam) != LB_ERR)
                                    {
                                        rect = (ToolTipCombo.RECT)System.Runtime.InteropServices.Marshal.PtrToStructure(lParam, typeof(ToolTipCombo.RECT));

                                        Point point = new Point(rect.Right, rect.Bottom + this.ClientRectangle.Height);
                                        ShowToolTip(point, curSel);
                                    }
                                    else
                                        ShowToolTip(curSel);
                                    System.Runtime.InteropServices.Marshal.FreeHGlobal(lParam);
                                }
                                else
                                    ShowToolTip(curSel);


                            }
                        }
                        break;
                    }
            }
        }

        protected int ShowToolTip(Point point)
        {
            int index = -1;

            // On Windows, the list is subclassed the first time this runs, or again after
            // SubClassed is cleared. In that call index stays -1, so no tip is shown. Later calls,
            // and every call on Mono, take the else branch and use SelectedIndex.
            if (!noUser32 && ((Util.IsNull(mySubClasser)) || (!mySubClasser.SubClassed)))
            {
                ComboBoxInfo boxInfo = new ComboBoxInfo();
                // Win32 requires cbSize to be set to the structure size before GetComboBoxInfo
                // fills in the structure.
                boxInfo.cbSize = System.Runtime.InteropServices.Marshal.SizeOf(boxInfo);
                if (GetComboBoxInfo(base.Handle, ref boxInfo))
                {
                    // hwndList is the native drop-down list window. Its messages reach
                    // ListEventHandler through CallBackProc.
                    mySubClasser = new SubClasser(boxInfo.hwndList);
                    mySubClasser.SubClassed = true;
                    mySubClasser.CallBackProc += ListEventHandler;
                }
            }
            else
            {
                index = this.SelectedIndex;
            }

            if (index >= 0)
            {
                ShowToolTip(index);
                return index;
            }

            return -1;
        }

        protected void ShowToolTip(int index)
        {
            // Bottom-right corner of the client area, in control coordinates, because Show is
            // given this control as its window.
            Point point = new Point(this.ClientRectangle.Right, this.ClientRectangle.Bottom);
            ShowToolTip(point, index);
        }

        protected void ShowToolTip(Point point, int index)
        {
            if (index >= 0)
            {
                if (this.ToolTipStrings.Count > index)
                    this.myToolTip.Show(this.ToolTipStrings[index], this, point.X, point.Y);
                else
                    HideToolTip();
            }
            else
                HideToolTip();
        }

        protected void HideToolTip()
        {
            // Clearing the flag lets the next mouse move show a tip again.
            this.myToolTip.Hide(this);
            this.toolTipShowing = false;
        }

    }

    public partial class UnitSchemeMgmt : Form
    {
        public UnitSchemeMgmt()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Defaults the market to NorthAmerica.
        /// </summary>
        public UnitSchemeMgmt(UnitSchemeCollection usc, UnitScheme us) : this(usc, us, ProductMarkets.NorthAmerica) { }
        public UnitSchemeMgmt(UnitSchemeCollection usc, UnitScheme us, ProductMarkets market)
        {
            InitializeComponent();
            // Uses a new UnitSchemeCollection built from usc. Saves add to this collection, which
            // callers reach through the public unitschemecollection field.
            unitschemecollection = new UnitSchemeCollection(usc);
            curScheme = us;
            mkt = market;
        }
        ProductMarkets mkt = ProductMarkets.NorthAmerica;
        UnitScheme curScheme = null;


        private void UnitSchemeMgmt_Load(object sender, EventArgs e)
        {
            // With no starting scheme, Europe gets SI. Every other market gets US customary.
            if (curScheme == null)
            {
                if (mkt == ProductMarkets.Europe)
                    curScheme = new UnitScheme(true, SharedResources.UnitScheme_SI);
                else
                    curScheme = new UnitScheme(false, SharedResources.UnitScheme_USCustomary);
            }

            // The combo is filled before the grid is set, so the current scheme's name can be
            // selected in it.
            PopulateSchemeCombo();

            pgScheme.SelectedObject = curScheme;

            this.Text = SharedResources.UnitSchemeMgmt_Title;
            label1.Text = SharedResources.UnitSchemeMgmt_SchemeName;
            cmdOK.Text = SharedResources.OK;
            cmdCancel.Text = SharedResources.Cancel;
            cmdSave.Text = SharedResources.UnitSchemeMgmt_SaveSchemeButton;

            // A read-only scheme can be viewed but not edited or saved.
            if (curScheme.UnitsReadOnly)
            {
                cmdSave.Enabled = false;
                pgScheme.Enabled = false;
            }
        }
        /// <summary>
        /// Lists each scheme name in collection order and adds a "&lt;New&gt;" entry last. If the
        /// current name is not in the list, IndexOf gives -1, which leaves nothing selected.
        /// </summary>
        private void PopulateSchemeCombo()
        {
            cboSelectedScheme.Items.Clear();
            for (int i = 0; i < unitschemecollection.Schemes.Count; i++)
            {
                UnitSchemeBase s = unitschemecollection.Schemes[i];
                cboSelectedScheme.Items.Add(s.Name);
            }
            cboSelectedScheme.Items.Add("<" + SharedResources.New + ">");

            if (curScheme != null)
                cboSelectedScheme.SelectedIndex = cboSelectedScheme.Items.IndexOf(curScheme.Name);
            
        }

        /// <summary>
        /// Needs a non-empty name. For a read-only scheme it only returns focus to the combo.
        /// Otherwise it renames the current scheme to the typed text, adds a clone of it to the
        /// collection, and refills the combo so the name appears.
        /// </summary>
        private void cmdSave_Click(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(this.cboSelectedScheme.Text ))
            {
                MessageBox.Show(SharedResources.UnitScheme_MissingNameMsg, SharedResources.UnitScheme_MissingNameTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.cboSelectedScheme.Focus();
            }
            else if (curScheme.UnitsReadOnly)
            {
                this.cboSelectedScheme.Focus();
            }
            else
            {
                curScheme.Name = cboSelectedScheme.Text;
                unitschemecollection.Schemes.Add((UnitScheme)curScheme.Clone(false));
                PopulateSchemeCombo();
            }

        }

        /// <summary>
        /// Also runs on Leave. There are three cases: typed text that matches no item, the
        /// "&lt;New&gt;" entry, and an existing name looked up in the collection. Empty typed text
        /// returns early and leaves the grid and the Save button unchanged.
        /// </summary>
        private void cboSelectedScheme_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if ( this.cboSelectedScheme.SelectedIndex < 0 ) 
            {
                if (String.IsNullOrEmpty(this.cboSelectedScheme.Text))
                    return;
                else
                {
                    // A typed name that is not in the list turns a clone of the current scheme
                    // into an editable scheme with that name.
                    curScheme = (UnitScheme)curScheme.Clone(true);
                    curScheme.Name = this.cboSelectedScheme.Text;
                    curScheme.UnitsReadOnly = false;
                }
            }
            else 
                if (cboSelectedScheme.SelectedItem.ToString() == "<" + SharedResources.New + ">")
                {
                    curScheme = (UnitScheme)curScheme.Clone(true);
                    curScheme.Name = SharedResources.New;
                    // Clearing the selection and the text makes the next commit or leave with
                    // typed text take the SelectedIndex < 0 branch, which gives the new scheme its
                    // name.
                    cboSelectedScheme.SelectedIndex = -1;
                    cboSelectedScheme.Text = "";
                }
                else
                     curScheme = unitschemecollection.GetScheme(cboSelectedScheme.SelectedItem.ToString());
			
            // The grid and the Save button follow UnitsReadOnly for whichever scheme is now
            // current.
            pgScheme.SelectedObject = curScheme;
            this.cmdSave.Visible = !curScheme.UnitsReadOnly;
            this.cmdSave.Enabled = !curScheme.UnitsReadOnly;
            this.pgScheme.Enabled = !curScheme.UnitsReadOnly;
        }

        /// <summary>
        /// Both get and set pass through Clone(false) rather than curScheme itself. A scheme set
        /// before Load is not null, so Load's market default is skipped.
        /// </summary>
        public Midelor.Shared.UnitScheme Scheme
        {
            get { return (UnitScheme)curScheme.Clone(false); }
            set { curScheme = (UnitScheme)value.Clone(false); }
        }
        public UnitSchemeCollection unitschemecollection;

    }
}
