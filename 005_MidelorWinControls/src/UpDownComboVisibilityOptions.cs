/*
 * Selects which of a combo box and up-down box shows; both's value equals 1|2.
 */
namespace Midelor.WinControls
{
    public enum UpDownComboVisibilityOptions
    {
        ShowComboBoxOnly = 1,
        ShowUpDownBoxOnly = 2,
        ShowBothComboAndUpDown = 3
    }
}
