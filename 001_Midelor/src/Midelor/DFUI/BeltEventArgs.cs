/*
 * Event data holding a product line and two flags (known drive, checked), all set by the
 * constructor and each replaceable later through its read-write property.
 */
using Midelor.DF;
using System;

namespace Midelor.DFUI
{
    public class BeltEventArgs : EventArgs
    {
        private bool isKnownDrive;
        private bool isChecked;
        private ProductLine mypl;
        /// <summary>
        /// Arguments are stored as given, with no null check on pl.
        /// </summary>
        public BeltEventArgs(bool isknowndrive, bool ischkd, ProductLine pl)
        {
            isKnownDrive = isknowndrive;
            isChecked = ischkd;
            mypl = pl;
        }

        public ProductLine plPL
        {
            get { return mypl; }
            set { mypl = value; }
        }
        public bool isChked
        {
            get { return isChecked; }
            set { isChecked = value; }
        }
        /// <summary>
        /// Every property has a public setter, so a handler can change values that the raiser reads
        /// back afterward.
        /// </summary>
        public bool isKnwnDrive
        {
            get { return isKnownDrive; }
            set
            {
                isKnownDrive = value;
            }
        }
    }
}
