using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.ServiceModel;
using System.Text;
using System.Windows.Forms;

using NorvaRo.Licensing.Interface;
using TeleVox_TeleToken;
using WCFServiceWebRole1;

namespace NorvaRo.Licensing
{
	/// <summary>
	/// Funkcje inicjalizacji, aktywowania itd. ochrony produktu przez usługę licencji.
	/// </summary>
	public class ProtTools
	{
		/// <summary>
		/// ERR_ + the name of each error text (TXT_ERR_) in ProtMessages.
		/// </summary>
		public enum ErrId
		{
			ERR_ActivationCodeNoEmpty,
			ERR_BadMail,
			ERR_MultipleUserCodeFind,
			ERR_NoActiVationCodeFind,
			ERR_NoDongle,
			ERR_NoInternet,
			ERR_NoNetworkLic,
			ERR_NoProductCodeFind,
			ERR_NotAutorized,
			ERR_NoUserCodeFind,
			ERR_TrialAlreadyExist,
			ERR_UndefinedError,
			ERR_UnknownError,
			ERR_WrongActivationCode,
			ERR_WrongLicenseType
		};

		/// <summary>
		/// Every licence-service call is timed here; ProtF's Info writes the list.
		/// </summary>
		public static LogService LogInfo = new LogService();

		public ProdValues.ProtStructVProd prodVal;		// Wartości produktu.
		private ProtStruct prodpStr;					// Struktura ochrony.

		private static string ProdCode { get { return ProdValues.ProtStructVProd.PROD_CODE; } }
		private static string UserCode { get { return ProtStruct.USER_CODE_VAL; } }
		private static string CompCode { get { return ProtStruct.COMP_CODE_VAL; } }

		public ProtTools(ProtStruct pStr, ProdValues.ProtStructVProd pVal)
		{
			prodpStr = pStr;
			prodVal = pVal;

			// Kod komputera: skrót nazwy komputera i adresu pierwszej karty sieciowej.
			string mac = "";
			foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
			{
				if (ni.NetworkInterfaceType != NetworkInterfaceType.Loopback && ni.GetPhysicalAddress().GetAddressBytes().Length > 0)
				{
					mac = ni.GetPhysicalAddress().ToString();
					break;
				}
			}
			ProtStruct.COMP_CODE_VAL = Sha256(Environment.MachineName + mac).Substring(0, 16);
		}

		#region Komunikaty i usługa licencji.

