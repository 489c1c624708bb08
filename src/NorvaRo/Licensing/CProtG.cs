using System;
using System.Globalization;
using System.Threading;

namespace NorvaRo.Licensing
{
	/// <summary>
	/// Ochrona produktu, obiekt trzymany przez program chroniony.
	/// </summary>
	public class CProtG
	{
		private ProtStruct prodpStr;				// Struktury ochrony.
		private ProtTools prodpToo;					// Funkcje inicjalizacji, aktywowania itd.

		/// <summary>
		/// Sets the thread's UI culture (messages and module names follow it) and creates the
		/// protection structures.
		/// </summary>
		public CProtG(string cultureName, ProdValues.ProtStructVProd prodVal)
		{
			Thread.CurrentThread.CurrentUICulture = new CultureInfo(cultureName);
			prodpStr = new ProtStruct();
			prodpToo = new ProtTools(prodpStr, prodVal);
		}

		public bool CProtGInit()
		{
			return prodpToo.InitProt();
		}

		/// <summary>
		/// True when initialisation succeeded and the module is licensed.
		/// </summary>
		public bool CProtGCheck(string modCode)
		{
			int i = Array.IndexOf(prodpToo.prodVal.MOD_CODES, modCode);
			return prodpStr.GLOBAL_INIT_OK && i >= 0 && prodpToo.prodVal.MOD_CODE_VAL[i];
		}

		public ProtStruct.PROT_TYP CProtGType()
		{
			return ProtStruct.PROD_PROTTYP_VAL;
		}

		/// <summary>
		/// Panel ochrony; po zmianie statusu ochrony produkt jest inicjalizowany ponownie.
		/// </summary>
		public bool CProtGManage()
		{
			using (ProtF form = new ProtF(prodpStr, prodpToo))
			{
				form.ShowDialog();
				if (form.mustReInit)
					return CProtGInit();
			}
			return prodpStr.GLOBAL_INIT_OK;
		}
	}
}
