/*
 * Creates System.Drawing fonts of one family and one unit when they are first asked for, and
 * caches them so that repeated requests for the same size and style return the same Font instance.
 * Each public accessor turns a size and three style flags into a string key. GetFont then either
 * returns the cached font for that key, or parses the key back into a size and a style, creates
 * the font and stores it. The fixed-size properties are shortcuts for regular and bold at sizes 6,
 * 8, 10, 12 and 16.
 */
using System;
using System.Collections.Generic;

namespace ALVIRIO.Reporting
{
    public class FontFactory
    {
        /// <summary>
        /// Family name that every font created by this factory uses; it is set only in the
        /// constructors.
        /// </summary>
        private string fontFam;
        /// <summary>
        /// Unit passed to every Font constructor, so the numeric sizes in the keys are measured in
        /// this unit.
        /// </summary>
        private System.Drawing.GraphicsUnit units;

        /// <summary>
        /// Cache from key string to font. Entries are only added, never removed, so the factory
        /// keeps every font it has created for as long as it lives.
        /// </summary>
        private Dictionary<string, System.Drawing.Font> fonts;

        public FontFactory(string fontFamily)
        {
            fontFam = fontFamily;
            // Without an explicit unit, sizes are taken as points.
            units = System.Drawing.GraphicsUnit.Point;
            fonts = new Dictionary<string, System.Drawing.Font>();
        }
        public FontFactory(string fontFamily, System.Drawing.GraphicsUnit graphicsUnit)
        {
            fontFam = fontFamily;
            units = graphicsUnit;
            fonts = new Dictionary<string, System.Drawing.Font>();
        }

        /// <summary>
        /// Builds the key in the form "size|bold|italic|underline", with the size floored to a
        /// whole number. For example, (10.7f, true, false, true) gives "10|True|False|True", so
        /// sizes 10.2 and 10.9 share one cached 10-unit font.
        /// </summary>
        string CreateFontKey(float size, bool bold, bool italic, bool underline) {
            string fontKey = string.Format("{0}|{1}|{2}|{3}",
                (int)Math.Floor(size),
                bold,
                italic,
                underline);
            return fontKey;
        }

        System.Drawing.Font GetFont(string key) {
            if (!fonts.ContainsKey(key))
            {
                System.Drawing.FontStyle fs = System.Drawing.FontStyle.Regular;
                // Splits the key back into the four fields in the order CreateFontKey wrote them,
                // so only keys built by CreateFontKey can be parsed here.
                string[] keys = key.Split(new char[] { '|' });
                float s  = float.Parse(keys[0]);
                if (bool.Parse(keys[1]))
                {   // bold
                    // Plain assignment is enough because fs is still Regular at this point; italic
                    // and underline are then OR'ed onto it.
                    fs = System.Drawing.FontStyle.Bold;
                }
                if (bool.Parse(keys[2]))
                {   // italic
                    fs = fs | System.Drawing.FontStyle.Italic;
                }
                if (bool.Parse(keys[3]))
                {   // underline
                    fs = fs | System.Drawing.FontStyle.Underline;
                }

                // The font is built from the parsed, floored size. For the example key above, that
                // is Font(family, 10, Bold | Underline, units).
                fonts.Add(key, new System.Drawing.Font(fontFam, s, fs, units));
            }
            return fonts[key];
        }

        /// <summary>
        /// Sizes are truncated to whole units through the key, so a request for 7.5 returns the
        /// 7-unit font.
        /// </summary>
        public System.Drawing.Font CustomFont(float size, bool bold,  bool italic, bool underline)
        {
            string key = CreateFontKey(size, bold, italic, underline);
            return GetFont(key);
        }

        public System.Drawing.Font Font6Reg {
            get {
                string key = CreateFontKey(6f, false, false, false);
                return GetFont(key);
            }
        }
        public System.Drawing.Font Font6Bold
        {
            get
            {
                string key = CreateFontKey(6f, true, false, false);
                return GetFont(key);
            }
        }

        public System.Drawing.Font Font8Reg {
            get {
                string key = CreateFontKey(8f, false, false, false);
                return GetFont(key);
            }
        }
        public System.Drawing.Font Font8Bold
        {
            get
            {
                string key = CreateFontKey(8f, true, false, false);
                return GetFont(key);
            }
        }

        public System.Drawing.Font Font10Reg {
            get {
                string key = CreateFontKey(10f, false, false, false);
                return GetFont(key);
            }
        }
        public System.Drawing.Font Font10Bold
        {
            get
            {
                string key = CreateFontKey(10f, true, false, false);
                return GetFont(key);
            }
        }

        public System.Drawing.Font Font12Reg {
            get {
                string key = CreateFontKey(12f, false, false, false);
                return GetFont(key);
            }
        }
        public System.Drawing.Font Font12Bold
        {
            get
            {
                string key = CreateFontKey(12f, true, false, false);
                return GetFont(key);
            }
        }

        public System.Drawing.Font Font16Reg {
            get {
                string key = CreateFontKey(16f, false, false, false);
                return GetFont(key);
            }
        }
        public System.Drawing.Font Font16Bold
        {
            get
            {
                string key = CreateFontKey(16f, true, false, false);
                return GetFont(key);
            }
        }
    }

}
