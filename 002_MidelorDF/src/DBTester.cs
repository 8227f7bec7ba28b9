/*
 * Builds a small sample belt database in memory and writes it to an XML file. One product line
 * holds two cross sections, each with two belt lengths, and each length has two widths. Width
 * descriptions repeat between the two lengths of a cross section, so the sample has duplicate
 * names across lengths.
 */
using System;

namespace Midelor.DF {
    /// <summary>
    /// This is a class used to build a test database.
    /// </summary>
    public class DBTester {
        /// <summary>
        /// Default ctor
        /// </summary>
        public DBTester() {
        }
        /// <summary>
        /// Writes a test file to the hard drive
        /// </summary>
        public static void Test() {
            BeltDB db = new BeltDB();
            ProductLine pl = new ProductLine();
            pl.Name = "Product Line 1";
            pl.Type = BeltType.Sync;
            pl.Units = Midelor.Shared.Units.LengthUnitType.mm;
            CrossSect xs = new CrossSect();
            xs.Name = "CrossSect 11";
            // Each BeltLen is added to LengthList before its widths are filled in; this works
            // because the list holds the same object that is then changed.
            BeltLen bl = new BeltLen();
            bl.Description = "BeltLen 111";
            xs.LengthList.Add(bl);
            bl.WidthList.Add(new BeltWidth("BeltWidth 1111"));
            bl.WidthList.Add(new BeltWidth("BeltWidth 1112"));
            // Assigning a new BeltLen to bl does not disturb the one already in the list; later
            // width additions go only to the new length.
            bl = new BeltLen();
            bl.Description = "BeltLen 112";
            xs.LengthList.Add(bl);
            bl.WidthList.Add(new BeltWidth("BeltWidth 1111"));
            bl.WidthList.Add(new BeltWidth("BeltWidth 1112"));
            pl.XSectList.Add(xs);
            xs = new CrossSect();
            xs.Name = "CrossSect 12";
            bl = new BeltLen();
            bl.Description = "BeltLen 121";
            xs.LengthList.Add(bl);
            bl.WidthList.Add(new BeltWidth("BeltWidth 1211"));
            bl.WidthList.Add(new BeltWidth("BeltWidth 1212"));
            bl = new BeltLen();
            bl.Description = "BeltLen 122";
            xs.LengthList.Add(bl);
            bl.WidthList.Add(new BeltWidth("BeltWidth 1211"));
            bl.WidthList.Add(new BeltWidth("BeltWidth 1212"));
            pl.XSectList.Add(xs);
            db.PLList.Add(pl);
            // The relative file name resolves against the process's current working directory.
            db.Save("db_tester.xml");
        }
    }
}
