using System.Windows.Forms;

namespace TelsaVio
{
	/// <summary>
	/// Handle helpers that discard the status code; a result of 0 is the only sign of failure.
	/// </summary>
	public class RegKeyConv
		{
		public static uint OpenKey(uint hKey, string lpSubKey)
		{ // wrapper to handle OS dependancies
			uint phkResult = 0;
			// Opened read-only with KEY_QUERY_VALUE.
			Registry.RegOpenKeyEx(hKey, lpSubKey, 0, RegistryConstants.KEY_QUERY_VALUE, ref phkResult);
			return phkResult;
		}

		public static uint OpenKeyForUpdate(uint hKey, string lpSubKey)
		{ // wrapper to handle OS dependancies
			uint phkResult = 0;
			// Opened write-only, enough for setting values but not for reading them.
			Registry.RegOpenKeyEx(hKey, lpSubKey, 0, RegistryConstants.KEY_SET_VALUE, ref phkResult);
			return phkResult;
		}

		/// <summary>
		/// keytype is passed as the key class string, not as a value type; the key is created
		/// non-volatile with write access.
		/// </summary>
		public static uint CreateKey(uint HK, string kn, string keytype)
		{ // according to the MSDN help
			uint lHandle = 0;
			int dwDisp = 0;
			Registry.RegCreateKeyEx(HK, kn, 0,
				keytype, RegistryConstants.REG_OPTION_NON_VOLATILE, RegistryConstants.KEY_SET_VALUE, 0,
				ref lHandle, ref dwDisp);
			return lHandle;
		}

		public static void CloseKey(uint HK)
		{ // according to the MSDN help
			 Registry.RegCloseKey(HK);
		}
	}
}
