using System.Drawing;
using System.Windows.Forms;

namespace Midelor.Controls
{
    /// <summary>
    /// Tree whose nodes carry a three-state check box, shown through the state image of each node.
    /// A click on the box toggles it (Checked to Unchecked, anything else to Checked) and raises
    /// AfterCheck with Action ByMouse; SetChecked raises it with Action Unknown. A node's state
    /// goes to its descendants too.
    /// </summary>
    public class TriStateTreeView : TreeView
    {
        public enum CheckState
        {
            Unchecked,
            Checked,
            Grayed
        }

        private SelectionMode selectionMode = SelectionMode.One;

        public TriStateTreeView()
        {
            // One box per CheckState, in the order of its values. The belt-line tree gives its unticked
            // lines and cleared roots Grayed, so Grayed is an empty greyed box, not a tick.
            StateImageList = new ImageList();
            foreach (ButtonState state in new ButtonState[] { ButtonState.Normal, ButtonState.Checked, ButtonState.Inactive })
            {
                Bitmap box = new Bitmap(16, 16);
                using (Graphics g = Graphics.FromImage(box))
                    ControlPaint.DrawCheckBox(g, 1, 1, 14, 14, state | ButtonState.Flat);
                StateImageList.Images.Add(box);
            }
        }

        /// <summary>
        /// One leaves each parent's box to its own; in the multi modes a parent shows Checked when
        /// all its children are checked, Grayed when only some are, and Unchecked when none are.
        /// </summary>
        public SelectionMode SelectionMode
        {
            get { return selectionMode; }
            set { selectionMode = value; }
        }

        /// <summary>Adds a node under parent (a root node when parent is null).</summary>
        public TreeNode AddNode(string text, TreeNode parent, CheckState state)
        {
            TreeNode node = new TreeNode(text);
            node.StateImageIndex = (int)state;
            if (parent == null)
                Nodes.Add(node);
            else
                parent.Nodes.Add(node);
            return node;
        }

        public CheckState GetChecked(TreeNode node)
        {
            return node.StateImageIndex < 0 ? CheckState.Unchecked : (CheckState)node.StateImageIndex;
        }

        public void SetChecked(TreeNode node, CheckState state)
        {
            SetChecked(node, state, TreeViewAction.Unknown);
        }

        public void SetBold(TreeNode node)
        {
            node.NodeFont = new Font(Font, FontStyle.Bold);
            // Setting the text again makes the tree measure the node in the bold font.
            node.Text = node.Text;
        }

        private void SetChecked(TreeNode node, CheckState state, TreeViewAction action)
        {
            SetState(node, state);
            if (selectionMode != SelectionMode.One)
            {
                for (TreeNode parent = node.Parent; parent != null; parent = parent.Parent)
                {
                    int count = 0;
                    foreach (TreeNode child in parent.Nodes)
                        if (GetChecked(child) == CheckState.Checked)
                            count++;
                    parent.StateImageIndex = (int)(count == 0 ? CheckState.Unchecked :
                        count == parent.Nodes.Count ? CheckState.Checked : CheckState.Grayed);
                }
            }
            OnAfterCheck(new TreeViewEventArgs(node, action));
        }

        private static void SetState(TreeNode node, CheckState state)
        {
            node.StateImageIndex = (int)state;
            foreach (TreeNode child in node.Nodes)
                SetState(child, state);
        }

        protected override void OnNodeMouseClick(TreeNodeMouseClickEventArgs e)
        {
            base.OnNodeMouseClick(e);
            // The state image sits just left of the node's text.
            if (e.Button == MouseButtons.Left && e.X < e.Node.Bounds.Left &&
                e.X >= e.Node.Bounds.Left - StateImageList.ImageSize.Width - 4)
                SetChecked(e.Node, GetChecked(e.Node) == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked,
                    TreeViewAction.ByMouse);
        }

        protected override void OnDrawNode(DrawTreeNodeEventArgs e)
        {
            base.OnDrawNode(e);
            // Designers set OwnerDrawAll (and Mono draws no state images): the box, the expand
            // mark and the text are drawn here, the box just left of the text and the mark where the
            // base tree takes a click as one on its plus/minus (Mono: 26 to 32 pixels left of the text).
            TreeNode node = e.Node;
            Rectangle text = node.Bounds;
            if (text.IsEmpty)
                return;
            Rectangle box = new Rectangle(text.Left - 16, text.Top + (text.Height - 16) / 2, 16, 16);
            e.Graphics.DrawImage(StateImageList.Images[(int)GetChecked(node)], box.Location);
            if (node.Nodes.Count > 0)
            {
                Rectangle mark = new Rectangle(box.Left - 17, box.Top + 4, 8, 8);
                e.Graphics.DrawRectangle(SystemPens.GrayText, mark);
                e.Graphics.DrawLine(SystemPens.WindowText, mark.Left + 2, mark.Top + 4, mark.Right - 2, mark.Top + 4);
                if (!node.IsExpanded)
                    e.Graphics.DrawLine(SystemPens.WindowText, mark.Left + 4, mark.Top + 2, mark.Left + 4, mark.Bottom - 2);
            }
            bool selected = (e.State & TreeNodeStates.Selected) != 0;
            if (selected)
                e.Graphics.FillRectangle(SystemBrushes.Highlight, text);
            TextRenderer.DrawText(e.Graphics, node.Text, node.NodeFont ?? Font, text,
                selected ? SystemColors.HighlightText : ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
        }
    }
}
