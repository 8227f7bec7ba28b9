/*
 * Keeps an ordered, typed list of DFBeltEng items on top of CollectionBase, with access by
 * position or by BeltEngName. Name lookups scan from the front and stop at the first match, so
 * duplicate names can be stored but only the first one is reachable by name. The copy constructors
 * clone each element, and OnValidate guards the untyped IList path so that only DFBeltEng
 * instances get in.
 */
using System.Collections.Generic;
using System.Collections;

namespace Midelor.DataMgmt.Catalog
{
    internal class DFBeltEngCollection : CollectionBase
    {
        public DFBeltEng this[int index]
        {
            get { return (List[index] as DFBeltEng); }
            set { List[index] = value; }
        }

        public DFBeltEng this[string BeltEngName]
        {
            get
            {
                foreach (DFBeltEng b in List)
                {
                    if (b.BeltEngName == BeltEngName)
                        return b;
                }
                // A name that is not found throws IndexOutOfRangeException instead of returning
                // null, so call Contains first when the name may be absent.
                throw new System.IndexOutOfRangeException();
            }
            set
            {
                for (int i = 0; i < this.List.Count; i++)
                    if ((List[i] as DFBeltEng).BeltEngName == BeltEngName)
                    {
                        // Replaces only the first element with this name. If no element matches,
                        // the loop ends and the throw below runs.
                        List[i] = value;
                        return;
                    }
                throw new System.IndexOutOfRangeException();
            }
        }

        //------------------------Constructors---------------------

        public DFBeltEngCollection()
            : base()
        { }

        /// <summary>
        /// Each element is cloned, so editing an item in this collection leaves the source list's
        /// instances untouched.
        /// </summary>
        public DFBeltEngCollection(List<DFBeltEng> bEngList)
        {
            foreach (DFBeltEng b in bEngList)
                List.Add(b.Clone());
        }

        public DFBeltEngCollection(DFBeltEngCollection bEngCollection)
        {
            foreach (DFBeltEng b in bEngCollection)
                List.Add(b.Clone());
        }

        public int Add(DFBeltEng value)
        {
            return List.Add(value);
        }

        public int IndexOf(DFBeltEng value)
        {
            return List.IndexOf(value);
        }

        public void Insert(int index, DFBeltEng value)
        {
            List.Insert(index, value);
        }

        public void Remove(DFBeltEng value)
        {
            List.Remove(value);
        }

        public void Remove(string BeltEngName)
        {
            // Checking Contains first makes an unknown name a silent no-op instead of an
            // exception. The item found by name is then removed through List.Remove, which drops
            // the first element equal to it.
            if (Contains(BeltEngName))
                Remove(this[BeltEngName]);
        }

        public bool Contains(DFBeltEng value)
        {
            return List.Contains(value);
        }

        public bool Contains(string BeltEngName)
        {
            foreach (DFBeltEng b in List)
            {
                if (b.BeltEngName == BeltEngName)
                    return true;
            }
            return false;
        }

        protected override void OnValidate(object value)
        {
            // CollectionBase calls this on add, insert, set and remove through List. A null also
            // fails the type test and raises ArgumentException.
            if (!(value is DFBeltEng))
                throw new System.ArgumentException("value must be of type DFBeltEng.", "value");
        }
    }
}
