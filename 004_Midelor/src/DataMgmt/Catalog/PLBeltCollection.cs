/*
 * Keeps an ordered, typed list of PLBelts on CollectionBase, with access by index, by BeltName, or
 * through Find by product line and cross-section. The BeltName indexer throws when nothing
 * matches, while Find returns null, so callers pick whichever failure mode suits them. Every name
 * or key search is a linear scan that stops at the first hit. The copy constructors clone each
 * element, and OnValidate admits only PLBelts values through the untyped IList path.
 */
using System.Collections.Generic;
using System.Collections;

namespace Midelor.DataMgmt.Catalog
{
    internal class PLBeltCollection : CollectionBase
    {
        public PLBelts this[int index]
        {
            get { return (List[index] as PLBelts); }
            set { List[index] = value; }
        }

        public PLBelts this[string PLBeltName]
        {
            get
            {
                foreach (PLBelts e in List)
                {
                    if (e.BeltName == PLBeltName)
                        return e;
                }
                // A missing BeltName throws IndexOutOfRangeException. Test it with Contains first
                // when the name may not exist.
                throw new System.IndexOutOfRangeException();
            }
            set
            {
                for (int i = 0; i < this.List.Count; i++)
                    if ((List[i] as PLBelts).BeltName == PLBeltName)
                    {
                        // Replaces the first matching element and returns. If nothing matches,
                        // execution reaches the throw below.
                        List[i] = value;
                        return;
                    }
                throw new System.IndexOutOfRangeException();
            }
        }
        
        //------------------------Constructors---------------------

        public PLBeltCollection()
            : base()
        { }

        public PLBeltCollection(List<PLBelts> plBeltList)
        {
            // Cloning each PLBelts keeps this collection from sharing instances with the caller's
            // list.
            foreach (PLBelts e in plBeltList)
                List.Add(e.Clone());
        }

        public PLBeltCollection(PLBeltCollection plBeltCollection)
        {
            foreach (PLBelts e in plBeltCollection)
                List.Add(e.Clone());
        }

        public PLBelts Find(string ProductLine, string XSection)
        {
            foreach (PLBelts e in List)
            {
                // Both values are compared with ordinal, case-sensitive string ==. The first
                // element whose BeltSNT matches both wins, and no match gives null.
                if (e.BeltSNT.Product_Line == ProductLine && e.BeltSNT.XSect == XSection)
                    return e;
            }
            return null;
        }

        public int Add(PLBelts value)
        {
            return List.Add(value);
        }

        public int IndexOf(PLBelts value)
        {
            return List.IndexOf(value);
        }

        public void Insert(int index, PLBelts value)
        {
            List.Insert(index, value);
        }

        public void Remove(PLBelts value)
        {
            List.Remove(value);
        }

        public void Remove(string PLBeltName)
        {
            // An unknown name is ignored. A known one is resolved to its instance, and List.Remove
            // drops the first element equal to it.
            if (Contains(PLBeltName))
                Remove(this[PLBeltName]);
        }

        public bool Contains(PLBelts value)
        {
            return List.Contains(value);
        }

        public bool Contains(string PLBeltName)
        {
            foreach (PLBelts e in List)
            {
                if (e.BeltName == PLBeltName)
                    return true;
            }
            return false;
        }

        protected override void OnValidate(object value)
        {
            // Runs on add, insert, set and remove through List. Null fails the type test and is
            // rejected with ArgumentException.
            if (!(value is PLBelts))
                throw new System.ArgumentException("value must be of type PLBelts.", "value");
        }
    }
}
