/*
 * Holds three cost of ownership values: maintenance cost, lost production and maintenance hours
 * per year. They can follow a parent instance or be overridden locally. Any change sets Modified,
 * which raises ModifiedChanged unless refresh is suspended. A child that is not overriding copies
 * its parent's values on each such event, and its own Modified then raises its event, so a change
 * passes down a chain of parents. SuspendRefresh and Refresh bracket batches of changes so
 * listeners hear one event at the end.
 */
using System;
using System.Xml.Serialization;

namespace Midelor.DF
{
  /// <summary>
  /// This class holds cost of ownership information for a drive group alternate (13.6)
  /// </summary>
  [Serializable()]
  public class RollerChainCost
  {
    private double myMaintCost;
    private double myLostProd;
    private double myMaintHrsPerYr;
    private bool mybOverrideParentValues;
    private RollerChainCost myParent;
    /// <summary>
    /// The Modified protected data member
    /// </summary>
    protected bool mybModified;
    protected bool mybSuspendRefresh;

    public RollerChainCost()
    {
      this.myMaintCost = 0;
      this.myLostProd = 0;
      this.myMaintHrsPerYr = 0;
      this.mybOverrideParentValues = false;
      this.myParent = null;
    }

    /// <summary>
    /// Copies the three values and sets Modified; the copy has no parent and does not override.
    /// </summary>
    public RollerChainCost(RollerChainCost src)
    {
      this.SetUsingBeltCFT(src);
    }

    /// <summary>
    /// Create a ModifiedChanged event to (potentially) call
    /// </summary>
    public event EventHandler ModifiedChanged;

    [XmlIgnore]
    public bool Modified
    {
      get { return this.mybModified; }
      set
      {
        this.mybModified = value;
        if (this.ModifiedChanged != null && !this.mybSuspendRefresh)
        {
          this.ModifiedChanged(this, new EventArgs());
        }
      }
    }

    /// <summary>
    /// Stop, update Modified ByRef Does not reset modified flag
    /// </summary>
    public void SuspendRefresh()
    {
      this.mybSuspendRefresh = true;
    }

    /// <summary>
    /// Restart Modified and refresh screen values, does not reset modified flag
    /// </summary>
    public void Refresh()
    {
      this.mybSuspendRefresh = false;
      // Assigning the current flag again raises ModifiedChanged once for all changes made while
      // suspended.
      this.Modified = this.mybModified;
    }

    /// <summary>
    /// Checks the sender so that only events from the current parent copy values into this
    /// instance.
    /// </summary>
    private void HandleParentModifiedChanged(object sender, EventArgs e)
    {
      if (!this.mybOverrideParentValues)
      {
        if (sender == this.myParent)
        {
          this.SetUsingBeltCFT(this.myParent);
        }
      }
    }

    [XmlIgnore]
    public RollerChainCost Parent
    {
      get { return this.myParent; }
      set
      {
        if (this.myParent == value)
          return;

        this.myParent = value;
        // When not overriding, the values are copied now; the handler keeps them following the
        // parent.
        if (!this.mybOverrideParentValues)
        {
          this.SetUsingBeltCFT(this.myParent);
        }
        if (this.myParent != null)
        {
          this.myParent.ModifiedChanged += this.HandleParentModifiedChanged;
        }
      }
    }

    /// <summary>
    /// Turning override off pulls the parent's values at once. With no parent the flag goes back to
    /// true, though Modified has already been set.
    /// </summary>
    public bool OverrideParentValues
    {
      get { return this.mybOverrideParentValues; }
      set
      {
        if (value == this.mybOverrideParentValues)
          return;
        this.mybOverrideParentValues = value;
        this.Modified = true;
        if (!this.mybOverrideParentValues)
        {
          if (this.myParent == null)
          {
            this.mybOverrideParentValues = true;
            return;
          }
          this.SetUsingBeltCFT(this.myParent);
        }
      }
    }

    /// <summary>
    /// A null parent changes nothing; otherwise the copy always sets Modified, even when the values
    /// are equal.
    /// </summary>
    private void SetUsingBeltCFT(RollerChainCost parentCFT)
    {
      if (parentCFT != null)
      {
        this.myLostProd = parentCFT.LostProd;
        this.myMaintCost = parentCFT.MaintCost;
        this.myMaintHrsPerYr = parentCFT.MaintHrsPerYr;
        this.Modified = true;
      }
    }

    public double MaintHrsPerYr
    {
      get { return this.myMaintHrsPerYr; }
      set
      {
        // Equal values are ignored, so setting the same value raises no event.
        if (this.myMaintHrsPerYr != value)
        {
          this.myMaintHrsPerYr = value;
          this.Modified = true;
        }
      }
    }

    public double LostProd
    {
      get { return this.myLostProd; }
      set
      {
        if (this.myLostProd != value)
        {
          this.myLostProd = value;
          this.Modified = true;
        }
      }
    }

    public double MaintCost
    {
      get { return this.myMaintCost; }
      set
      {
        if (this.myMaintCost != value)
        {
          this.myMaintCost = value;
          this.Modified = true;
        }
      }
    }
  }
}
