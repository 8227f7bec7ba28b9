using System;

namespace Midelor.Shared.SF
{
    /// <summary>
    /// Service factor table: the DriveR characteristic, the type of service and the load type pick
    /// one cell of the V-belt, synchronous and low-speed synchronous tables. The tables have one
    /// row per LoadType and the columns normal torque (intermittent, normal, continuous), then
    /// high torque (the same three).
    /// </summary>
    [Serializable]
    public class ServiceFactorTable
    {
        public enum DRCharacteristicsType { UniformTorque, HighTorque }

        public enum DriveServiceType { Intermittent, Normal, Continuous }

        /// <summary>
        /// In the row order of the service factor grid.
        /// </summary>
        public enum LoadType { Light, Uniform, LightShock, ModerateShock, MediumLightShock, HeavyShock, SevereShock, ExtremeShock }

        /// <summary>
        /// Typical published V-belt and synchronous belt service factors; the low-speed
        /// synchronous table is 0.2 below the synchronous one, and never below 1.0.
        /// </summary>
        public static readonly double[][] VBelt_ServiceFactor = new double[][]
        {
            new double[] { 1.0, 1.1, 1.2, 1.1, 1.2, 1.3 },   // Light
            new double[] { 1.0, 1.1, 1.2, 1.1, 1.2, 1.3 },   // Uniform
            new double[] { 1.1, 1.2, 1.3, 1.2, 1.3, 1.4 },   // LightShock
            new double[] { 1.2, 1.3, 1.4, 1.4, 1.5, 1.6 },   // ModerateShock
            new double[] { 1.3, 1.4, 1.5, 1.5, 1.6, 1.7 },   // MediumLightShock
            new double[] { 1.3, 1.4, 1.5, 1.5, 1.6, 1.8 },   // HeavyShock
            new double[] { 1.4, 1.5, 1.6, 1.6, 1.8, 2.0 },   // SevereShock
            new double[] { 1.5, 1.6, 1.8, 1.8, 2.0, 2.2 },   // ExtremeShock
        };

        public static readonly double[][] Sync_Service_Factor = new double[][]
        {
            new double[] { 1.0, 1.2, 1.4, 1.2, 1.4, 1.6 },   // Light
            new double[] { 1.1, 1.3, 1.5, 1.3, 1.5, 1.7 },   // Uniform
            new double[] { 1.2, 1.4, 1.6, 1.4, 1.6, 1.8 },   // LightShock
            new double[] { 1.3, 1.5, 1.7, 1.5, 1.7, 1.9 },   // ModerateShock
            new double[] { 1.4, 1.6, 1.8, 1.6, 1.8, 2.0 },   // MediumLightShock
            new double[] { 1.5, 1.7, 1.9, 1.7, 1.9, 2.1 },   // HeavyShock
            new double[] { 1.6, 1.8, 2.0, 1.8, 2.0, 2.2 },   // SevereShock
            new double[] { 1.7, 1.9, 2.1, 1.9, 2.1, 2.3 },   // ExtremeShock
        };

        public static readonly double[][] LSSync_Service_Factor = new double[][]
        {
            new double[] { 1.0, 1.0, 1.2, 1.0, 1.2, 1.4 },   // Light
            new double[] { 1.0, 1.1, 1.3, 1.1, 1.3, 1.5 },   // Uniform
            new double[] { 1.0, 1.2, 1.4, 1.2, 1.4, 1.6 },   // LightShock
            new double[] { 1.1, 1.3, 1.5, 1.3, 1.5, 1.7 },   // ModerateShock
            new double[] { 1.2, 1.4, 1.6, 1.4, 1.6, 1.8 },   // MediumLightShock
            new double[] { 1.3, 1.5, 1.7, 1.5, 1.7, 1.9 },   // HeavyShock
            new double[] { 1.4, 1.6, 1.8, 1.6, 1.8, 2.0 },   // SevereShock
            new double[] { 1.5, 1.7, 1.9, 1.7, 1.9, 2.1 },   // ExtremeShock
        };

        private DRCharacteristicsType drCharacteristics = DRCharacteristicsType.UniformTorque;
        private DriveServiceType typeOfService = DriveServiceType.Normal;
        private LoadType typeOfLoad = LoadType.Uniform;
        private bool useLowSpd;

        [field: NonSerialized]
        public event EventHandler ModifiedChanged;

        public ServiceFactorTable()
        {
        }

        public ServiceFactorTable(bool useLowSpd)
        {
            this.useLowSpd = useLowSpd;
        }

        public ServiceFactorTable(ServiceFactorTable table)
        {
            drCharacteristics = table.drCharacteristics;
            typeOfService = table.typeOfService;
            typeOfLoad = table.typeOfLoad;
            useLowSpd = table.useLowSpd;
        }

        public DRCharacteristicsType DRCharacteristics
        {
            get { return drCharacteristics; }
            set { drCharacteristics = value; OnModifiedChanged(); }
        }

        public DriveServiceType TypeOfService
        {
            get { return typeOfService; }
            set { typeOfService = value; OnModifiedChanged(); }
        }

        public LoadType TypeOfLoad
        {
            get { return typeOfLoad; }
            set { typeOfLoad = value; OnModifiedChanged(); }
        }

        /// <summary>
        /// Whether the low-speed synchronous service factor applies to the drive.
        /// </summary>
        public bool UseLowSpd
        {
            get { return useLowSpd; }
            set { useLowSpd = value; OnModifiedChanged(); }
        }

        public double VBeltSF()
        {
            return Lookup(VBelt_ServiceFactor);
        }

        public double SyncBeltSF()
        {
            return Lookup(Sync_Service_Factor);
        }

        public double LowSpeedSyncSF()
        {
            return Lookup(LSSync_Service_Factor);
        }

        private double Lookup(double[][] table)
        {
            return table[(int)typeOfLoad][(int)drCharacteristics * 3 + (int)typeOfService];
        }

        private void OnModifiedChanged()
        {
            if (ModifiedChanged != null)
                ModifiedChanged(this, EventArgs.Empty);
        }
    }
}
