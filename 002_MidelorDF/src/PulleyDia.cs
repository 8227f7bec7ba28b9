using System.Xml.Serialization;
using System;

namespace Midelor.DF
{
  /// <summary>
  /// The public PulleyDia class
  /// </summary>
  [Serializable()]
  public class PulleyDia : IComparable<PulleyDia>
  {
    /// <summary>
    /// The Part Number
    /// </summary>
    public string PartNo;
    /// <summary>
    /// The applicable Pitch diameter of the pulley
    /// </summary>
    public double PD;
    /// <summary>
    /// The Datum Diameter of the pulley
    /// </summary>
    public double DD;
    /// <summary>
    /// The Outside Diameter of the pulley
    /// </summary>
    public double OD;
    public int Teeth;

    /// <summary>
    /// The parameterless constructor lets XmlSerializer create instances.
    /// </summary>
    public PulleyDia()
    {
    }

    public PulleyDia(string pn, double pitch, double datum, double outside, int teeth)
    {
      PartNo = pn;
      PD = pitch;
      DD = datum;
      OD = outside;
      Teeth = teeth;
    }
    /// <summary>
    /// Compares two Pulley Diameters for the purposes of sorting a List<>
    /// Sorts by teeth, then by Datum diameter
    /// </summary>
    public int CompareTo(PulleyDia comparePart)
    {
      // A null value means that this object is greater.
      if (comparePart == null)
        return 1;
      // First sort by teeth
      if (this.Teeth.CompareTo(comparePart.Teeth) == 0)
      {
        // Equal teeth fall back to datum diameter, and PD and OD are never compared. For example,
        // 20 teeth at DD 3.0 sorts before 20 teeth at 3.2, and both sort before 22 teeth at 2.9.
        return this.DD.CompareTo(comparePart.DD);
      }
      else
      {
        return this.Teeth.CompareTo(comparePart.Teeth);
      }
    }
  }
}
