/*
 * Keeps an ordered, typed list of PLPulleys on CollectionBase, with access by index, by
 * PulleyName, or through Find on product line and cross-section. Name access throws when nothing
 * matches, while Find returns null instead. Every search is linear and uses the first match, so
 * duplicates after it are only reachable by index. The copy constructors clone each element, and
 * OnValidate lets only PLPulleys through the untyped IList path.
 */
using System.Collections.Generic;
using System.Collections;

namespace Midelor.DataMgmt.Catalog
{
    public class PLPulleyCollection : CollectionBase
    {
        public PLPulleys this[int index]
        {
            get { return (List[index] as PLPulleys); }
            set { List[index] = value; }
        }

        public PLPulleys this[string PLPulleyName]
        {
            get
            {
                foreach (PLPulleys e in List)
                {
                    if (e.PulleyName == PLPulleyName)
                        return e;
                }
                // A missing PulleyName throws IndexOutOfRangeException, so Contains should be
                // checked first when the name is uncertain.
                throw new System.IndexOutOfRangeException();
            }
            set
            {
                for (int i = 0; i < this.List.Count; i++)
                    if ((List[i] as PLPulleys).PulleyName == PLPulleyName)
                    {
                        // Replaces the first element with the matching name and returns. If there
                        // is none, the throw below runs.
                        List[i] = value;
                        return;
                    }
                throw new System.IndexOutOfRangeException();
            }
        }

        //------------------------Constructors---------------------

        public PLPulleyCollection()
            : base()
        { }

        public PLPulleyCollection(List<PLPulleys> plPulList)
        {
            // Every element is cloned, so the collection does not share PLPulleys objects with the
            // source list.
            foreach (PLPulleys e in plPulList)
                List.Add(e.Clone());
        }

        public PLPulleyCollection(PLPulleyCollection plPulCollection)
        {
            foreach (PLPulleys e in plPulCollection)
                List.Add(e.Clone());
        }

        public PLPulleys Find(string ProductLine, string XSection)
        {
            foreach (PLPulleys e in List)
            {
                // Matches PLPulleySNT's Product_Line and XSect with ordinal, case-sensitive ==. It
                // returns the first hit, or null when nothing matches.
                if (e.PLPulleySNT.Product_Line == ProductLine && e.PLPulleySNT.XSect == XSection)
                    return e;
            }
            return null;
        }

        public int Add(PLPulleys value)
        {
            return List.Add(value);
        }

        public int IndexOf(PLPulleys value)
        {
            return List.IndexOf(value);
        }

        public void Insert(int index, PLPulleys value)
        {
            List.Insert(index, value);
        }

        public void Remove(PLPulleys value)
        {
            List.Remove(value);
        }

        public void Remove(string PLPulleyName)
        {
            // An unknown name leaves the list unchanged. A known name is resolved to its instance,
            // and List.Remove drops the first element equal to it.
            if (Contains(PLPulleyName))
                Remove(this[PLPulleyName]);
        }

        public bool Contains(PLPulleys value)
        {
            return List.Contains(value);
        }

        public bool Contains(string PLPulleyName)
        {
            foreach (PLPulleys p in List)
            {
                if (p.PulleyName == PLPulleyName)
                    return true;
            }
            return false;
        }

        protected override void OnValidate(object value)
        {
            // Called for add, insert, set and remove through List. A null value fails the is test
            // and throws ArgumentException.
            if (!(value is PLPulleys))
                throw new System.ArgumentException("value must be of type PLPulleys.", "value");
        }
    }
}
