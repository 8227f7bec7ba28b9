/*
 * Holds one product line's belt type, name, length units, market, web site, image file and list of
 * cross sections, in a form XmlSerializer can read and write. Every constructor chains to the
 * parameterless one, so strings start empty and the list starts empty. The query methods scan
 * XSectList and stop at the first cross section that settles the answer. Equality and hashing use
 * only Name, Type and ProductMarket.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System;
using Midelor.Shared.Units;

namespace Midelor.DF
{
  /// <summary>
  /// The serializable PowerBand ProductLine Class.
  /// </summary>
  [Serializable()]
  public class ProductLine
  {
    public BeltType Type;
    [XmlAttribute] public string Name;
    public LengthUnitType Units;
    public string ProductMarket;
    public string WebSite;
    public string ImageFile;
    /// <summary>
    /// Each item is written as a repeated CrossSect element directly under the product line, with
    /// no wrapper element around the list.
    /// </summary>
    [XmlElement(typeof(CrossSect), ElementName = "CrossSect")] public List<CrossSect> XSectList;

    public ProductLine()
      : base()
    {
      Type = BeltType.Unknown;
      Name = string.Empty;
      Units = default(LengthUnitType);
      ProductMarket = string.Empty;
      // The list is created here so the query methods can loop over it on a new object without a
      // null check.
      XSectList = new List<CrossSect>();

      WebSite = string.Empty;
      ImageFile = string.Empty;
    }

    public ProductLine(string strName)
      : this()
    {
      Name = strName;
    }

    public ProductLine(ProductLine src)
      : this()
    {
      // A null source leaves the default values from this() in place.
      if (src != null)
      {
        // Only scalar fields are copied. The new line's XSectList stays empty, so its "any"
        // queries return false and PLCanDoMechatronics returns true.
        Type = src.Type;
        Name = src.Name;
        Units = src.Units;
        ProductMarket = src.ProductMarket;
        WebSite = src.WebSite;
        ImageFile = src.ImageFile;
      }
    }

    // Returns true if product line has at least one production cross section
    public bool IsProduction()
    {
        bool bRetval = false;
        foreach (CrossSect curXSect in XSectList)
        {
            if (curXSect.IsProduction == true)
            {
                bRetval = true;
                break;
            }
        }
        return bRetval;
    }

    // Returns true if product line has any cross section not production
    public bool IsNotProduction()
    {
        bool bRetval = false;
        foreach (CrossSect curXSect in XSectList)
        {
            if (curXSect.IsProduction == false)
            {
                bRetval = true;
                break;
            }
        }
        return bRetval;
    }

    /// <summary>
    /// Returns a  Boolean value of true if all cross sections are able to do mechatronics.
    /// Otherwise returns false.
    /// </summary>
    public bool PLCanDoMechatronics()
    {
      // Starts at true, so an empty list counts as able to do mechatronics, unlike the "any"
      // methods, which return false on an empty list.
      bool bRetval = true;
      foreach (CrossSect curXSect in XSectList)
      {
        if (curXSect.XSCandDoMechatronics == false)
        {
          bRetval = false;
          break;
        }
      }
      return bRetval;
    }

    public bool IsPreferred()
    {
      bool bRetVal = false;
      foreach (CrossSect curXSect in XSectList)
      {
        if (curXSect.IsPreferred)
        {
          bRetVal = true;
          break;
        }
      }
      return bRetVal;
    }

    public bool IsPLTensionOnly()
    {
      bool bRetVal = false;
      foreach (CrossSect curXSect in XSectList)
      {
        if (curXSect.IsTensionOnly)
        {
          bRetVal = true;
          break;
        }
      }
      return bRetVal;
    }

    public bool IsPLPAOnly()
    {
      bool bRetVal = false;
      foreach (CrossSect curXSect in XSectList)
      {
        if (curXSect.IsPAOnly)
        {
          bRetVal = true;
          break;
        }
      }
      return bRetVal;
    }

    public bool IsPLNotJustTensionOnly()
    {
      // Asks whether any cross section lacks the flag. With one tension-only and one other cross
      // section, both this method and IsPLTensionOnly return true.
      bool bRetVal = false;
      foreach (CrossSect curXSect in XSectList)
      {
        if (!curXSect.IsTensionOnly)
        {
          bRetVal = true;
          break;
        }
      }
      return bRetVal;
    }

    public bool IsPLNotJustPAOnly()
    {
      bool bRetVal = false;
      foreach (CrossSect curXSect in XSectList)
      {
        if (!curXSect.IsPAOnly)
        {
          bRetVal = true;
          break;
        }
      }
      return bRetVal;
    }
	  public override bool Equals(object obj)
    {
      ProductLine rhs = obj as ProductLine;
      // Name and ProductMarket on this instance must be non-null. Units, WebSite, ImageFile and
      // cross sections are ignored, so lines differing only in those fields compare equal.
      return rhs != null && (this.Name.Equals(rhs.Name) &&
                             this.Type.Equals(rhs.Type) &&
                             this.ProductMarket.Equals(rhs.ProductMarket));
    }

    public override int GetHashCode()
    {
      unchecked
      {
        // Mixes the same three fields as Equals, so equal lines hash alike. With field hashes h, t
        // and m, the result is (h*31+t)*31+m, and any overflow wraps under unchecked.
        int hash = Name != null ? Name.GetHashCode() : 0;
        hash = hash * 31 + Type.GetHashCode();
        hash = hash * 31 + (ProductMarket != null ? ProductMarket.GetHashCode() : 0);
        return hash;
      }
    }
}
}
