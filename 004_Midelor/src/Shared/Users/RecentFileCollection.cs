using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.IO;

namespace Midelor.Shared.Users
{
    /// <summary>
    /// Defines a datastructure for tracking different types of recently opened files and thier types.
    /// </summary>
    [Serializable]
    public class RecentFile : ICloneable
    {
        #region constructors
        /// <summary>
        /// Creates a new recent file instance.
        /// </summary>
        /// <param name="prog">The program type for this file that has been opened recently.</param>
        /// <param name="file">The fully qualified path to the file.</param>
        public RecentFile(string prog, string file)
        {
            program = prog;
            filename = file;
        }

        /// <summary>
        /// Non-shallow copy constructor (deep copy).
        /// </summary>
        public RecentFile(RecentFile rFile)
        {
            program = rFile.program;
            filename = rFile.filename;
        }

        /// <summary>
        /// Reads the Program attribute as it is, but decodes Filename, matching how ToXML writes
        /// them.
        /// </summary>
        public RecentFile(XmlNode node)
        {
            program = node.Attributes.GetNamedItem("Program").Value;
            filename = XmlHelper.DecodeFromXml(node.Attributes.GetNamedItem("Filename").Value);
        }
        #endregion

        #region properties
        /// <summary>
        /// Gets the unique name for the program in this session.
        /// </summary>
        public string Program
        {
            get { return program; }
        }

        /// <summary>
        /// Gets the full path to the recent file.
        /// </summary>
        public string Filename
        {
            get { return filename; }
        }

        /// <summary>
        /// Gets a flag indicating whether or not the file exists on the disk.
        /// </summary>
        [XmlIgnore]
        public bool Exists
        {
            get { return File.Exists(filename); }
        }
        #endregion

        #region methods
        internal string ToXML()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<recentfile");
            // Only Filename is encoded, so Program must not hold a quote or other character that
            // would break the attribute.
            sb.AppendFormat(" Program=\"{0}\"", program);
            sb.AppendFormat(" Filename=\"{0}\"", XmlHelper.EncodeForXml(filename));
            sb.Append("/>");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the formatted string representation of this file.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return filename;
        }

        /// <summary>
        /// Returns a clone of this file.
        /// </summary>
        public RecentFile Clone()
        {
            return new RecentFile(this);
        }

        object System.ICloneable.Clone()
        {
            return new RecentFile(this);
        }
        #endregion

        #region member variables
        string program;
        string filename;
        #endregion
    }
    
    #region interface
    /// <summary>
    /// Defines a datastructure for tracking different types of recently opened files and their types.
    /// </summary>
    [SerializableAttribute]
    public class RecentFileCollection : CollectionBase, ICloneable
    {
        #region constructors
        /// <summary>
        /// Creates a new recent file collection instance.
        /// </summary>
        public RecentFileCollection() { }

        public RecentFileCollection(RecentFileCollection recentFiles)
        {
            foreach (RecentFile recent in recentFiles)
            {
                this.Add(recent.Clone());
            }
        }

        public RecentFileCollection(XmlNode node)
        {
            foreach (XmlNode child in node.ChildNodes)
            {
                if (child.Name == "recentfile")
                {
                    List.Add(new RecentFile(child));
                }
            }
        }
        #endregion

        public void Clean()
        {
            // Walks backwards so that removing an item does not shift the ones still to be
            // checked; the modified flag is not set.
            for (int i = List.Count - 1; i >= 0; i--)
                if (!(List[i] as RecentFile).Exists)
                    List.RemoveAt(i);
        }

        internal string ToXML()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<recentfilecollection>");
            foreach (RecentFile recent in List)
            {
                // Each entry goes on its own line; the constructor that reads an XmlNode keeps
                // only child elements named recentfile.
                sb.AppendFormat("\n{0}\n", recent.ToXML());
            }
            sb.Append("</recentfilecollection>");
            return sb.ToString();
        }

        #region properties
        /// <summary>
        /// At most five entries are kept per call to Add; older ones at the end are dropped first.
        /// </summary>
        const int MAX_RECENT_FILES = 5;
        bool modified;

        /// <summary>
        /// Gets the recent files of this collection as a list.
        /// </summary>
        public List<RecentFile> this[string program]
        {
            get
            {
                // A snapshot of the entries of this program, so the limit and the duplicate
                // check apply per program.
                return (from f in this.Cast<RecentFile>() where f.Program == program select f).ToList();
            }
        }

        /// <summary>
        /// Gets a flag showing if this collection has been modified since the main form was opened.
        /// </summary>
        public bool Modified { get { return modified; } }
        #endregion
        #region methods

        object System.ICloneable.Clone()
        {
            return new RecentFileCollection(this);
        }

        /// <summary>
        /// Returns a clone of the RecentFileCollection class.
        /// </summary>
        public RecentFileCollection Clone()
        {
            return new RecentFileCollection(this);
        }

        /// <summary>
        /// Adds a recent file to the collection.
        /// </summary>
        /// <param name="value">The recent file instance to add to the collection.</param>
        public void Add(RecentFile value)
        {
            //clean out the list
            List<RecentFile> list = this[value.Program];
            // Loops over a snapshot list so removing from List does not break the loop; any entry
            // with the same filename is dropped, so re-adding a file moves it to the front.
            foreach (RecentFile rf in list)
            {
                if (rf.Filename == value.Filename)
                    List.Remove(rf);
            }
            // Newest entries go first, which is why trimming removes from the end.
            List.Insert(0, value);
            //recalc the list
            list = this[value.Program];
            //delete old items
            if (list.Count > MAX_RECENT_FILES)
            {
                while (list.Count > MAX_RECENT_FILES)
                {
                    // Removes the oldest entry from both the collection and the snapshot to keep
                    // the loop count in step. Example: seven entries lose the last two.
                    List.Remove(list[list.Count - 1]);
                    list.RemoveAt(list.Count - 1);
                }
            }
            modified = true;
        }

        /// <summary>
        /// Deletes the specified recent file from the collection.
        /// </summary>
        /// <param name="value">The recent file to delete from the collection.</param>
        public void Remove(RecentFile value)
        {
            List.Remove(value);
            modified = true;
        }

        /// <summary>
        /// Walks backwards so removals don't skip items; the modified flag is not set here.
        /// </summary>
        public void Remove(string program)
        {
            for (int i = List.Count - 1; i >= 0; i--)
            {
                if ((List[i] as RecentFile).Program == program)
                    List.RemoveAt(i);
            }
        }

        /// <summary>
        /// Returns true if the given recent file is in this RecentFileCollection.
        /// </summary>
        /// <param name="value">The  RecentFile to check colleciton for existance.</param>
        public bool Contains(RecentFile value)
        {
            return List.Contains(value);
        }

        /// <summary>
        /// Returns true if at least one recent file is present for the given program.
        /// </summary>
        /// <param name="program">The program to look for.</param>
        public bool Contains(string program)
        {
            foreach (RecentFile f in List)
            {
                if (f.Program == program)
                    return true;
            }
            return false;
        }



        /// <summary>
        /// Verifies each value inserted into the collection is a valid <code>RecentFile</code> instance.
        /// </summary>
        /// <param name="value"></param>
        protected override void OnValidate(object value)
        {
            // CollectionBase calls this on every insert and set, so anything but a RecentFile is
            // refused with an exception.
            if (!(value is RecentFile))
            {
                throw new ArgumentException("value must be of type RecentFile.", "value");
            }
        }
        #endregion
    }
    #endregion
}
