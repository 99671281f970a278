/*
 * Wraps the Win32 registry functions so that one call works on both Windows CE and desktop
 * Windows. Each public method in Registry checks the platform cached in osInfo. On CE it forwards
 * its arguments to the coredll.dll import, and on NT or Unix to the Advapi32.dll import. On any
 * other platform it shows a message box and returns a fixed sentinel. RegKeyConv builds on these
 * to open, create and close keys with fixed access rights, handing back only the handle.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace TelsaVio
{
	public partial class RegIntConv
	{
		private RegIntConv()
		{
		}
	
	}


	/// <summary>
	/// Every public method here uses the same three-branch dispatch, so adding a function means a
	/// CE import, an NT import and a wrapper with matching branches.
	/// </summary>
	public class Registry
	{
		/// <summary>
		/// Read once when the type is first used, and all five wrappers branch on this cached
		/// value.
		/// </summary>
		protected static OperatingSystem osInfo = Environment.OSVersion;
		
		private Registry()
		{
		}

		/// <summary>
		/// Both imports share one entry point name, so each gets its own C# name and only the
		/// wrapper exposes the common one.
		/// </summary>
		[ DllImport( "Advapi32.dll", EntryPoint = "RegOpenKeyEx" ) ]
		private static extern uint RegOpenKeyExNT(
			uint hKey, 
			string lpSubKey, 
			uint ulOptions, 
			uint samDesired, 
			ref uint phkResult		
		);

		[ DllImport( "coredll.dll", EntryPoint = "RegOpenKeyEx" ) ]
		private static extern uint RegOpenKeyExCE1(
			uint hKey, 
			string lpSubKey, 
			uint ulOptions, 
			uint samDesired, 
			ref uint phkResult		
		);

		/// <summary>
		/// hKey is a root constant or an open handle, and the new handle written to phkResult must
		/// later be passed to RegCloseKey.
		/// </summary>
		public static uint RegOpenKeyEx(
			uint hKey, 
			string lpSubKey, 
			uint ulOptions, 
			uint samDesired, 
			ref uint phkResult		
		) {
			// This value is returned unchanged only when the platform is neither CE, NT nor Unix, after
			// the message box has been shown. Callers can tell that case apart from a native
			// result only by this exact number.
			uint tReturnValue = 1073741824;
			// WinCE calls resolve to coredll.dll and NT and Unix calls to Advapi32.dll. Only the branch
			// that runs loads its library, so the other DLL never has to exist on the device.
			if( Registry.osInfo.Platform == PlatformID.WinCE ) {
				// WindowsCE
				tReturnValue = RegOpenKeyExCE1(hKey, lpSubKey, ulOptions, samDesired, ref phkResult);
			} else if( Registry.osInfo.Platform == PlatformID.Win32NT || Registry.osInfo.Platform == PlatformID.Unix ) {
				// WindowsNT
				tReturnValue = RegOpenKeyExNT(hKey, lpSubKey, ulOptions, samDesired, ref phkResult);
			} else {
				// Names the function and the platform and version that fell through, so the
				// sentinel return comes with a visible report.
				MessageBox.Show("Function RegOpenKeyEx not implemented on\nosInfo.Platform#" + Registry.osInfo.Platform + "#osInfo.Version#" + Registry.osInfo.Version + "#");
			}
			return tReturnValue;
		}
		
		[ DllImport( "Advapi32.dll", EntryPoint = "RegQueryValueEx" ) ]
		private static extern unsafe int RegQueryValueExNT(
			uint hKey, 
			string lpValueName,
			uint lpReserved, 
			ref int pdwType,
			byte* pvData,
			ref int pcbData
		);

		[ DllImport( "coredll.dll", EntryPoint = "RegQueryValueEx" ) ]
		private static extern unsafe int RegQueryValueExCE1(
			uint hKey, 
			string lpValueName,
			uint lpReserved, 
			ref int pdwType,
			byte* pvData,
			ref int pcbData
		);

		/// <summary>
		/// pcbData goes in as the buffer size in bytes and comes back as the number of bytes
		/// written, while pdwType returns the value's type, such as REG_SZ.
		/// </summary>
		public static unsafe int RegQueryValueEx(
			uint hKey, 
			string lpValueName,
			uint lpReserved, 
			ref int pdwType,
			byte* pvData,
			ref int pcbData
		) {
			// Same sentinel as RegOpenKeyEx, returned only when neither platform branch runs.
			int tReturnValue = 1073741824;
			if( Registry.osInfo.Platform == PlatformID.WinCE ) {
				// WindowsCE
				tReturnValue = RegQueryValueExCE1(hKey, lpValueName, lpReserved, ref pdwType, pvData, ref pcbData);
			} else if( Registry.osInfo.Platform == PlatformID.Win32NT || Registry.osInfo.Platform == PlatformID.Unix ) {
				// WindowsNT
				tReturnValue = RegQueryValueExNT(hKey, lpValueName, lpReserved, ref pdwType, pvData, ref pcbData);
			} else {
				MessageBox.Show("Function RegQueryValueEx not implemented on\nosInfo.Platform#" + Registry.osInfo.Platform + "#osInfo.Version#" + Registry.osInfo.Version + "#");
			}
			return tReturnValue;
		}

		[ DllImport( "coredll.dll", EntryPoint = "RegCloseKey" ) ]
		private static extern int RegCloseKeyCE1(
			uint hKey
		);

		[ DllImport( "Advapi32.dll", EntryPoint = "RegCloseKey" ) ]
		private static extern int RegCloseKeyNT(
			uint hKey
		);
		
		public static int RegCloseKey(
			uint hKey
		) {
			int tReturnValue = 1073741824;
			if( Registry.osInfo.Platform == PlatformID.WinCE ) {
				// WindowsCE
				tReturnValue = RegCloseKeyCE1(hKey);
			} else if( Registry.osInfo.Platform == PlatformID.Win32NT || Registry.osInfo.Platform == PlatformID.Unix ) {
				// WindowsNT
				tReturnValue = RegCloseKeyNT(hKey);
			} else {
				MessageBox.Show("Function RegCloseKey not implemented on\nosInfo.Platform#" + Registry.osInfo.Platform + "#osInfo.Version#" + Registry.osInfo.Version + "#");
			}
			return tReturnValue;
		}
		
		[ DllImport( "coredll.dll", EntryPoint = "RegCreateKeyEx" ) ]
		private static extern int RegCreateKeyExCE1(
			uint hKey, 
			string lpSubKey, 
			int Reserved, 
			string lpClass,
			int dwOptions,
			uint samDesired,
			int lpSecurityAttributes,
			ref uint phkResult,
			ref int lpdwDisposition
		);
	
		[ DllImport( "Advapi32.dll", EntryPoint = "RegCreateKeyEx" ) ]
		private static extern int RegCreateKeyExNT(
			uint hKey, 
			string lpSubKey, 
			int Reserved, 
			string lpClass,
			int dwOptions,
			uint samDesired,
			int lpSecurityAttributes,
			ref uint phkResult,
			ref int lpdwDisposition
		);
	
		/// <summary>
		/// Creates the key or opens it if it exists already, and lpdwDisposition tells which of the
		/// two happened.
		/// </summary>
		public static int RegCreateKeyEx(
			uint hKey, 
			string lpSubKey, 
			int Reserved, 
			string lpClass,
			int dwOptions,
			uint samDesired,
			int lpSecurityAttributes,
			ref uint phkResult,
			ref int lpdwDisposition
		) {
			int tReturnValue = 1073741824;
			if( Registry.osInfo.Platform == PlatformID.WinCE ) {
				// WindowsCE
				tReturnValue = RegCreateKeyExCE1(hKey, lpSubKey, Reserved, lpClass, dwOptions, samDesired, lpSecurityAttributes, ref phkResult, ref lpdwDisposition);
			} else if( Registry.osInfo.Platform == PlatformID.Win32NT || Registry.osInfo.Platform == PlatformID.Unix ) {
				// WindowsNT
				tReturnValue = RegCreateKeyExNT(hKey, lpSubKey, Reserved, lpClass, dwOptions, samDesired, lpSecurityAttributes, ref phkResult, ref lpdwDisposition);
			} else {
				MessageBox.Show("Function RegCreateKeyEx not implemented on\nosInfo.Platform#" + Registry.osInfo.Platform + "#osInfo.Version#" + Registry.osInfo.Version + "#");
			}
			return tReturnValue;
		}
	
		[ DllImport( "Advapi32.dll", EntryPoint = "RegSetValueEx" ) ]
		private static extern unsafe int RegSetValueExNT(
			uint hKey, 
			string lpValueName, 
			int Reserved, 
			int dwType,
			byte* lpData,
			int cbData
		);

		[ DllImport( "coredll.dll", EntryPoint = "RegSetValueEx" ) ]
		private static extern unsafe int RegSetValueExCE1(
			uint hKey, 
			string lpValueName, 
			int Reserved, 
			int dwType,
			byte* lpData,
			int cbData
		);

		/// <summary>
		/// Writes cbData bytes from lpData as a value of type dwType, so a REG_DWORD takes cbData =
		/// 4.
		/// </summary>
		public static unsafe int RegSetValueEx(
			uint hKey, 
			string lpValueName, 
			int Reserved, 
			int dwType,
			byte* lpData,
			int cbData
		) {
			int tReturnValue = 1073741824;
			if( Registry.osInfo.Platform == PlatformID.WinCE ) {
				// WindowsCE
				tReturnValue = RegSetValueExCE1(hKey, lpValueName, Reserved, dwType, lpData, cbData);
			} else if( Registry.osInfo.Platform == PlatformID.Win32NT || Registry.osInfo.Platform == PlatformID.Unix ) {
				// WindowsNT
				tReturnValue = RegSetValueExNT(hKey, lpValueName, Reserved, dwType, lpData, cbData);
			} else {
				MessageBox.Show("Function RegSetValueEx not implemented on\nosInfo.Platform#" + Registry.osInfo.Platform + "#osInfo.Version#" + Registry.osInfo.Version + "#");
			}
			return tReturnValue;
		}
	
	}


	//Konstanten für API-Registry-Funktionen
	public class RegistryConstants
	{
		//Top Level Keys
		public const uint HKCR = 0x80000000; //HKEY_CLASSES_ROOT	
		public const uint HKCU = 0x80000001; //HKEY_CURRENT_USER	
		public const uint HKLM = 0x80000002; //HKEY_LOCAL_MACHINE	

		//RegCreateKeyEx
		public const int REG_OPTION_NON_VOLATILE = 0;
		public const int REG_OPTION_VOLATILE = 1;

		//Reg-Types
		public const int REG_SZ = 1;
		/// <summary>
		/// Type codes for the dwType argument of RegSetValueEx and the pdwType result of
		/// RegQueryValueEx.
		/// </summary>
		public const int REG_DWORD = 4;
		
		//SAM
		public const uint KEY_QUERY_VALUE = ((uint)(0x0001     ));
		/// <summary>
		/// Access masks for samDesired, so a handle from OpenKey allows only queries and one from
		/// OpenKeyForUpdate only writes.
		/// </summary>
		public const uint KEY_SET_VALUE = ((uint)(0x0002     ));

		private RegistryConstants()
		{
		}
		
	}



	//Klasse, welche die API-Registry-Funktinen auf C#-tauglichem-String leichter Anwendbar macht.
	public class RegKeyConv
	{
		//Registryhandle öffnen!
		public static uint OpenKey(uint hKey, string lpSubKey)
		{
			// Starts at 0, so 0 comes back whenever nothing writes a handle, as on an unsupported
			// platform. The status code is discarded, and callers see only the handle.
			uint tReturnKeyHandle = 0;
			Registry.RegOpenKeyEx(hKey, lpSubKey, 0, RegistryConstants.KEY_QUERY_VALUE, ref tReturnKeyHandle );
			return tReturnKeyHandle;
		}

		public static uint OpenKeyForUpdate(uint hKey, string lpSubKey)
		{
			uint tReturnKeyHandle = 0;
			Registry.RegOpenKeyEx(hKey, lpSubKey, 0, RegistryConstants.KEY_SET_VALUE, ref tReturnKeyHandle );
			return tReturnKeyHandle;
		}


		/// <summary>
		/// keytype becomes the key's class string, not a value type.
		/// </summary>
		public static uint CreateKey( uint HK, string kn, string keytype ) {
			uint id = 0;
			int disp = 0;
			// Non-volatile keys survive a restart, and a security attribute of 0 gives default
			// security. The disposition in disp is dropped.
			Registry.RegCreateKeyEx( HK, kn, 0, keytype, RegistryConstants.REG_OPTION_NON_VOLATILE, RegistryConstants.KEY_SET_VALUE, 0, ref id, ref disp );
			return id;
		}


		/// <summary>
		/// Call once per handle from OpenKey, OpenKeyForUpdate or CreateKey.
		/// </summary>
		public static void CloseKey(uint HK)
		{
			Registry.RegCloseKey(HK);
			return;
		}
		
	
		private RegKeyConv()
		{
		}
	}
}
