namespace SELNEDEX.WSRegistration {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using Midelor.Shared.wsregistration;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public enum WSRegMethod {
        
        NewInstallation,
        
        NewFIInstallation,
        
        UpdateInstallation,
        
        UpdateFIInstallation,
        
        GenerateSiteCode,
        
        GenerateFISiteCode,
        
        ValidateInstallation,
        
        ValidateFIInstallation,
        
        RecordUserVersion,
        
        RenewInstallation,
        
        RenewFIInstallation,
        
        CurrentVersion,
        
        CurrentFIVersion,
        
        GetUpdateDescription,
        
        GetUpdateExecutable,
        
        GetHostworksInfo,
        
        CurrentDatabaseVersion,
        
        GetDBUpdateDescription,
        
        GetDBUpdate,
        
        GetCurrentLicense,
        
        UserAgreedToLicense,
        
        CheckLicenseAgreementStatus,
        
        GetAvailablePluginList,
        
        GetPluginUpdateDescription,
        
        GetPluginUpdate,
        
        GetContactInformationXML,

        SaveAnalyticsInformation,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3190.0")]
    public delegate void NewInstallationCompletedEventHandler(object sender, NewInstallationCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3190.0")]
    public delegate void NewFIInstallationCompletedEventHandler(object sender, NewFIInstallationCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3190.0")]
    public delegate void UpdateInstallationCompletedEventHandler(object sender, UpdateInstallationCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3190.0")]
    public delegate void UpdateFIInstallationCompletedEventHandler(object sender, UpdateFIInstallationCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3190.0")]
    public delegate void GenerateSiteCodeCompletedEventHandler(object sender, GenerateSiteCodeCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3190.0")]
    public delegate void GenerateFISiteCodeCompletedEventHandler(object sender, GenerateFISiteCodeCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3190.0")]
    public delegate void ValidateInstallationCompletedEventHandler(object sender, ValidateInstallationCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3190.0")]
    public delegate void ValidateFIInstallationCompletedEventHandler(object sender, ValidateFIInstallationCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3190.0")]
    public delegate void RecordUserVersionCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3190.0")]
    public delegate void RenewInstallationCompletedEventHandler(object sender, RenewInstallationCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3190.0")]
    public delegate void RenewFIInstallationCompletedEventHandler(object sender, RenewFIInstallationCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3190.0")]
    public delegate void CurrentVersionCompletedEventHandler(object sender, CurrentVersionCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3190.0")]
    public delegate void CurrentFIVersionCompletedEventHandler(object sender, CurrentFIVersionCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3190.0")]
    public delegate void GetUpdateDescriptionCompletedEventHandler(object sender, GetUpdateDescriptionCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3190.0")]
    public delegate void GetUpdateExecutableCompletedEventHandler(object sender, GetUpdateExecutableCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3190.0")]
    public delegate void CurrentDatabaseVersionCompletedEventHandler(object sender, CurrentDatabaseVersionCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3190.0")]
    public delegate void GetDBUpdateDescriptionCompletedEventHandler(object sender, GetDBUpdateDescriptionCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3190.0")]
    public delegate void GetDBUpdateCompletedEventHandler(object sender, GetDBUpdateCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3190.0")]
    public delegate void GetCurrentLicenseCompletedEventHandler(object sender, GetCurrentLicenseCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3190.0")]
    public delegate void UserAgreedToLicenseCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3190.0")]
    public delegate void CheckLicenseAgreementStatusCompletedEventHandler(object sender, CheckLicenseAgreementStatusCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3190.0")]
    public delegate void GetAvailablePluginListCompletedEventHandler(object sender, GetAvailablePluginListCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3190.0")]
    public delegate void GetPluginUpdateDescriptionCompletedEventHandler(object sender, GetPluginUpdateDescriptionCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3190.0")]
    public delegate void GetPluginUpdateCompletedEventHandler(object sender, GetPluginUpdateCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3190.0")]
    public delegate void GetContactInformationXMLCompletedEventHandler(object sender, GetContactInformationXMLCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3190.0")]
    public delegate void SaveAnalyticsInformationCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3190.0")]
    public delegate void RunSheduledReportsCompletedEventHandler(object sender, RunSheduledReportsCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3190.0")]
    public delegate void WSRegCallCompletedEventHandler(object sender, WSRegCallCompletedEventArgs e);
    // The EventArgs these delegates name. Those of the same service that 004's client declares come from
    // Midelor.Shared.wsregistration; the rest carry the call's outcome (nothing here calls the service).
    public partial class NewInstallationCompletedEventArgs : AsyncCompletedEventArgs { internal NewInstallationCompletedEventArgs(Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { } }
    public partial class NewFIInstallationCompletedEventArgs : AsyncCompletedEventArgs { internal NewFIInstallationCompletedEventArgs(Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { } }
    public partial class UpdateInstallationCompletedEventArgs : AsyncCompletedEventArgs { internal UpdateInstallationCompletedEventArgs(Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { } }
    public partial class UpdateFIInstallationCompletedEventArgs : AsyncCompletedEventArgs { internal UpdateFIInstallationCompletedEventArgs(Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { } }
    public partial class ValidateInstallationCompletedEventArgs : AsyncCompletedEventArgs { internal ValidateInstallationCompletedEventArgs(Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { } }
    public partial class ValidateFIInstallationCompletedEventArgs : AsyncCompletedEventArgs { internal ValidateFIInstallationCompletedEventArgs(Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { } }
    public partial class RenewInstallationCompletedEventArgs : AsyncCompletedEventArgs { internal RenewInstallationCompletedEventArgs(Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { } }
    public partial class RenewFIInstallationCompletedEventArgs : AsyncCompletedEventArgs { internal RenewFIInstallationCompletedEventArgs(Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { } }
    public partial class GetUpdateDescriptionCompletedEventArgs : AsyncCompletedEventArgs { internal GetUpdateDescriptionCompletedEventArgs(Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { } }
    public partial class GetUpdateExecutableCompletedEventArgs : AsyncCompletedEventArgs { internal GetUpdateExecutableCompletedEventArgs(Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { } }
    public partial class GetDBUpdateDescriptionCompletedEventArgs : AsyncCompletedEventArgs { internal GetDBUpdateDescriptionCompletedEventArgs(Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { } }
    public partial class GetPluginUpdateDescriptionCompletedEventArgs : AsyncCompletedEventArgs { internal GetPluginUpdateDescriptionCompletedEventArgs(Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { } }
    public partial class GetPluginUpdateCompletedEventArgs : AsyncCompletedEventArgs { internal GetPluginUpdateCompletedEventArgs(Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { } }
    public partial class GetContactInformationXMLCompletedEventArgs : AsyncCompletedEventArgs { internal GetContactInformationXMLCompletedEventArgs(Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { } }
    public partial class RunSheduledReportsCompletedEventArgs : AsyncCompletedEventArgs { internal RunSheduledReportsCompletedEventArgs(Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { } }
    public partial class WSRegCallCompletedEventArgs : AsyncCompletedEventArgs { internal WSRegCallCompletedEventArgs(Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { } }
}
