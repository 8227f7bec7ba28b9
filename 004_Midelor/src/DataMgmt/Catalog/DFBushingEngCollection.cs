/*
 * Keeps an ordered, typed list of DFBushingEng items on top of CollectionBase, with access by
 * index or by BushingEngName. Every name-based member scans the list linearly and acts on the
 * first element whose name matches, so repeated names hide the later ones. Copying a list or
 * another collection clones each element, and OnValidate refuses anything that is not a
 * DFBushingEng.
 */
using System.Collections.Generic;
using System.Collections;

namespace Midelor.DataMgmt.Catalog
{
    internal class DFBushingEngCollection : CollectionBase
    {
        public DFBushingEng this[int index]
        {
            get { return (List[index] as DFBushingEng); }
            set { List[index] = value; }
        }

        public DFBushingEng this[string BushEngName]
        {
            get
            {
                foreach (DFBushingEng b in List)
                {
                    if (b.BushingEngName == BushEngName)
                        return b;
                }
                // The name getter throws IndexOutOfRangeException when nothing matches. Use
                // Contains to test a name safely before reading.
                throw new System.IndexOutOfRangeException();
            }
            set
            {
                for (int i = 0; i < this.List.Count; i++)
                    if ((List[i] as DFBushingEng).BushingEngName == BushEngName)
                    {
                        // Only the first match is replaced. If there is no match, the loop
                        // finishes and the exception below is thrown.
                        List[i] = value;
                        return;
                    }
                throw new System.IndexOutOfRangeException();
            }
        }

        //------------------------Constructors---------------------

        public DFBushingEngCollection()
            : base()
        { }

        public DFBushingEngCollection(List<DFBushingEng> buEngList)
        {
            // Cloning every element keeps the new collection independent of the DFBushingEng
            // objects in the source list.
            foreach (DFBushingEng b in buEngList)
                List.Add(b.Clone());
        }

        public DFBushingEngCollection(DFBushingEngCollection buEngCollection)
        {
            foreach (DFBushingEng b in buEngCollection)
                List.Add(b.Clone());
        }

        public int Add(DFBushingEng value)
        {
            return List.Add(value);
        }

        public int IndexOf(DFBushingEng value)
        {
            return List.IndexOf(value);
        }

        public void Insert(int index, DFBushingEng value)
        {
            List.Insert(index, value);
        }

        public void Remove(DFBushingEng value)
        {
            List.Remove(value);
        }

        public void Remove(string BushEngName)
        {
            // The Contains guard turns an unknown name into a no-op. The element found by name is
            // removed through List.Remove, which removes the first item equal to it.
            if (Contains(BushEngName))
                Remove(this[BushEngName]);
        }

        public bool Contains(DFBushingEng value)
        {
            return List.Contains(value);
        }

        /// <summary>
        /// Name comparison uses string ==, which is ordinal and case-sensitive, so "abc" does not
        /// match "ABC".
        /// </summary>
        public bool Contains(string BushEngName)
        {
            foreach (DFBushingEng b in List)
            {
                if (b.BushingEngName == BushEngName)
                    return true;
            }
            return false;
        }

        protected override void OnValidate(object value)
        {
            // CollectionBase runs this check for every add, insert, set and remove through List.
            // Null fails the is test, so it is rejected as well.
            if (!(value is DFBushingEng))
                throw new System.ArgumentException("value must be of type DFBushingEng.", "value");
        }
    }
}
