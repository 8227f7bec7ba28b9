using System;
using System.Xml.Serialization;
using Midelor.Shared.Units;

namespace Midelor.DF {
    /// <summary>
    /// One catalogue belt width: inches for synchronous belts, the number of ribs or strands
    /// (held as a length) for the others.
    /// </summary>
    [Serializable]
    public class BeltWidth : IComparable {
        /// <summary>
        /// Display text: the width as the catalogue shows it
        /// </summary>
        [XmlAttribute]
        public string Description;

        /// <summary>
        /// The width, or the strand count
        /// </summary>
        public Length Width;

        /// <summary>
        /// Default ctor: no width
        /// </summary>
        public BeltWidth()
        : this(string.Empty) { }

        /// <summary>
        /// A width known by its text only
        /// </summary>
        public BeltWidth(string description)
        : this(description, new Length(0.0, LengthUnitType.inch)) { }

        /// <summary>
        /// A width with its display text
        /// </summary>
        public BeltWidth(string description, Length width) {
            Description = description;
            Width = width;
        }

        /// <summary>
        /// Orders by width
        /// </summary>
        public int CompareTo(object obj) {
            BeltWidth rhs = obj as BeltWidth;
            if (rhs == null) return 1;
            return Width.ConvertTo(LengthUnitType.inch).CompareTo(rhs.Width.ConvertTo(LengthUnitType.inch));
        }

        /// <summary>
        /// Same text and same width
        /// </summary>
        public override bool Equals(object obj) {
            BeltWidth rhs = obj as BeltWidth;
            return rhs != null && Description == rhs.Description &&
                   !Width.IsGreaterThan(rhs.Width) && !Width.IsSmallerThan(rhs.Width);
        }

        public override int GetHashCode() {
            return (Description ?? string.Empty).GetHashCode();
        }

        public override string ToString() {
            return Description;
        }
    }
}
