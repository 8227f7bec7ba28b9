/*
 * Plain data holder for a column's caption, width and sort order; width defaults to -1.
 */
using System.Windows.Forms;

namespace Midelor.Controls {
	/// <summary>
	/// Summary description for ColHeader.
	/// </summary>
	public class ColHeader {
		public string Text = string.Empty;
		public int Width = -1;
		public SortOrder Sort;

		#region Constructor
		public ColHeader(string text, int width) {
			Text = text;
			Width = width;
		}
		#endregion
	}
}
