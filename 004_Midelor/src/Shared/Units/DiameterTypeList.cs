/*
 * Builds list-control sources of diameter forms, with each item pairing a localized caption and
 * its DiameterType value.
 */
using System.Collections;

namespace Midelor.Shared.Units
{

    public class DiameterTypeListItem
    {
        private string myText;
        private DiameterType myValue;

        public DiameterTypeListItem(string text, DiameterType value)
        {
            myText = text;
            myValue = value;
        }

        public string Text
        {
            get
            {
                return myText;
            }
        }

        public DiameterType Value
        {
            get
            {
                return myValue;
            }
        }

        /// <summary>
        /// Returns the caption so bound controls display it.
        /// </summary>
        public override string ToString()
        {
            return myText;
        }
    }

    public class DiameterTypeList : CollectionBase
    {
        /// <summary>
        /// A synchronous list holds only the tooth-count form. Otherwise outside, datum and pitch
        /// are added in that order.
        /// </summary>
        public DiameterTypeList(bool sync)
        {
            if (!sync)
            {
                List.Add(new DiameterTypeListItem(SharedResources.DiameterType_outside, DiameterType.outside));
                List.Add(new DiameterTypeListItem(SharedResources.DiameterType_datum, DiameterType.datum));
                List.Add(new DiameterTypeListItem(SharedResources.DiameterType_pitch, DiameterType.pitch));
            }
            else
            {
                List.Add(new DiameterTypeListItem(SharedResources.DiameterType_teeth, DiameterType.teeth));
            }
        }

        public DiameterTypeList(DiameterType typesToShow)
        {
            foreach (DiameterType dt in System.Enum.GetValues(typeof(DiameterType)))
            {
                // A member is listed when it shares at least one bit with typesToShow, so a
                // zero-valued member never appears. Items follow the order of Enum.GetValues.
                if ((typesToShow & dt) != 0)
                    List.Add(new DiameterTypeListItem(SharedResources.GetEnumString(dt), dt));

            }
        }

    }



}
