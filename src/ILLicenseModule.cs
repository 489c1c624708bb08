/// <summary>
/// Constructing an instance only calls the licensing runtime's module initializer.
/// </summary>
internal class ILLicenseModule {
    
    public ILLicenseModule() {
        LicensingRuntime.ModuleInitializer.Initialize();
    }
}
