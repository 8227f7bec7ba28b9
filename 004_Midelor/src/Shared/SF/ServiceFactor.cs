using System;

namespace Midelor.Shared.SF
{
    /// <summary>
    /// Service factor of one belt type: the value from the service factor table, or a value the
    /// user entered. A negative TableSF marks "not from the table".
    /// </summary>
    [Serializable]
    public class ServiceFactor
    {
        private double tableSF;
        private double manualSF;
        private bool manualSelection;

        [field: NonSerialized]
        public event EventHandler ModifiedChanged;

        public ServiceFactor()
        {
        }

        public ServiceFactor(double sf)
        {
            tableSF = sf;
            manualSF = sf;
        }

        public ServiceFactor(ServiceFactor sf)
        {
            tableSF = sf.tableSF;
            manualSF = sf.manualSF;
            manualSelection = sf.manualSelection;
        }

        public double TableSF
        {
            get { return tableSF; }
            set { tableSF = value; OnModifiedChanged(); }
        }

        public double ManualSF
        {
            get { return manualSF; }
            set { manualSF = value; OnModifiedChanged(); }
        }

        public bool ManualSelection
        {
            get { return manualSelection; }
            set { manualSelection = value; OnModifiedChanged(); }
        }

        /// <summary>
        /// The service factor in use: the manual one when chosen or when there is no table value.
        /// </summary>
        public double SF
        {
            get { return manualSelection || tableSF < 0 ? manualSF : tableSF; }
        }

        private void OnModifiedChanged()
        {
            if (ModifiedChanged != null)
                ModifiedChanged(this, EventArgs.Empty);
        }
    }
}
