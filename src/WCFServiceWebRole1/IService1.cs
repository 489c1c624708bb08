[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
[System.ServiceModel.ServiceContractAttribute(ConfigurationName="IService1")]
public interface IService1
{
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/GetLicenseInfo", ReplyAction="http://tempuri.org/IService1/GetLicenseInfoResponse")]
    WCFServiceWebRole1.LicenseInfo GetLicenseInfo(string productCode, string userCode, string activateCode, string in_ioStr, string in_passw, string check_ioStr);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/GetKnownTypes", ReplyAction="http://tempuri.org/IService1/GetKnownTypesResponse")]
    System.Type[] GetKnownTypes();
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/Activate", ReplyAction="http://tempuri.org/IService1/ActivateResponse")]
    WCFServiceWebRole1.ErrorsCodes Activate(string productCode, string userCode, string activateCode, string in_ioStr, string in_passw, string check_ioStr);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/CleanLicense", ReplyAction="http://tempuri.org/IService1/CleanLicenseResponse")]
    WCFServiceWebRole1.ErrorsCodes CleanLicense(string productCode, string userCode, string activateCode, string in_ioStr, string in_passw, string check_ioStr);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/Deactivate", ReplyAction="http://tempuri.org/IService1/DeactivateResponse")]
    WCFServiceWebRole1.ErrorsCodes Deactivate(string productCode, string userCode, string activateCode, string in_ioStr, string in_passw, string check_ioStr);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/GetLicenseType", ReplyAction="http://tempuri.org/IService1/GetLicenseTypeResponse")]
    WCFServiceWebRole1.LicenseTypInfo GetLicenseType(string productCode, string userCode, string in_ioStr, string in_passw, string check_ioStr);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/GetModuleStatus", ReplyAction="http://tempuri.org/IService1/GetModuleStatusResponse")]
    WCFServiceWebRole1.ModuleInfo GetModuleStatus(string productCode, string userCode, string moduleCode, string activateCode, string in_ioStr, string in_passw, string check_ioStr);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/TestService", ReplyAction="http://tempuri.org/IService1/TestServiceResponse")]
    int TestService(string in_ioStr, string in_passw, string check_ioStr);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/StartTrial", ReplyAction="http://tempuri.org/IService1/StartTrialResponse")]
    WCFServiceWebRole1.ErrorsCodes StartTrial(string productCode, string activateCode, string email, string in_ioStr, string in_passw, string check_ioStr);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/GetNetworkLicense", ReplyAction="http://tempuri.org/IService1/GetNetworkLicenseResponse")]
    WCFServiceWebRole1.ErrorsCodes GetNetworkLicense(string productCode, string userCode, string activateCode, string in_ioStr, string in_passw, string check_ioStr);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/RetNetworkLicense", ReplyAction="http://tempuri.org/IService1/RetNetworkLicenseResponse")]
    WCFServiceWebRole1.ErrorsCodes RetNetworkLicense(string productCode, string userCode, string activateCode, string in_ioStr, string in_passw, string check_ioStr);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/UpdNetworkLicense", ReplyAction="http://tempuri.org/IService1/UpdNetworkLicenseResponse")]
    WCFServiceWebRole1.ErrorsCodes UpdNetworkLicense(string productCode, string userCode, string activateCode, string in_ioStr, string in_passw, string check_ioStr);
}
