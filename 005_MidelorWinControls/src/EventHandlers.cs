using System.Windows.Forms;

namespace Midelor.WinControls
{
    /// summary:
    ///     Represents a void function that can handle one or more scale events.
    public delegate void ScaleMouseEventHandler(object sender, ScaleMouseEventArgs e);
}
