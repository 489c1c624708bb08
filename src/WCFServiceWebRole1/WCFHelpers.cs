using System;
using System.ServiceModel;
using System.Runtime.Serialization;
using System.Net.NetworkInformation;

namespace WCFServiceWebRole1
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [DataContract(Name = "LicenseInfo", Namespace = "http://schemas.datacontract.org/2004/07/WCFServiceWebRole1")]	
    public class LicenseInfo : IExtensibleDataObject
    {
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        private WCFServiceWebRole1.ErrorsCodes LicenseInfoErrorsCodeField;
        private string license_typeField;
        private string timeField;
        private string user_nameField;
        private string versionField;
        private bool virtual_machineField;
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }
            set
            {
                this.extensionDataField = value;
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public WCFServiceWebRole1.ErrorsCodes LicenseInfoErrorsCode
        {
            get
            {
                return this.LicenseInfoErrorsCodeField;
            }
            set
            {
                this.LicenseInfoErrorsCodeField = value;
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string license_type
        {
            get
            {
                return this.license_typeField;
            }
            set
            {
                this.license_typeField = value;
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string time
        {
            get
            {
                return this.timeField;
            }
            set
            {
                this.timeField = value;
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string user_name
        {
            get
            {
                return this.user_nameField;
            }
            set
            {
                this.user_nameField = value;
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string version
        {
            get
            {
                return this.versionField;
            }
            set
            {
                this.versionField = value;
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool virtual_machine
        {
            get
            {
                return this.virtual_machineField;
            }
            set
            {
                this.virtual_machineField = value;
            }
        }
    }
	
	[System.Runtime.Serialization.DataContractAttribute(Name="LicenseTypInfo", Namespace="http://schemas.datacontract.org/2004/07/WCFServiceWebRole1")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class LicenseTypInfo : object, System.Runtime.Serialization.IExtensibleDataObject
    {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private WCFServiceWebRole1.ErrorsCodes LicenseInfoErrorsCodeField;
        
        private int typeField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }
            set
            {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public WCFServiceWebRole1.ErrorsCodes LicenseInfoErrorsCode
        {
            get
            {
                return this.LicenseInfoErrorsCodeField;
            }
            set
            {
                this.LicenseInfoErrorsCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int type
        {
            get
            {
                return this.typeField;
            }
            set
            {
                this.typeField = value;
            }
        }
    }
	
	[System.Runtime.Serialization.DataContractAttribute(Name="ModuleInfo", Namespace="http://schemas.datacontract.org/2004/07/WCFServiceWebRole1")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ModuleInfo : object, System.Runtime.Serialization.IExtensibleDataObject
    {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private WCFServiceWebRole1.ErrorsCodes ModuleInfoErrorsCodeField;
        
        private string statusField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }
            set
            {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public WCFServiceWebRole1.ErrorsCodes ModuleInfoErrorsCode
        {
            get
            {
                return this.ModuleInfoErrorsCodeField;
            }
            set
            {
                this.ModuleInfoErrorsCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string status
        {
            get
            {
                return this.statusField;
            }
            set
            {
                this.statusField = value;
            }
        }
    }
}

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
public class Service1Client : System.ServiceModel.ClientBase<IService1>, IService1
{
    public Service1Client()
    {
    }
    
    public Service1Client(string endpointConfigurationName) : 
            base(endpointConfigurationName)
    {
    }
    
    public Service1Client(string endpointConfigurationName, string remoteAddress) : 
            base(endpointConfigurationName, remoteAddress)
    {
    }
    
    public Service1Client(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
            base(endpointConfigurationName, remoteAddress)
    {
    }
    
    public Service1Client(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
            base(binding, remoteAddress)
    {
    }
    
    public WCFServiceWebRole1.LicenseInfo GetLicenseInfo(string productCode, string userCode, string activateCode, string in_ioStr, string in_passw, string check_ioStr)
    {
        return base.Channel.GetLicenseInfo(productCode, userCode, activateCode, in_ioStr, in_passw, check_ioStr);
    }
    
    public System.Type[] GetKnownTypes()
    {
        return base.Channel.GetKnownTypes();
    }
    
    public WCFServiceWebRole1.ErrorsCodes Activate(string productCode, string userCode, string activateCode, string in_ioStr, string in_passw, string check_ioStr)
    {
        return base.Channel.Activate(productCode, userCode, activateCode, in_ioStr, in_passw, check_ioStr);
    }
    
    public WCFServiceWebRole1.ErrorsCodes CleanLicense(string productCode, string userCode, string activateCode, string in_ioStr, string in_passw, string check_ioStr)
    {
        return base.Channel.CleanLicense(productCode, userCode, activateCode, in_ioStr, in_passw, check_ioStr);
    }
    
    public WCFServiceWebRole1.ErrorsCodes Deactivate(string productCode, string userCode, string activateCode, string in_ioStr, string in_passw, string check_ioStr)
    {
        return base.Channel.Deactivate(productCode, userCode, activateCode, in_ioStr, in_passw, check_ioStr);
    }
    
    public WCFServiceWebRole1.LicenseTypInfo GetLicenseType(string productCode, string userCode, string in_ioStr, string in_passw, string check_ioStr)
    {
        return base.Channel.GetLicenseType(productCode, userCode, in_ioStr, in_passw, check_ioStr);
    }
    
    public WCFServiceWebRole1.ModuleInfo GetModuleStatus(string productCode, string userCode, string moduleCode, string activateCode, string in_ioStr, string in_passw, string check_ioStr)
    {
        return base.Channel.GetModuleStatus(productCode, userCode, moduleCode, activateCode, in_ioStr, in_passw, check_ioStr);
    }
    
    public int TestService(string in_ioStr, string in_passw, string check_ioStr)
    {
        return base.Channel.TestService(in_ioStr, in_passw, check_ioStr);
    }
    
    public WCFServiceWebRole1.ErrorsCodes StartTrial(string productCode, string activateCode, string email, string in_ioStr, string in_passw, string check_ioStr)
    {
        return base.Channel.StartTrial(productCode, activateCode, email, in_ioStr, in_passw, check_ioStr);
    }
    
    public WCFServiceWebRole1.ErrorsCodes GetNetworkLicense(string productCode, string userCode, string activateCode, string in_ioStr, string in_passw, string check_ioStr)
    {
        return base.Channel.GetNetworkLicense(productCode, userCode, activateCode, in_ioStr, in_passw, check_ioStr);
    }
    
    public WCFServiceWebRole1.ErrorsCodes RetNetworkLicense(string productCode, string userCode, string activateCode, string in_ioStr, string in_passw, string check_ioStr)
    {
        return base.Channel.RetNetworkLicense(productCode, userCode, activateCode, in_ioStr, in_passw, check_ioStr);
    }
    
    public WCFServiceWebRole1.ErrorsCodes UpdNetworkLicense(string productCode, string userCode, string activateCode, string in_ioStr, string in_passw, string check_ioStr)
    {
        return base.Channel.UpdNetworkLicense(productCode, userCode, activateCode, in_ioStr, in_passw, check_ioStr);
    }
}
