using System;

namespace Midelor.WWDFService
{
    public class DFService
    {
        /// <summary>
        /// Status codes of DFDataBaseAccessor.GetServiceStatus. The controller also gives -98
        /// (cannot open the file), -97 (cannot read its header), -76 (program older than the
        /// catalogue requires), -74 (COM code mismatch), 0 (loaded) and 10/20/30 (loaded, that
        /// many days or fewer left before the catalogue expires).
        /// </summary>
        public enum ActionResult
        {
            DBNOTCORRECTVERSION = -200,
            DBEXCEPTION = -99,
            DBNOTINITIALIZED = -96,
            DBNOTINSTALLED = -95,
            DBBANNED = -88,
            DBREADEXCEPTION = -78,
            DBGENERALERROR = -77,
            DBEXPIRED = -75
        }
    }
}
