/*
 * Window display modes and background inheritance choices; both default to zero.
 */
namespace Midelor.Shared
{
    public enum Modality
    {
        NonModal = 0,
        Modal,
        KeepOnTopOfParent
    }

    public enum InheritParentBkgrnd
    {
        None = 0,
        BgImage,
        BgColor
    }
}
