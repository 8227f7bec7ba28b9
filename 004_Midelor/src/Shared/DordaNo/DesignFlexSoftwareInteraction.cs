/*
 * A SOAP client for the registration service. Each call method packs its arguments into an object
 * array, sends it through Invoke under the operation name and unboxes the first element of the
 * reply as a double. The constructor fixes the endpoint from settings, so it must be set before
 * the first call. The three CompletedEventArgs classes hold the results array of an asynchronous
 * call and unbox the same first element when Result is read.
 */
namespace Midelor.Shared.DordaNo {
    using System.ComponentModel;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    
    /// <summary>
    /// SOAP client of the registration service (registerSoftware, confirmUserRegistration,
    /// returnCurrentVersion). The address is the setting
    /// Midelor_Shared_DordaNo_Design_Flex_Software_Interaction.
    /// </summary>
    [WebServiceBinding(Name="DesignFlexSoftwareInteractionCfcSoapBinding", Namespace="http://webservices")]
    public class DesignFlexSoftwareInteraction : SoapHttpClientProtocol {
        
        public DesignFlexSoftwareInteraction() {
            // The address is read once here. This instance keeps it unless Url is assigned again,
            // so later changes to the setting only affect clients created afterwards.
            this.Url = global::Midelor.Shared.Properties.Settings.Default.Midelor_Shared_DordaNo_Design_Flex_Software_Interaction;
        }
        
        /// <summary>1 when the registration was stored.</summary>
        [SoapRpcMethod("", RequestNamespace="http://webservices", ResponseNamespace="http://webservices")]
        public double registerSoftware(string prog, double ver, string email, string first, string last, string company, string addr1, string addr2, string city, string state, string zip, string country, string phone) {
            // The order of the array must match the parameter order of the service operation,
            // because RPC style binds values by position. Swapping two strings here would send
            // them under each other's names.
            object[] results = this.Invoke("registerSoftware", new object[] {
                        prog, ver, email, first, last, company, addr1, addr2, city, state, zip, country, phone});
            // results[0] is the operation's return value. Unboxing it to double throws
            // InvalidCastException if the reply holds any other type.
            return ((double)(results[0]));
        }
        
        /// <summary>Greater than 0 when the e-mail is registered for the program.</summary>
        [SoapRpcMethod("", RequestNamespace="http://webservices", ResponseNamespace="http://webservices")]
        public double confirmUserRegistration(string email, string prog, double ver) {
            object[] results = this.Invoke("confirmUserRegistration", new object[] {
                        email, prog, ver});
            return ((double)(results[0]));
        }
        
        [SoapRpcMethod("", RequestNamespace="http://webservices", ResponseNamespace="http://webservices")]
        public double returnCurrentVersion(string prog) {
            // The reply is a version number held as a double, compared numerically rather than as
            // text.
            object[] results = this.Invoke("returnCurrentVersion", new object[] {
                        prog});
            return ((double)(results[0]));
        }
    }
    
    public partial class registerSoftwareCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        /// <summary>
        /// The results array is kept by reference and only read when Result is accessed.
        /// </summary>
        internal registerSoftwareCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// RaiseExceptionIfNecessary throws first when the call failed or was cancelled, so
        /// results[0] is only read after a completed call.
        /// </summary>
        public double Result { get { this.RaiseExceptionIfNecessary(); return ((double)(this.results[0])); } }
    }
    
    public partial class confirmUserRegistrationCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal confirmUserRegistrationCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public double Result { get { this.RaiseExceptionIfNecessary(); return ((double)(this.results[0])); } }
    }
    
    public partial class returnCurrentVersionCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal returnCurrentVersionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public double Result { get { this.RaiseExceptionIfNecessary(); return ((double)(this.results[0])); } }
    }
}
