/*
 * Units for page measurements, which PrintPage.SetDimensionUnits turns into a scale factor for
 * drawn objects.
 */
namespace ALVIRIO.PrintPreview
{
	public enum PageUnits
	{
		Inch,
		Millimeter,
		Twip,
		Point,
		HundredthsOfInch,
		HundredthsOfMillimeter,
		Display
	}
}
