/*
 * Shows a per-item tooltip for a combo box, both for the selected item and for the item under the
 * mouse in its open drop-down list. The first ShowToolTip(Point) call looks up the native list
 * window and subclasses it, so that ListEventHandler then receives that window's mouse messages.
 * The tooltip text for item n is ToolTipStrings[n]. The Popup event and HideToolTip share
 * _isToolTipPopup, which stops mouse movement over the combo from re-showing a tip that is already
 * up.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Web;
using System.Runtime.InteropServices;
using Midelor.Shared;

namespace Midelor.Controls
{
    public class ToolTipCombo : EnumPickerCombo
    {
        /// <summary>
        /// Created in the constructor, so it is never null in the other members.
        /// </summary>
        private ToolTip _tooltip = null;
        /// <summary>
        /// Null until the first ShowToolTip(Point) call finds the list window; its callback routes
        /// messages to ListEventHandler.
        /// </summary>
        private SubClasser _listHolder = null;
        /// <summary>
        /// Set by the tooltip's Popup event and cleared by HideToolTip; OnMouseMove shows nothing
        /// while it is true.
        /// </summary>
        private bool _isToolTipPopup = false;

        /// <summary>
        /// Layout must match the native struct, and cbSize must be set to its marshalled size
        /// before GetComboBoxInfo is called.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct COMBOBOXINFO
        {
            public int cbSize;
            public RECT rcItem;
            public RECT rcButton;
            public IntPtr buttonState;
            public IntPtr hwndCombo;
            public IntPtr hwndEdit;
            public IntPtr hwndList;
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct RECT
        {
            public Int32 Left;
            public Int32 Top;
            public Int32 Right;
            public Int32 Bottom;
        }
        [DllImport("user32", EntryPoint = "GetComboBoxInfo")]
        private static extern bool GetComboBoxInfo(IntPtr hwnd, ref COMBOBOXINFO combo);

        [DllImport("user32.dll")]
        private static extern int SendMessage(IntPtr hWnd, int Msg,
           int wParam, int lParam);
        [DllImport("user32.dll")]
        private static extern int SendMessage(IntPtr hWnd, int Msg,
           int wParam, IntPtr lParam);

        // LB_GETITEMRECT
        // Retrieves the bounding rectangle for a specified item in a list box..
        // Parameters
        // wParam
        //     Zero-based index of the item.
        // lParam
        //     Pointer to a RECT structure that receives the client coordinates of the bounding rectangle.
        // Return Value
        // Returns LB_ERR if the index parameter is greater than the number of items in the list.

        private int _lastToolTipOpenedItemIndex = -1;

        /// <summary>
        /// Indexed in parallel with the combo items; a missing entry hides the tip instead of
        /// throwing.
        /// </summary>
        public List<string> ToolTipStrings = new List<string>();

        public ToolTipCombo()
            : base()
        {
            _tooltip = new ToolTip();
            _tooltip.Popup += new PopupEventHandler(_tooltipPopUp);
        }

        /// <summary>
        /// Detaches the subclasser from the list window.
        /// </summary>
        ~ToolTipCombo()
        {
            if (Util.IsNotNull(_listHolder))
            {
                (_listHolder as NativeWindow).ReleaseHandle();
            }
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
            if (!_isToolTipPopup)
            {
                ShowToolTip(e.Location);
            }

            base.OnMouseMove(e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            ShowToolTip(this.Location);

            base.OnKeyPress(e);
        }

        /// <summary>
        /// Called through the subclasser for list-window messages and acts only on message 0x200.
        /// It queries an item index and shows a tip only when that index is non-negative and
        /// differs from the last one, so repeated messages over one item don't re-show it.
        /// </summary>
        protected void ListEventHandler(ref Message m)
        {
            if (0x200 == m.Msg)
            {
                int index = SendMessage((_listHolder as NativeWindow).Handle, 0x019F, 0, 0);
                if (index >= 0)
                {
                    if (index != _lastToolTipOpenedItemIndex)
                    {
                        _lastToolTipOpenedItemIndex = index;
                        if (DroppedDown)
                        {
                            RECT rc = new RECT();
                            // An unmanaged buffer is needed because the list writes the rectangle
                            // through lParam; it is freed after either branch.
                            IntPtr rectCoordPtr = Marshal.AllocHGlobal(Marshal.SizeOf(rc));
                            Marshal.StructureToPtr(rc, rectCoordPtr, false);
                            if (SendMessage((_listHolder as NativeWindow).Handle, 0x00000198, index, rectCoordPtr) != -1)
                            {
                                rc = (RECT)Marshal.PtrToStructure(rectCoordPtr, typeof(RECT));
                                // Item coordinates are relative to the list, which opens below the
                                // combo, so the combo's height is added. For example, item bottom
                                // 32 and combo height 21 give Y = 53.
                                Point point = new Point(rc.Right, rc.Bottom + ClientRectangle.Height);
                                ShowToolTip(point, index);
                            }
                            else
                            {
                                ShowToolTip(index);
                            }
                            Marshal.FreeHGlobal(rectCoordPtr);
                        }
                        else
                        {
                            ShowToolTip(index);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The first call, or any call while the list is not subclassed, only performs the
        /// subclassing and returns -1. Later calls show the selected item's tip and return
        /// SelectedIndex, or -1 if nothing is selected.
        /// </summary>
        protected int ShowToolTip(Point point)
        {
            int index = -1;
            if (Util.IsNull(_listHolder) || !_listHolder.SubClassed)
            {
                COMBOBOXINFO cbi = new COMBOBOXINFO();
                cbi.cbSize = Marshal.SizeOf(cbi);
                if (GetComboBoxInfo(this.Handle, ref cbi))
                {
                    _listHolder = new SubClasser(cbi.hwndList);
                    _listHolder.SubClassed = true;
                    _listHolder.CallBackProc += new SubClasser.CallBackDelegate(ListEventHandler);
                }
            }
            else
            {
                // The point passed in is not used for placement; ShowToolTip(int) positions the
                // tip.
                index = SelectedIndex;
            }
            if (index >= 0)
            {
                ShowToolTip(index);
                return index;
            }
            return -1;
        }

        /// <summary>
        /// Places the tip at the combo's bottom-right client corner.
        /// </summary>
        protected void ShowToolTip(int index)
        {
            Point point = new Point(ClientRectangle.Right, ClientRectangle.Bottom);
            ShowToolTip(point, index);
        }

        protected void ShowToolTip(Point point, int index)
        {
            if (index >= 0)
            {
                // With three strings, an index of 3 or more hides the tip.
                if (ToolTipStrings.Count > index)
                {
                    _tooltip.Show(ToolTipStrings[index], this, point.X, point.Y);
                }
                else
                {
                    HideToolTip();
                }
            }
            else
            {
                HideToolTip();
            }
        }

        /// <summary>
        /// Clearing the flag lets the next mouse move show a tip again.
        /// </summary>
        protected void HideToolTip()
        {
            _tooltip.Hide(this);
            _isToolTipPopup = false;
        }

        private void _tooltipPopUp(object sender, PopupEventArgs e)
        {
            _isToolTipPopup = true;
        }
    }
}
