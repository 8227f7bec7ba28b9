using System;
using System.Windows.Forms;

namespace Midelor.DFUI
{
	/// <summary>
	/// Summary description for BatchProcessor.
	/// </summary>
	public partial class BatchProcessor : System.Windows.Forms.Form
	{

		/// <summary>
		/// Overrides the dispose method for the form. Cleans up the objects in the form
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// The base form is disposed on both the disposing and finalizer paths.
			base.Dispose( disposing );
		}

		
        /// <summary>
        /// Get Pully part no based on FM or MM units.
        /// </summary>
        /// <param name="partno">Part no</param>
        /// <param name="pdia">Diameter</param>
        /// <param name="issynch">Is it a synchronous group</param>
        /// <returns></returns>
		public static string GetPulleyPartNo(string partno, double pdia, bool issynch)
		{
			string line = "";

			// Only "none" or special-order parts show a diameter, because they have no catalogue
			// part number to display.
			if (IsNoneOrSpecialOrder(partno))
			{
				// Both branches below replace this value, so the zero diameter is never displayed.
				Midelor.Shared.Units.Diameter diameter = new Midelor.Shared.Units.Diameter(0);
				if (issynch)
				{
					// The cast drops the fraction toward zero, so 76.9 becomes 76 for synchronous
					// groups.
					diameter = new Midelor.Shared.Units.Diameter((int) pdia);
				}
				else
				{
					// Other groups keep the full millimetre value, fraction included.
					diameter = new Midelor.Shared.Units.Diameter(
						new Midelor.Shared.Units.Length(pdia, Midelor.Shared.Units.LengthUnitType.mm), Midelor.Shared.Units.DiameterType.Normal);
				}

				line = diameter.ToString(Midelor.Shared.Units.LengthUnitType.mm, true);
			}
			else
			{
				line = partno;
			}
			return line;
		}

        /// <summary>
        /// Checks if special order is there in a string
        /// </summary>
        /// <param name="value">string to be checked</param>
        /// <returns>true if special order, false otherwise</returns>
		public static bool IsNoneOrSpecialOrder(string value)
		{
			// Throws on a null value. "SPECIAL ORDER" matches anywhere in the text, while "NONE"
			// must be the whole value, ignoring case.
			return value.ToUpper().Contains("SPECIAL ORDER") || value.ToUpper() == "NONE";
		}

        /// <summary>
        /// Append new line to an existing line
        /// </summary>
        /// <param name="target">existing line</param>
        /// <param name="value">value to be appended</param>
        /// <returns></returns>
		private string AddNewLine(string target, string value)
		{
			// An empty target returns value alone, so the result never starts with a line break. A
			// null target throws.
			if (target.Length == 0)
				return value;
			return target = target + "\r\n" + value;
		}

        /// <summary>
        /// Compares two doubles with default RoundingTolerance
        /// </summary>
        /// <param name="a">number a</param>
        /// <param name="b">number b</param>
        /// <returns>true if values are within the rounding tolerance, false otherwise</returns>
		public static bool NearEquals(double a, double b)
		{
			return NearEquals(a, b, RoundingTolerance);
		}

        /// <summary>
        /// Compares two floats with default RoundingTolerance
        /// </summary>
        /// <param name="a">number a</param>
        /// <param name="b">number b</param>
        /// <returns>true if values are within the rounding tolerance, false otherwise</returns>
        public static bool NearEquals(float a, float b)
        {
            // Widening to double is exact, but the float's own rounding remains, so values stored
            // as floats can differ from their double forms by more than the tolerance.
            return NearEquals((double)a, (double)b, RoundingTolerance);
        }

        /// <summary>
        /// Compares two floats
        /// </summary>
        /// <param name="a">number a</param>
        /// <param name="b">number b</param>
        /// <returns>true if values are within the rounding tolerance, false otherwise</returns>
        public static bool NearEquals(float a, float b, double tol)
        {
            return NearEquals((double)a, (double)b, tol);
        }

        /// <summary>
        /// Compares two doubles
        /// </summary>
        /// <param name="a">number a</param>
        /// <param name="b">number b</param>
        /// <param name="tol">tolerance value to compare</param>
        /// <returns>true if values are within the rounding tolerance, false otherwise</returns>
        public static bool NearEquals(double a, double b, double tol)
        {
            // The bound is inclusive, so a difference exactly equal to tol counts as equal. A NaN
            // on either side always gives false.
            return Math.Abs(a - b) <= tol;
        }
        
	}
}
