using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Midelor.Shared.Units;

namespace Midelor.DF {
    /// <summary>
    /// One catalogue belt length of a cross-section and the widths (or strand counts) it is sold in.
    /// </summary>
    [Serializable]
    public class BeltLen : IComparable {
        /// <summary>
        /// Display text: the length as the catalogue shows it
        /// </summary>
        [XmlAttribute]
        public string Description;

        /// <summary>
        /// The belt length (the engine works in inches)
        /// </summary>
        public Length Len;

        /// <summary>
        /// Widths available at this length
        /// </summary>
        [XmlElement(typeof(BeltWidth), ElementName = "BeltWidth")]
        public List<BeltWidth> WidthList;

        /// <summary>
        /// Default ctor: no length (0 inches)
        /// </summary>
        public BeltLen()
        : this(string.Empty, 0.0) { }

        /// <summary>
        /// A length in inches with its display text
        /// </summary>
        public BeltLen(string description, double len) {
            Description = description;
            Len = new Length(len, LengthUnitType.inch);
            WidthList = new List<BeltWidth>();
        }

        /// <summary>
        /// Orders by length
        /// </summary>
        public int CompareTo(object obj) {
            BeltLen rhs = obj as BeltLen;
            if (rhs == null) return 1;
            return Len.ConvertTo(LengthUnitType.inch).CompareTo(rhs.Len.ConvertTo(LengthUnitType.inch));
        }

        /// <summary>
        /// Same text and same length
        /// </summary>
        public override bool Equals(object obj) {
            BeltLen rhs = obj as BeltLen;
            return rhs != null && Description == rhs.Description &&
                   !Len.IsGreaterThan(rhs.Len) && !Len.IsSmallerThan(rhs.Len);
        }

        public override int GetHashCode() {
            return (Description ?? string.Empty).GetHashCode();
        }

        public override string ToString() {
            return Description;
        }
    }
}
