/*
 * Converts a length from one GraphicsUnit to another by way of points: the first switch turns the
 * input into points, and the second turns points into the target unit. Pixel and Display both use
 * the given resolution in dots per inch, Document uses 300 per inch, and World or any other unit
 * throws. The three-argument overload takes its resolution from a Graphics on a 1x1 bitmap.
 */
using System;
using System.Drawing;

namespace ALVIRIO.PrintPreview
{
    public class GraphicsUnitConverter
    {
        #region "Conversion Factors"
        public const float mmToIn = 1 / 25.4F;
        public const float ptToIn = 1 / 72F;
        #endregion

        #region "Conversion Method"
        public static float Convert(float size, GraphicsUnit fromUnits,
            GraphicsUnit toUnits)
        {
            Graphics g;
            g = Graphics.FromImage(new Bitmap(1, 1));
            // The horizontal resolution is used whatever the axis of the length.
            float resolution = g.DpiX;
            return Convert(size, fromUnits, toUnits, resolution);
        }

        /// <summary>
        /// Example: 96 pixels at 96 dpi become 96 / 96 / (1/72) = 72 points, and 72 points to
        /// Millimeter give 72 * (1/72) / (1/25.4) = 25.4.
        /// </summary>
        public static float Convert(float size, GraphicsUnit fromUnits,
            GraphicsUnit toUnits, float resolution)
        {
            // Convert size to points
            float sizeInch = size;
            

            // convert size of fromUnits to points
            switch (fromUnits)
            {
                case GraphicsUnit.Display:
                    sizeInch = sizeInch / resolution / ptToIn;
                    break;

                case GraphicsUnit.Document:
                    sizeInch = sizeInch / 300 / ptToIn;
                    break;

                case GraphicsUnit.Inch:
                    sizeInch = sizeInch / ptToIn;
                    break;

                case GraphicsUnit.Millimeter:
                    sizeInch = (sizeInch * mmToIn) / ptToIn;
                    break;

                case GraphicsUnit.Pixel:
                    sizeInch = sizeInch / resolution / ptToIn;
                    break;

                case GraphicsUnit.Point:
                    break;

                default:
                    throw (new Exception(string.Format(
                        "Conversion from {0} not supported",
                        fromUnits.ToString())));
            }

            // convert size from points to toUnits
            switch (toUnits)
            {
                case GraphicsUnit.Display:
                    sizeInch = sizeInch * ptToIn * resolution;
                    break;

                case GraphicsUnit.Document:
                    sizeInch = sizeInch * ptToIn * 300;
                    break;

                case GraphicsUnit.Inch:
                    sizeInch = sizeInch * ptToIn;
                    break;

                case GraphicsUnit.Millimeter:
                    sizeInch = sizeInch * ptToIn / mmToIn;
                    break;

                case GraphicsUnit.Pixel:
                    sizeInch = sizeInch * ptToIn * resolution;
                    break;

                case GraphicsUnit.Point:
                    break;

                default:
                    throw (new Exception(string.Format(
                        "Conversion to {0} not supported",
                        toUnits.ToString())));
            }

            return sizeInch;
        }
        #endregion
    }
}
