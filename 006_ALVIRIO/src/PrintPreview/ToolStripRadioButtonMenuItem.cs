using System;
using System.Windows.Forms;

namespace ALVIRIO.PrintPreview
{
	/// <summary>
	/// A menu item that acts as one of a group of radio buttons: checking it unchecks the other
	/// radio items of the same drop-down, and clicking a checked item leaves it checked.
	/// </summary>
	public class ToolStripRadioButtonMenuItem : ToolStripMenuItem
	{
		protected override void OnCheckedChanged(EventArgs e)
		{
			base.OnCheckedChanged(e);
			if (!Checked || Parent == null)
				return;
			foreach (ToolStripItem item in Parent.Items) {
				var radio = item as ToolStripRadioButtonMenuItem;
				if (radio != null && radio != this && radio.Checked)
					radio.Checked = false;
			}
		}
		
		protected override void OnClick(EventArgs e)
		{
			// CheckOnClick unchecks an item that is already checked: a radio item stays on.
			bool wasChecked = Checked;
			base.OnClick(e);
			if (wasChecked)
				Checked = true;
		}
	}
}
