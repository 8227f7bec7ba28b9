using System;

namespace Midelor.WWDFService
{
    /// <summary>
    /// The drive-energy DataSet named by the report; no table of it is read or filled.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    public partial class DSDriveEnergy : System.Data.DataSet
    {
    }
}
