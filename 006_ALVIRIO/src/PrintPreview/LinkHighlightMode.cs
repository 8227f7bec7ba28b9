/*
 * Names the ways a web link area can be highlighted, as passed to PrintPage.AddWebLink.
 */
namespace ALVIRIO.PrintPreview
{
	public enum LinkHighlightMode
	{
		None,
		Invert,
		Outline,
		Push
	}
}
