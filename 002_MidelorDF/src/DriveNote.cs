using System;

namespace Midelor.DF {
    /// <summary>
    /// drive note container class
    /// </summary>
    public class DriveNote {
        private string _strNoteDate;
        private string _strNote;
        /// <summary>
        /// default ctor
        /// </summary>
        public DriveNote() {
            // Only Note is set to empty here. NoteDate stays null, so ToString prints just " - "
            // followed by the note.
            Note = string.Empty;
        }
        /// <summary>
        /// overload of default ctor
        /// </summary>
        /// <param name="dNote">text of the note</param>
        /// <param name="dNoteDate">date of the note</param>
        public DriveNote(string dNote, string dNoteDate) {
            _strNote = dNote;
            _strNoteDate = dNoteDate;
        }
        /// <summary>
        /// Public interface for accessing member data
        /// </summary>
        public string NoteDate {
            get { return _strNoteDate; }
            set { _strNoteDate = value; }
        }
        /// <summary>
        /// Public interface for accessing member data
        /// </summary>
        public string Note {
            get { return _strNote; }
            set { _strNote = value; }
        }
        /// <summary>
        /// overload of == 
        /// </summary>
        /// <param name="lhs">left-hand side</param>
        /// <param name="rhs">right-hand side</param>
        /// <returns>true if they are equal</returns>
        public static bool operator ==(DriveNote lhs, DriveNote rhs) {
            // This test also covers the case where both sides are null. The object casts below
            // keep the null checks from calling this operator again.
            if (System.Object.ReferenceEquals(lhs, rhs)) {
                return true;
            }
            if (((object)lhs == null) || ((object)rhs == null)) {
                return false;
            }
            return lhs.Equals(rhs);
        }
        /// <summary>
        /// overload of !=
        /// </summary>
        /// <param name="lhs">left-hand side</param>
        /// <param name="rhs">right-hand side</param>
        /// <returns>true if they are NOT equal</returns>
        public static bool operator !=(DriveNote lhs, DriveNote rhs) {
            return !(lhs == rhs);
        }
        /// <summary>
        /// Standard override
        /// </summary>
        /// <returns>A string containing the note's contents</returns>
        public override string ToString() {
            return string.Format("{0} - {1}", _strNoteDate, _strNote);
        }
        /// <summary>
        /// Standard override
        /// </summary>
        /// <param name="obj">the object to compare with</param>
        /// <returns>true if the two are equal</returns>
        public override bool Equals(object obj) {
            // If parameter is null return false.
            if (obj == null || !(obj is DriveNote)) {
                // The is-test also rejects null. Subclasses of DriveNote pass it and are compared
                // on date and note only.
                return false;
            }

            DriveNote p = obj as DriveNote;

            // Return true if the fields match:
            return (p._strNoteDate == _strNoteDate) && (p._strNote == _strNote);
        }
        /// <summary>
        /// Standard override
        /// </summary>
        /// <returns>The hashcode is just the hashcode of the note + the date</returns>
        public override int GetHashCode() {
            // Null and empty hash alike, which still agrees with Equals. The hash depends on
            // mutable fields, so changing a note held in a hashed collection makes it unfindable.
            return (527 + (_strNoteDate ?? string.Empty).GetHashCode()) * 31 + (_strNote ?? string.Empty).GetHashCode();
        }
    }
}
