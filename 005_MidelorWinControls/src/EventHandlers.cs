using System.Windows.Forms;

namespace Midelor.WinControls
{
    /// summary:
    ///     Represents a void function that can handle one or more scale events.
    public delegate void ScaleMouseEventHandler(object sender, ScaleMouseEventArgs e);

    /// <summary>Paints on a CADPanel through a painter that maps world to screen coordinates.</summary>
    public delegate void CADPanelPaintHandler(object sender, ScalePainter painter);

    /// <summary>Mouse event of a CADPanel; the arguments carry the world X/Y of the pointer.</summary>
    public delegate void CADPanelMouseEventHandler(object sender, CADPanelMouseEventArgs e);

    /// <summary>A recent-file menu entry was clicked; the sender is the RecentFile.</summary>
    public delegate void RecentFileClickEventHandler(object sender, System.EventArgs e);
}
