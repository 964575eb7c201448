/*
 * Reads and writes string values under one per-user registry key, which is opened or created the
 * first time the class is used. Booleans are stored as the strings "true" and "false".
 */
using Microsoft.Win32;
using System.Windows.Forms;

namespace Rmm{
	//*********************************************************************************
	static class Reg{

		/// <summary>
		/// CreateSubKey opens the key if it exists and creates it otherwise; KEY_BASE is a
		/// constant, so declaring it after this field is fine.
		/// </summary>
		private static RegistryKey regKey =
			Registry.CurrentUser.CreateSubKey(KEY_BASE);

		private const string KEY_BASE = @"Software\Fast Menu Maker";

		//-----------------------------------------------------------------------------
		internal static void SetKeyAsString(string key, string defVal){
			regKey.SetValue(key, defVal);
		}
		//-----------------------------------------------------------------------------
		internal static void SetKeyAsBool(string key, bool defVal){
			regKey.SetValue(key, (defVal) ? "true" : "false");
		}
		//-----------------------------------------------------------------------------
		internal static string GetKeyAsString(string key, string defVal){
			// The default is returned when the value is absent; a stored value of any other type
			// makes the string cast throw.
			return (string)regKey.GetValue(key, defVal);
		}

	}//--------------------------------- END OF CLASS ----------------------------------
}//--------------------------------- END OF NAMESPACE ------------------------------