		/// <summary>
		/// Message box with the id's TXT_ERR_ text, the info and the code.
		/// </summary>
		public static void ErrorMessage(ErrId id, string info, string code)
		{
			MessageBox.Show(ProtMessages.ResourceManager.GetString("TXT_" + id) + "\n" + info + "\n" + code,
				ProtMessages.TXT_ERR_Header, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		private static string Sha256(string text)
		{
			using (SHA256 sha = SHA256.Create())
				return BitConverter.ToString(sha.ComputeHash(Encoding.UTF8.GetBytes(text))).Replace("-", "");
		}

		/// <summary>
		/// One licence-service call with a fresh handshake (in_ioStr, in_passw, check_ioStr), timed
		/// in LogInfo. A refusal, or a service that cannot be reached, is shown and sets
		/// PROT_TYP_ERROR.
		/// </summary>
		private static bool Call<T>(string name, Func<Service1Client, string, string, string, T> call,
			Func<T, ErrorsCodes> answer, out T result)
		{
			string in_ioStr = Guid.NewGuid().ToString("N");
			string in_passw = CompCode;
			ErrorsCodes code;

			LogInfo.Start(name);
			Service1Client client = new Service1Client();
			try
			{
				result = call(client, in_ioStr, in_passw, Sha256(in_ioStr + in_passw));
				code = answer(result);
				client.Close();
			}
			catch (Exception ex) when (ex is CommunicationException || ex is WebException || ex is TimeoutException)
			{
				client.Abort();
				result = default(T);
				LogInfo.EndError(ex.Message);
				return Refused(ErrId.ERR_NoInternet, name, ex.Message);
			}

			if (code != ErrorsCodes.OK)
			{
				LogInfo.EndError(code.ToString());
				return Refused((ErrId)Enum.Parse(typeof(ErrId), "ERR_" + code), name, "S" + (int)code);
			}
			LogInfo.EndOK();
			return true;
		}

		private static bool Call(string name, Func<Service1Client, string, string, string, ErrorsCodes> call)
		{
			ErrorsCodes code;
			return Call(name, call, c => c, out code);
		}

		private static bool Refused(ErrId id, string info, string code)
		{
			ErrorMessage(id, info, code);
			ProtStruct.PROD_PROTTYP_VAL = ProtStruct.PROT_TYP.PROT_TYP_ERROR;
			return false;
		}

		private static bool IsNetwork()
		{
			return ProtStruct.PROD_PROTTYP_VAL == ProtStruct.PROT_TYP.PROT_TYP_NETWORK_ACTIVE ||
				ProtStruct.PROD_PROTTYP_VAL == ProtStruct.PROT_TYP.PROT_TYP_NETWORK_INACTIVE;
		}

		/// <summary>
		/// True when the current version is not above the maximum, part by part ("1.2" vs "1.10").
		/// </summary>
		private static bool VersionNotAbove(string cur, string max)
		{
			string[] c = (cur ?? "").Split('.');
			string[] m = (max ?? "").Split('.');
			for (int i = 0; i < Math.Max(c.Length, m.Length); i++)
			{
				int.TryParse(i < c.Length ? c[i] : "0", out int a);
				int.TryParse(i < m.Length ? m[i] : "0", out int b);
				if (a != b)
					return a < b;
			}
			return true;
		}

		#endregion

		#region Inicjalizacja i zmiany statusu ochrony.

		/// <summary>
		/// Inicjalizacja ochrony: klucz z pliku licencji, typ, informacje o licencji i moduły z
		/// usługi licencji. Sets GLOBAL_INIT_OK and returns it.
		/// </summary>
		public bool InitProt()
		{
			prodpStr.GLOBAL_INIT_OK = false;
			for (int i = 0; i < prodVal.MOD_NUM; i++)
				prodVal.MOD_CODE_VAL[i] = false;

			if (!FileProt(0))
			{
				ProtStruct.PROD_PROTTYP_VAL = ProtStruct.PROT_TYP.PROT_TYP_NONE;
				return false;
			}

			LicenseTypInfo typ;
			if (!Call("GetLicenseType", (c, io, pw, chk) => c.GetLicenseType(ProdCode, UserCode, io, pw, chk),
				r => r.LicenseInfoErrorsCode, out typ))
				return false;
			ProtStruct.PROD_PROTTYP_VAL = (ProtStruct.PROT_TYP)typ.type;

			// Licencja sieciowa: aktywna tylko gdy usługa ją przydzieli.
			bool netOk = true;
			if (IsNetwork())
			{
				netOk = Call("GetNetworkLicense", (c, io, pw, chk) => c.GetNetworkLicense(ProdCode, UserCode, CompCode, io, pw, chk));
				ProtStruct.PROD_PROTTYP_VAL = netOk ? ProtStruct.PROT_TYP.PROT_TYP_NETWORK_ACTIVE : ProtStruct.PROT_TYP.PROT_TYP_NETWORK_INACTIVE;
			}

			LicenseInfo info;
			if (!Call("GetLicenseInfo", (c, io, pw, chk) => c.GetLicenseInfo(ProdCode, UserCode, CompCode, io, pw, chk),
				r => r.LicenseInfoErrorsCode, out info))
				return false;
			prodpStr.USER_NAME_VAL = info.user_name;
			prodpStr.PROD_VER_MAX_VAL = info.version;
			prodpStr.PROD_DATE_VAL = info.time;
			prodpStr.VERSION_IS_OK = VersionNotAbove(prodVal.PROD_VER_CUR_VAL, info.version);
			prodpStr.DATE_IS_OK = DateTime.TryParse(info.time, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime date) &&
				date.Date >= DateTime.Today;

			for (int i = 0; i < prodVal.MOD_NUM; i++)
			{
				string modCode = prodVal.MOD_CODES[i];
				ModuleInfo mod;
				if (!Call("GetModuleStatus", (c, io, pw, chk) => c.GetModuleStatus(ProdCode, UserCode, modCode, CompCode, io, pw, chk),
					r => r.ModuleInfoErrorsCode, out mod))
					return false;
				// Status "1": moduł aktywny.
				prodVal.MOD_CODE_VAL[i] = mod.status == "1";
			}

			prodpStr.GLOBAL_INIT_OK = netOk && prodpStr.VERSION_IS_OK && prodpStr.DATE_IS_OK && IsHardDongle(true);
			return prodpStr.GLOBAL_INIT_OK;
		}

		/// <summary>
		/// Aktywacja klucza z USER_CODE_VAL; po przydzieleniu klucz jest zapisany w pliku licencji.
		/// </summary>
		public bool ActivateProt()
		{
			if (!Call("Activate", (c, io, pw, chk) => c.Activate(ProdCode, UserCode, CompCode, io, pw, chk)))
				return false;
			return FileProt(1) && InitProt();
		}

		/// <summary>
		/// Wypożyczenie licencji pływającej na ten komputer.
		/// </summary>
		public bool BorrowProt()
		{
			return Call("Activate", (c, io, pw, chk) => c.Activate(ProdCode, UserCode, CompCode, io, pw, chk)) && InitProt();
		}

		/// <summary>
		/// Zwrot licencji pływającej.
		/// </summary>
		public bool ReturnProt()
		{
			if (!Call("Deactivate", (c, io, pw, chk) => c.Deactivate(ProdCode, UserCode, CompCode, io, pw, chk)))
				return false;
			ProtStruct.PROD_PROTTYP_VAL = ProtStruct.PROT_TYP.PROT_TYP_FLOAT_INACTIVE;
			return true;
		}

		/// <summary>
		/// Odświeżenie licencji (sieciowej najpierw w usłudze) i ponowna inicjalizacja.
		/// </summary>
		public bool UpdateProt()
		{
			if (IsNetwork() && !Call("UpdNetworkLicense", (c, io, pw, chk) => c.UpdNetworkLicense(ProdCode, UserCode, CompCode, io, pw, chk)))
				return false;
			return InitProt();
		}

		/// <summary>
		/// Zatrzymanie licencji: usługa ją czyści, plik licencji jest usuwany.
		/// </summary>
		public bool StopProt()
		{
			if (!Call("CleanLicense", (c, io, pw, chk) => c.CleanLicense(ProdCode, UserCode, CompCode, io, pw, chk)))
				return false;
			FileProt(2);
			ProtStruct.PROD_PROTTYP_VAL = ProtStruct.PROT_TYP.PROT_TYP_NONE;
			return true;
		}

		/// <summary>
		/// Okres próbny: trialId ("adres#wersja") staje się zapisanym kluczem, gdy usługa go przydzieli.
		/// </summary>
		public bool TrialProt(string trialId, string mail)
		{
			if (!Call("StartTrial", (c, io, pw, chk) => c.StartTrial(ProdCode, CompCode, mail, io, pw, chk)))
				return false;
			ProtStruct.USER_CODE_VAL = trialId;
			return FileProt(1) && InitProt();
		}

		/// <summary>
		/// Zwrot licencji sieciowej zapisanego klucza.
		/// </summary>
		public bool RetNetProt()
		{
			return Call("RetNetworkLicense", (c, io, pw, chk) => c.RetNetworkLicense(ProdCode, UserCode, CompCode, io, pw, chk));
		}

		/// <summary>
		/// Plik licencji produktu z zapisanym kluczem: 0 - odczyt do USER_CODE_VAL, 1 - zapis,
		/// 2 - usunięcie. Returns whether it succeeded.
		/// </summary>
		public bool FileProt(int mode)
		{
			string file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
				"NorvaRo", ProdCode + ".lic");
			try
			{
				switch (mode)
				{
					case 0:
						ProtStruct.USER_CODE_VAL = File.Exists(file) ? File.ReadAllText(file).Trim() : null;
						return !String.IsNullOrEmpty(ProtStruct.USER_CODE_VAL);
					case 1:
						Directory.CreateDirectory(Path.GetDirectoryName(file));
						File.WriteAllText(file, ProtStruct.USER_CODE_VAL);
						return true;
					case 2:
						File.Delete(file);
						return true;
				}
			}
			catch (IOException)
			{
			}
			catch (UnauthorizedAccessException)
			{
			}
			return false;
		}

		/// <summary>
		/// Licencja na klucz sprzętowy wymaga obecności tokena; każdy inny typ przechodzi.
		/// </summary>
		public bool IsHardDongle(bool showError)
		{
			if (ProtStruct.PROD_PROTTYP_VAL != ProtStruct.PROT_TYP.PROT_TYP_DONGLE)
				return true;

			uint tokenH = 0, featureTblSize = 0, featureTbl = 0;
			uint status = TeleToken.TVTT_FindToken(ref tokenH, 1000000, 0, 0, 0, ref featureTblSize, ref featureTbl);
			if (status == TeleToken.TVTTS_OK)
			{
				TeleToken.TVTT_FreeToken(tokenH);
				return true;
			}

			if (showError)
				ErrorMessage(ErrId.ERR_NoDongle, "TVTT_FindToken", "0x" + status.ToString("X"));
			return false;
		}

		#endregion

		/// <summary>
		/// Opis produktu, licencji, komputera i sterownika tokena; msgs to liczba użytych linii.
		/// </summary>
		public void GetSystemInfo(out string[] message, out int msgs)
		{
			message = new string[64];
			msgs = 0;

			message[msgs++] = "Product: " + prodVal.PROD_NAME;
			message[msgs++] = "Product code: " + ProdCode;
			message[msgs++] = "Version: " + prodVal.PROD_VER_CUR_VAL;
			message[msgs++] = "License type: " + ProtStruct.PROD_PROTTYP_VAL;
			message[msgs++] = "Product key: " + UserCode;
			message[msgs++] = "Computer code: " + CompCode;
			message[msgs++] = "OS: " + Environment.OSVersion;
			message[msgs++] = "Machine name: " + Environment.MachineName;
			foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
			{
				if (msgs < message.Length - 1)
					message[msgs++] = "Network adapter: " + ni.Name + " " + ni.GetPhysicalAddress();
			}

			uint ver = 0, subVer = 0, apiVer = 0;
			uint status = TeleToken.TVTT_GetVersion(ref ver, ref subVer, ref apiVer);
			message[msgs++] = "TVTT driver: " + ver + "." + subVer + " API " + apiVer + " (status 0x" + status.ToString("X") + ")";
		}
	}
}
