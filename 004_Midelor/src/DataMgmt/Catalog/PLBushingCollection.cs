/*
 * Keeps an ordered, typed list of PLBushing items on CollectionBase, reachable by index, by
 * BushingName, or through Find on product line and cross-section. The name indexer throws for an
 * unknown name, while Find returns null. All searches walk the list in order and stop at the first
 * match. The copy constructors and ToList clone each element, so those paths never hand out or
 * take in shared instances. OnValidate keeps non-PLBushing values out of the untyped IList path.
 */
using System.Collections.Generic;
using System.Collections;

namespace Midelor.DataMgmt.Catalog
{
    internal class PLBushingCollection : CollectionBase
    {
        public PLBushing this[int index]
        {
            get { return (List[index] as PLBushing); }
            set { List[index] = value; }
        }

        public PLBushing this[string PLBushingName]
        {
            get
            {
                foreach (PLBushing e in List)
                {
                    if (e.BushingName == PLBushingName)
                        return e;
                }
                // An unknown name throws IndexOutOfRangeException rather than returning null.
                throw new System.IndexOutOfRangeException();
            }
            set
            {
                for (int i = 0; i < this.List.Count; i++)
                    if ((List[i] as PLBushing).BushingName == PLBushingName)
                    {
                        // Only the first element with this name is replaced. Without a match, the
                        // loop ends and the exception is thrown.
                        List[i] = value;
                        return;
                    }
                throw new System.IndexOutOfRangeException();
            }
        }

        //------------------------Constructors---------------------

        public PLBushingCollection()
            : base()
        { }

        public PLBushingCollection(List<PLBushing> plBushList)
        {
            // Each incoming PLBushing is cloned, so the source list and this collection hold
            // separate objects.
            foreach (PLBushing e in plBushList)
                List.Add(e.Clone());
        }

        public PLBushingCollection(PLBushingCollection plBushCollection)
        {
            foreach (PLBushing e in plBushCollection)
                List.Add(e.Clone());
        }

        public List<PLBushing> ToList()
        {
            // Returns clones, so changes to the returned items do not reach the collection. Adding
            // to or removing from the returned list does not change it either.
            List<PLBushing> temp = new List<PLBushing>();
            foreach (PLBushing e in List)
                temp.Add(e.Clone());
            return temp;
        }

        public PLBushing Find(string ProductLine, string XSection)
        {
            foreach (PLBushing e in List)
            {
                // Compares BSNT's Product_Line and XSect with ordinal, case-sensitive ==. It
                // returns the first element matching both, or null when none does.
                if (e.BSNT.Product_Line == ProductLine && e.BSNT.XSect == XSection)
                    return e;
            }
            return null;
        }

        public int Add(PLBushing value)
        {
            return List.Add(value);
        }

        public int IndexOf(PLBushing value)
        {
            return List.IndexOf(value);
        }

        public void Insert(int index, PLBushing value)
        {
            List.Insert(index, value);
        }

        public void Remove(PLBushing value)
        {
            List.Remove(value);
        }

        public void Remove(string PLBushingName)
        {
            // The Contains check makes removing an unknown name a no-op. Otherwise the instance
            // found by name goes to List.Remove, which drops the first equal element.
            if (Contains(PLBushingName))
                Remove(this[PLBushingName]);
        }

        public bool Contains(PLBushing value)
        {
            return List.Contains(value);
        }

        public bool Contains(string PLBushingName)
        {
            foreach (PLBushing b in List)
            {
                if (b.BushingName == PLBushingName)
                    return true;
            }
            return false;
        }

        protected override void OnValidate(object value)
        {
            // CollectionBase invokes this for add, insert, set and remove through List. Null is
            // not a PLBushing and raises ArgumentException.
            if (!(value is PLBushing))
                throw new System.ArgumentException("value must be of type PLBushing.", "value");
        }
    }
}
