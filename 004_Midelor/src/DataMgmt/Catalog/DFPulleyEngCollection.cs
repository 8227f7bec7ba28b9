/*
 * Keeps an ordered, typed list of DFPulleyEng items on CollectionBase, reachable by index or by
 * PulleyEngName. Lookups, replacement and removal by name each scan from the start and use the
 * first element whose name matches. The two copy constructors clone each incoming item, so a
 * copied collection owns its own objects. OnValidate stops non-DFPulleyEng values that arrive
 * through the untyped IList interface.
 */
using System.Collections.Generic;
using System.Collections;

namespace Midelor.DataMgmt.Catalog
{
    public class DFPulleyEngCollection : CollectionBase
    {
        public DFPulleyEng this[int index]
        {
            get { return (List[index] as DFPulleyEng); }
            set { List[index] = value; }
        }

        public DFPulleyEng this[string PulEngName]
        {
            get
            {
                foreach (DFPulleyEng b in List)
                {
                    if (b.PulleyEngName == PulEngName)
                        return b;
                }
                // A missing name throws IndexOutOfRangeException rather than returning null,
                // unlike a lookup that could fail quietly.
                throw new System.IndexOutOfRangeException();
            }
            set
            {
                for (int i = 0; i < this.List.Count; i++)
                    if ((List[i] as DFPulleyEng).PulleyEngName == PulEngName)
                    {
                        // Swaps out only the first element with a matching name and returns at
                        // once. A name that is not present falls through to the throw.
                        List[i] = value;
                        return;
                    }
                throw new System.IndexOutOfRangeException();
            }
        }

        //------------------------Constructors---------------------

        public DFPulleyEngCollection()
            : base()
        { }

        public DFPulleyEngCollection(List<DFPulleyEng> pEngList)
        {
            // Each element is cloned, so later edits to the source list's items do not show up
            // here, and edits here do not show up there.
            foreach (DFPulleyEng b in pEngList)
                List.Add(b.Clone());
        }

        public DFPulleyEngCollection(DFPulleyEngCollection pEngCollection)
        {
            foreach (DFPulleyEng b in pEngCollection)
                List.Add(b.Clone());
        }

        public int Add(DFPulleyEng value)
        {
            return List.Add(value);
        }

        public int IndexOf(DFPulleyEng value)
        {
            return List.IndexOf(value);
        }

        public void Insert(int index, DFPulleyEng value)
        {
            List.Insert(index, value);
        }

        public void Remove(DFPulleyEng value)
        {
            List.Remove(value);
        }

        public void Remove(string PulEngName)
        {
            // An absent name does nothing because of the Contains guard. Otherwise the name lookup
            // finds the instance and List.Remove removes the first element equal to it.
            if (Contains(PulEngName))
                Remove(this[PulEngName]);
        }

        public bool Contains(DFPulleyEng value)
        {
            return List.Contains(value);
        }

        public bool Contains(string PulEngName)
        {
            foreach (DFPulleyEng b in List)
            {
                if (b.PulleyEngName == PulEngName)
                    return true;
            }
            return false;
        }

        protected override void OnValidate(object value)
        {
            // Called by CollectionBase on add, insert, set and remove through List. A null value
            // is not a DFPulleyEng, so it also raises ArgumentException.
            if (!(value is DFPulleyEng))
                throw new System.ArgumentException("value must be of type DFPulleyEng.", "value");
        }
    }
}
