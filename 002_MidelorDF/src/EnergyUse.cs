using System;

namespace Midelor.DF
{
	/// <summary>
	/// Energy usage
	/// </summary>
	[Serializable]
	public class EnergyUse
	{
		#region Construction

		/// <summary>
		/// public ctor.
		/// </summary>
		public EnergyUse() { }

		/// <summary>
		/// copy ctor.
		/// </summary>
		public EnergyUse(EnergyUse src)
		{
            // The copy constructor copies the four energy values only; parent link, override flag
            // and event subscribers are not carried over, and copying sets Modified to true.
            CopyFrom(src);
		}

		#endregion

		#region Events

		/// <summary>
		/// Signals an object's modified flag has changed.
		/// </summary>
		public event EventHandler ModifiedChanged;

		#endregion

		#region Properties

		/// <summary>
		/// Modified Flag. Gets or sets whether the object should save it's information.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public bool Modified
		{
			get { return mybModified; }
			set
			{
				mybModified = value;

				// While refresh is suspended the flag still changes but no ModifiedChanged event
				// is raised; Refresh raises it once afterwards.
				if (ModifiedChanged != null && !mybSuspendRefresh)
					ModifiedChanged(this, new EventArgs());
			}
		}


		#endregion

		#region Methods

		/// <summary>
		/// Suspends refreshing the Modified event.
		/// </summary>
		public void SuspendRefresh()
		{
			mybSuspendRefresh = true;
		}

		/// <summary>
		/// Stops suspending the refreshing and forces the object to fire any pending events.
		/// </summary>
		public void Refresh()
		{
			mybSuspendRefresh = false;
			// Re-assigning the stored flag to itself fires ModifiedChanged now that suspension is
			// off, so listeners see the final state after a batch of changes.
			Modified = mybModified;
		}

        /// <summary>
        /// Event delegate. Gets fired whenever the parent object changes.
        /// </summary>
        private void ParentChanged(object sender, EventArgs e)
        {
            // Values follow the parent only while this instance does not override them, and only
            // for events from the current parent.
            if ((! mybOverrideParentValues) && (sender == myParent))
                CopyFrom(myParent);
        }

		#endregion

		#region Local Members

		/// <summary>
		/// Gets or sets the Parent instance
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public EnergyUse Parent
		{
			get
			{
				return myParent;
			}
			set
			{
				// if user set a new parent...
				if (myParent != value)
				{
					// The parent is stored before copying so CopyFrom reads from the new parent; a
					// null parent leaves the current values as they are.
					myParent = value;

                    if (! mybOverrideParentValues)
                        CopyFrom(myParent);
                
                    // if a valid object...
					if (myParent != null)
						myParent.ModifiedChanged += new EventHandler(ParentChanged);
				}
			}
		}

		/// <summary>
		/// gets or sets whether to override the parent's (the drive's) energy values for this survey.
		/// </summary>
		public bool OverrideParentValues
		{
			get
			{
				return mybOverrideParentValues;
			}
			set
			{				
                if (value != mybOverrideParentValues)
				{
					mybOverrideParentValues = value;

                    // Modified is raised before the values are re-copied, so a listener sees the
                    // flag change while the old values are still in place.
                    Modified = true;

                    // update from parent?
                    if (! mybOverrideParentValues)
                    {
                        // can't control energy values at the drive level, so set mybOverrideParentValues = true anyway
                        if (myParent == null)
                            mybOverrideParentValues = true;
                        else
                            CopyFrom(myParent);
                    }
				}
			}
        }

        /// <summary>
        /// Copies the energy values from the given instance.
        /// </summary>
        private void CopyFrom(EnergyUse e)
        {
            if (e != null)
            {
                myDaysPerWk = e.DaysPerWk;
                myHrsPerDay = e.HrsPerDay;
                // Reads the private field of the source directly; it holds the same value the
                // WksPerYr getter returns.
                myWksPerYr = e.myWksPerYr;
                myPowerCost = e.PowerCost;
                // Always marks the object modified when a source is given, even if every value was
                // already equal.
                Modified = true;
            }
        }

        /// <summary>
        /// Power price
        /// </summary>
        public double PowerCost
        {
            get
            {
                return myPowerCost;
            }
            set
            {
                // Exact double comparison: setting the same value raises no Modified event, while
                // any difference, however small, raises one.
                if (myPowerCost != value)
                {
                    myPowerCost = value;
                    Modified = true;
                }
            }
        }

        /// <summary>
        /// Hrs/day
        /// </summary>
        public double HrsPerDay
        {
            get
            {
                return myHrsPerDay;
            }
            set
            {
                if (myHrsPerDay != value)
                {
                    myHrsPerDay = value;
                    Modified = true;
                }
            }
        }

        /// <summary>
        /// Days/wk
        /// </summary>
        public double DaysPerWk
        {
            get
            {
                return myDaysPerWk;
            }
            set
            {
                if (myDaysPerWk != value)
                {
                    myDaysPerWk = value;
                    Modified = true;
                }
            }
        }

        /// <summary>
        /// Wks/yr
        /// </summary>
        public double WksPerYr
        {
            get
            {
                return myWksPerYr;
            }
            set
            {
                if (myWksPerYr != value)
                {
                    myWksPerYr = value;
                    Modified = true;
                }
            }
        }

		private double myPowerCost = 0;

        private double myHrsPerDay = 0;

        private double myDaysPerWk = 0;

        private double myWksPerYr = 0;

		private bool mybOverrideParentValues = false;

		private EnergyUse myParent = null;

        protected bool mybModified = false;

        protected bool mybSuspendRefresh = false;  

		#endregion
    }
}
