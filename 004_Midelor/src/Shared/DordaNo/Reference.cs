namespace Midelor.Shared.DordaNo {
    using System.Xml.Serialization;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.17626")]
    public delegate void registerSoftwareCompletedEventHandler(object sender, registerSoftwareCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.17626")]
    public delegate void confirmUserRegistrationCompletedEventHandler(object sender, confirmUserRegistrationCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.17626")]
    public delegate void returnCurrentVersionCompletedEventHandler(object sender, returnCurrentVersionCompletedEventArgs e);
}
