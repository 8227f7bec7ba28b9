using System;

namespace Midelor.DF {
    /// <summary>
    /// class used to handle modified drives
    /// allows all drive change categories to be handled with one event
    /// </summary>
    public class DriveModifiedEventArgs:EventArgs {
        /// <summary>
        /// A single event type carries every kind of drive change, and handlers branch on Category.
        /// </summary>
        private DriveChangeCategory _eOwhatChanged;

        /// <summary>
        /// default ctor
        /// </summary>
        /// <param name="changeCategory">the what changed category</param>
        public DriveModifiedEventArgs(DriveChangeCategory changeCategory) {
            _eOwhatChanged = changeCategory;
        }

        /// <summary>
        /// What about the drive changed 
        /// </summary>
        public DriveChangeCategory Category {
            get { return _eOwhatChanged; }
            // The setter lets a handler change Category. Every handler given this same args object
            // then sees the new value.
            set { _eOwhatChanged = value; }
        }
    }
}
