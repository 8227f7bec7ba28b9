using System;
using System.Xml.Serialization;

namespace DrasaRel.Models
{
    /// <summary>
    /// Request and answer of the DrasaRel WebAPI: the encrypted WebAPIHeader, the problems
    /// (or, in the answer, the solutions) and the status the server reports.
    /// </summary>
    [Serializable()]
    public class WebAPIRequest
    {
        public string EncryptedHeader { get; set; }
        public Midelor.WWDFService.DSProblemSolution ProblemSolutionSet { get; set; }

        public string UserType { get; set; }
        public string APIStatus { get; set; }
        public string APIVersion { get; set; }
        public string DBStatus { get; set; }
        public string DBVersion { get; set; }
        public DateTime DBExpiration { get; set; }
        public DateTime APIExpiration { get; set; }

        public WebAPIRequest()
        {
            this.EncryptedHeader = "";
            this.ProblemSolutionSet = new Midelor.WWDFService.DSProblemSolution();
            this.UserType = "No Rights";
            this.APIStatus = "";
            this.APIVersion = "";
            this.DBStatus = "";
            this.DBVersion = "";
        }
    }
}
