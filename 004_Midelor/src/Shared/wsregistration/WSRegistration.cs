/*
 * Wraps the registration SOAP endpoint as blocking method calls. Each public method packs its
 * arguments, in declared order, into an object array and hands it to SoapHttpClientProtocol.Invoke
 * under the web-method name. It then returns the first element of the reply array cast to string.
 * The target address is copied into Url once, when an instance is built. The CompletedEventArgs
 * classes carry a reply array for asynchronous completion, and their Result getter surfaces any
 * stored error or cancellation before reading element 0.
 */
namespace Midelor.Shared.wsregistration {
    using System.ComponentModel;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    
    /// <summary>
    /// SOAP client of the registration web service (site codes, versions, licence, contacts).
    /// Every answer is a string, mostly a small XML fragment. The address is the setting
    /// Midelor_Shared_wsregistration_WSRegistration.
    /// </summary>
    [WebServiceBinding(Name="WSRegistrationSoap", Namespace="http://tempuri.org/")]
    public class WSRegistration : SoapHttpClientProtocol {
        
        /// <summary>
        /// Url is read from settings only here, so a later change to the setting leaves existing
        /// instances on the old address; assign Url on an instance to point just that instance
        /// elsewhere.
        /// </summary>
        public WSRegistration() {
            this.Url = global::Midelor.Shared.Properties.Settings.Default.Midelor_Shared_wsregistration_WSRegistration;
        }
        
        /// <summary>
        /// The first attribute argument becomes the SOAPAction header. With Wrapped, Literal style
        /// the request body is an element named after the method, whose children are named after
        /// the C# parameters, so renaming a parameter changes what the server receives.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/CurrentVersion", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string CurrentVersion(string prog) {
            // Invoke blocks until the reply arrives. A server fault surfaces as SoapException and
            // a transport failure as WebException, and neither is caught here, so both reach the
            // caller.
            object[] results = this.Invoke("CurrentVersion", new object[] {prog});
            // Element 0 is the web method's return value; the cast passes a null through
            // unchanged, so callers should expect null as well as text.
            return ((string)(results[0]));
        }
        
        [SoapDocumentMethod("http://tempuri.org/GetUpdateDescription", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string GetUpdateDescription(string prog) {
            // Same single-argument shape as CurrentVersion, but a different web method and
            // SOAPAction, so the two replies are not interchangeable.
            object[] results = this.Invoke("GetUpdateDescription", new object[] {prog});
            return ((string)(results[0]));
        }
        
        [SoapDocumentMethod("http://tempuri.org/GenerateSiteCode", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string GenerateSiteCode(string prog, string email, string installCode) {
            // The array order must match the parameter order, because Invoke pairs values with the
            // method's parameters by position, not by name; swapping email and installCode here
            // would send each under the other's element.
            object[] results = this.Invoke("GenerateSiteCode", new object[] {prog, email, installCode});
            return ((string)(results[0]));
        }
        
        [SoapDocumentMethod("http://tempuri.org/GetCurrentLicense", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string GetCurrentLicense(string prog) {
            // The licence text comes back as one string, so any structure inside it must be parsed
            // by the caller.
            object[] results = this.Invoke("GetCurrentLicense", new object[] {prog});
            return ((string)(results[0]));
        }
        
        [SoapDocumentMethod("http://tempuri.org/CheckLicenseAgreementStatus", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string CheckLicenseAgreementStatus(string prog, string email) {
            // Both values go in one request, program first, then email.
            object[] results = this.Invoke("CheckLicenseAgreementStatus", new object[] {prog, email});
            return ((string)(results[0]));
        }
        
        [SoapDocumentMethod("http://tempuri.org/CheckContactInformationXML", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string CheckContactInformationXML(string email) {
            object[] results = this.Invoke("CheckContactInformationXML", new object[] {email});
            return ((string)(results[0]));
        }
        
        [SoapDocumentMethod("http://tempuri.org/CurrentFIVersion", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string CurrentFIVersion(string prog) {
            // A separate web method from CurrentVersion, sent under its own SOAPAction although it
            // takes the same single argument.
            object[] results = this.Invoke("CurrentFIVersion", new object[] {prog});
            return ((string)(results[0]));
        }
        
        [SoapDocumentMethod("http://tempuri.org/GenerateFISiteCode", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string GenerateFISiteCode(string prog, string email, string userXml, string installCode, string productMarket, string version) {
            // Six positional values follow the signature's order. userXml travels as a plain
            // string, so any XML inside it is escaped as text within its element rather than sent
            // as child elements.
            object[] results = this.Invoke("GenerateFISiteCode", new object[] {prog, email, userXml, installCode, productMarket, version});
            return ((string)(results[0]));
        }
    }
    
    public partial class GetAvailablePluginListCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// Raw reply array handed over by the completing call; only element 0 is ever read.
        /// </summary>
        private object[] results;
        internal GetAvailablePluginListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// RaiseExceptionIfNecessary throws InvalidOperationException when the call was cancelled,
        /// or TargetInvocationException wrapping Error when it failed. Check Error and Cancelled
        /// before reading Result to avoid those throws.
        /// </summary>
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    
    public partial class GetDBUpdateCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal GetDBUpdateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// As in every other Result getter here, a failed or cancelled call throws instead of
        /// returning element 0.
        /// </summary>
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    
    public partial class GetCurrentLicenseCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal GetCurrentLicenseCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    
    public partial class CurrentVersionCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal CurrentVersionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// The version answer arrives as an untyped string; element 0 is cast, not parsed, so any
        /// comparison of versions is left to the caller.
        /// </summary>
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    
    public partial class CurrentDatabaseVersionCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal CurrentDatabaseVersionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    
    public partial class GenerateSiteCodeCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal GenerateSiteCodeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// The site code is returned only after the error and cancellation check; a stored error is
        /// rethrown wrapped rather than returned as text.
        /// </summary>
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    
    public partial class CheckContactInformationXMLCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal CheckContactInformationXMLCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    
    public partial class CheckLicenseAgreementStatusCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal CheckLicenseAgreementStatusCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// Element 0 holds the status reply as a string; a cancelled call never reaches the array
        /// read.
        /// </summary>
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    
    public partial class CurrentFIVersionCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal CurrentFIVersionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    
    public partial class GenerateFISiteCodeCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal GenerateFISiteCodeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// Result reads element 0 of the six-argument call's reply, after the same error and
        /// cancellation check as the other getters.
        /// </summary>
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
}
