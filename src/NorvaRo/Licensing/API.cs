/*
 * Holds licensing state: ProtStruct carries the user, version and date check results and the
 * protection type, ProtStructVProd describes a product and its modules, and LogService times named
 * operations into a list of text lines. Some fields are static, so every instance of the class
 * shares their values.
 */
using System;
using System.ServiceModel;

namespace NorvaRo.Licensing
{
public class ProtStruct
{
	public string USER_NAME_VAL;
	
	static public string USER_CODE_VAL;
	static public string COMP_CODE_VAL;
	
	public string PROD_VER_MAX_VAL;
	public string PROD_DATE_VAL;
	static public PROT_TYP PROD_PROTTYP_VAL;
	
	public string PROD_DAT_YEAR_L;
	public string PROD_DAT_MONTH_L;
	public string PROD_DAT_DAY_L;
	
	public string PROD_DAT_YEAR_0;
	public string PROD_DAT_MONTH_0;
	public string PROD_DAT_DAY_0;
	
	public bool   PROD_VIRTUAL_MACHINE;
	
	public bool   GLOBAL_INIT_OK;
	
	public int    TOKENS_NUM; // = 14
	
	public bool   VERSION_IS_OK;
	public bool   DATE_IS_OK;
	
	public bool   DATE_REV;
	
	public bool   WRITE_INCORRECT;
	
	
	
	public enum PROT_TYP
	{
		PROT_TYP_ERROR = 0,
		PROT_TYP_SINGLE,
		PROT_TYP_FLOAT_ACTIVE,
		PROT_TYP_FLOAT_INACTIVE,
		PROT_TYP_DONGLE,
		PROT_TYP_TRIAL,
		PROT_TYP_NETWORK_ACTIVE,
		PROT_TYP_NETWORK_INACTIVE,
		PROT_TYP_NONE,
		PROT_TYP_FLOAT_NONACTIVE
	};
	
	
	public ProtStruct()
	{
		TOKENS_NUM = 14;
		
		// PROD_PROTTYP_VAL is static, so each new ProtStruct resets the shared protection type to
		// PROT_TYP_ERROR for all instances.
		PROD_PROTTYP_VAL = PROT_TYP.PROT_TYP_ERROR;
		
		VERSION_IS_OK = false;
		DATE_IS_OK = false;
		
		DATE_REV = false;
		
		WRITE_INCORRECT = false;
	}
}
}




namespace NorvaRo.Licensing.ProdValues
{
public class ProtStructVProd
{
	public string   PROD_NAME;
	
	static public string PROD_CODE;
	
	public int     MOD_NUM;
	
	public string[] MOD_CODES;
	
	public string[] MOD_NAMES_PL;
	public string[] MOD_NAMES_FR;
	public string[] MOD_NAMES_EN;
	public string[] MOD_NAMES_RU;
		
	public bool[]   MOD_CODE_VAL;
	
	public string  PROD_VER_CUR_VAL;
	
	public int		PROD_TRIAL_DAYS;
}
}


namespace NorvaRo.Licensing
{
public class LogService
{
	DateTime  SVC_TIME;
	string    AAA_STR;
	
	public System.Collections.Generic.List<string> LogList;
	
	/// <summary>
	/// Call this before EndOK or EndError, since they reuse this label and measure the elapsed time
	/// from the moment stored here.
	/// </summary>
	public void Start(string txt)
	{
		AAA_STR = txt;
		SVC_TIME = DateTime.Now;
	}
	
	public void EndOK()
	{
		LogList.Add( SVC_TIME.ToString() + " --- " + AAA_STR + " --- OK --- " + DateTime.Now.Subtract(SVC_TIME) );
	}
	
	/// <summary>
	/// Appends the same line that EndOK writes, but marked ERR and with the given text added after
	/// the elapsed TimeSpan.
	/// </summary>
	public void EndError(string txt)
	{
		LogList.Add( SVC_TIME.ToString() + " --- " + AAA_STR + " --- ERR --- " + DateTime.Now.Subtract(SVC_TIME) + " --- " + txt );
	}
	
	
	public LogService()
	{
		LogList = new System.Collections.Generic.List<string>();
	}
}
}
