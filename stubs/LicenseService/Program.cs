// Stand-in for the licence service: hosts the project's own IService1 contract with ServiceHost
// and BasicHttpBinding on the loopback URL given on the command line. It holds no licences, so
// it refuses every licence request; only the handshake check of TestService is real.
using System;
using System.Security.Cryptography;
using System.ServiceModel;
using System.Text;
using System.Threading;
using WCFServiceWebRole1;

namespace LicenseService
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, UseSynchronizationContext = false)]
    public class LicenseService : IService1
    {
        public LicenseInfo GetLicenseInfo(string productCode, string userCode, string activateCode, string in_ioStr, string in_passw, string check_ioStr)
        {
            return new LicenseInfo { LicenseInfoErrorsCode = ErrorsCodes.NoUserCodeFind };
        }

        public Type[] GetKnownTypes()
        {
            return new Type[0];
        }

        public ErrorsCodes Activate(string productCode, string userCode, string activateCode, string in_ioStr, string in_passw, string check_ioStr)
        {
            return ErrorsCodes.NoUserCodeFind;
        }

        public ErrorsCodes CleanLicense(string productCode, string userCode, string activateCode, string in_ioStr, string in_passw, string check_ioStr)
        {
            return ErrorsCodes.NoUserCodeFind;
        }

        public ErrorsCodes Deactivate(string productCode, string userCode, string activateCode, string in_ioStr, string in_passw, string check_ioStr)
        {
            return ErrorsCodes.NoUserCodeFind;
        }

        public LicenseTypInfo GetLicenseType(string productCode, string userCode, string in_ioStr, string in_passw, string check_ioStr)
        {
            return new LicenseTypInfo { LicenseInfoErrorsCode = ErrorsCodes.NoUserCodeFind };
        }

        public ModuleInfo GetModuleStatus(string productCode, string userCode, string moduleCode, string activateCode, string in_ioStr, string in_passw, string check_ioStr)
        {
            return new ModuleInfo { ModuleInfoErrorsCode = ErrorsCodes.NoUserCodeFind };
        }

        /// <summary>1 when check_ioStr is the hex SHA-256 of in_ioStr + in_passw, else 0.</summary>
        public int TestService(string in_ioStr, string in_passw, string check_ioStr)
        {
            using (SHA256 sha = SHA256.Create())
            {
                string hash = BitConverter.ToString(sha.ComputeHash(Encoding.UTF8.GetBytes(in_ioStr + in_passw))).Replace("-", "");
                return string.Equals(hash, check_ioStr, StringComparison.OrdinalIgnoreCase) ? 1 : 0;
            }
        }

        public ErrorsCodes StartTrial(string productCode, string activateCode, string email, string in_ioStr, string in_passw, string check_ioStr)
        {
            return ErrorsCodes.TrialAlreadyExist;
        }

        public ErrorsCodes GetNetworkLicense(string productCode, string userCode, string activateCode, string in_ioStr, string in_passw, string check_ioStr)
        {
            return ErrorsCodes.NoNetworkLic;
        }

        public ErrorsCodes RetNetworkLicense(string productCode, string userCode, string activateCode, string in_ioStr, string in_passw, string check_ioStr)
        {
            return ErrorsCodes.NoNetworkLic;
        }

        public ErrorsCodes UpdNetworkLicense(string productCode, string userCode, string activateCode, string in_ioStr, string in_passw, string check_ioStr)
        {
            return ErrorsCodes.NoNetworkLic;
        }

        /// <summary>Opens the service on url (http://localhost:port/...).</summary>
        public static ServiceHost Start(string url)
        {
            ServiceHost host = new ServiceHost(new LicenseService(), new Uri(url));
            host.AddServiceEndpoint(typeof(IService1), new BasicHttpBinding(), "");
            host.Open();
            return host;
        }

        static void Main(string[] args)
        {
            Start(args[0]);
            Console.WriteLine("Licence service stand-in listening on " + args[0]);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
