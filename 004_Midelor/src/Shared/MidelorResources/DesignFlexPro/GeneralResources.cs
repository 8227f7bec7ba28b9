/*
 * Exposes the embedded logo images as properties. Each getter passes its own name to GetImage,
 * which builds the manifest resource name from it, decodes the PNG and returns a fresh Bitmap
 * copy.
 */
using System.Drawing;
using System.IO;

namespace Midelor.Shared.MidelorResources.DesignFlexPro
{
    /// <summary>
    /// The logo images, embedded as PNG files under the manifest names
    /// Midelor.Shared.MidelorResources.DesignFlexPro.Images.&lt;name&gt;.png.
    /// </summary>
    internal static class GeneralResources
    {
        /// <summary>
        /// Every read loads and decodes the resource again. A name with no matching embedded file
        /// makes GetManifestResourceStream return null, and the load then fails.
        /// </summary>
        internal static Image Midelor_Legacy_Chevron_Logo { get { return GetImage("Midelor_Legacy_Chevron_Logo"); } }
        internal static Image MIDELOR_Legacy_Medium_Black { get { return GetImage("MIDELOR_Legacy_Medium_Black"); } }
        internal static Image Midelor_Logo_Graphic_Arrow_small { get { return GetImage("Midelor_Logo_Graphic_Arrow_small"); } }
        internal static Image Midelor_Logo_Graphic_Arrow_smallbw { get { return GetImage("Midelor_Logo_Graphic_Arrow_smallbw"); } }
        internal static Image Midelor_Logo_Steel_Chevron_RGB { get { return GetImage("Midelor_Logo_Steel_Chevron_RGB"); } }
        internal static Image Midelor_Logo_White_Chevron_RGB { get { return GetImage("Midelor_Logo_White_Chevron_RGB"); } }
        internal static Image midelor_logo_mark_digital_black { get { return GetImage("midelor_logo_mark_digital_black"); } }
        internal static Image midelor_logo_minimum_size_75px_black { get { return GetImage("midelor_logo_minimum_size_75px_black"); } }

        /// <summary>
        /// A new Image on every call, so a caller may dispose what it gets.
        /// </summary>
        private static Image GetImage(string name)
        {
            using (Stream stream = typeof(GeneralResources).Assembly.GetManifestResourceStream(
                "Midelor.Shared.MidelorResources.DesignFlexPro.Images." + name + ".png"))
            using (Image image = Image.FromStream(stream))
            {
                // The copy is needed because an Image made by Image.FromStream needs its stream
                // open for as long as it lives. The independent Bitmap lets both the stream and
                // the decoded image be disposed here.
                return new Bitmap(image);
            }
        }
    }
}
