/*
 * Gives the rest of the program one set of registry functions, and each call picks between the
 * coredll.dll and Advapi32.dll imports by checking the platform held in osInfo. RegKeyConv builds
 * its open, create and close helpers on these functions. Through that chain the form opens a key,
 * creates it when the open gave a zero handle, writes a value and closes the key. Handles and the
 * predefined roots, such as RegistryConstants.HKLM, are plain 32-bit uints.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace TelsaVio {
	
	/// <summary>
	/// Routes each registry call to coredll on Windows CE or Advapi32 on Windows NT and Unix (where
	/// stubs/ stands in for it); any other platform shows a message box and returns 0x40000000.
	/// </summary>
	public class Registry {
		private Registry() {} // block constructor since class is static
		
		/// <summary>
		/// Each function is imported twice under the same entry point name, once from Advapi32.dll
		/// and once from coredll.dll. The private names tell each pair apart, and only the public
		/// wrappers below call them.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("Advapi32.dll", EntryPoint="RegOpenKeyEx")]
		private static extern uint RegOpenKeyExNT(uint hKey, string lpSubKey, uint ulOptions, uint samDesired, ref uint phkResult);
		
		[System.Runtime.InteropServices.DllImport("coredll.dll", EntryPoint="RegOpenKeyEx")]
		private static extern uint RegOpenKeyExCE1(uint hKey, string lpSubKey, uint ulOptions, uint samDesired, ref uint phkResult);

		/// <summary>
		/// pvData points to a buffer owned by the caller. pcbData carries the buffer size in and
		/// the number of bytes written out, so the caller must keep the buffer fixed for the whole
		/// call.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("Advapi32.dll", EntryPoint="RegQueryValueEx")]
		private static extern unsafe int RegQueryValueExNT(uint hKey, string lpValueName, uint lpReserved, ref int pdwType, byte *pvData, ref int pcbData);
		[System.Runtime.InteropServices.DllImport("coredll.dll", EntryPoint="RegQueryValueEx")]
		private static extern unsafe int RegQueryValueExCE1(uint hKey, string lpValueName, uint lpReserved, ref int pdwType, byte *pvData, ref int pcbData);

		[System.Runtime.InteropServices.DllImport("coredll.dll", EntryPoint="RegCloseKey")]
		private static extern int RegCloseKeyCE1(uint hKey);
		[System.Runtime.InteropServices.DllImport("Advapi32.dll", EntryPoint="RegCloseKey")]
		private static extern int RegCloseKeyNT(uint hKey);

		[System.Runtime.InteropServices.DllImport("coredll.dll", EntryPoint="RegCreateKeyEx")]
		private static extern int RegCreateKeyExCE1(uint hKey, string lpSubKey, int Reserved, string lpClass, int dwOptions, uint samDesired, int lpSecurityAttributes, ref uint phkResult, ref int lpdwDisposition);
		[System.Runtime.InteropServices.DllImport("Advapi32.dll", EntryPoint="RegCreateKeyEx")]
		private static extern int RegCreateKeyExNT(uint hKey, string lpSubKey, int Reserved, string lpClass, int dwOptions, uint samDesired, int lpSecurityAttributes, ref uint phkResult, ref int lpdwDisposition);

		[System.Runtime.InteropServices.DllImport("Advapi32.dll", EntryPoint="RegSetValueEx")]
		private static extern unsafe int RegSetValueExNT(uint hKey, string lpValueName, int Reserved, int dwType, byte *lpData, int cbData);
		[System.Runtime.InteropServices.DllImport("coredll.dll", EntryPoint="RegSetValueEx")]
		private static extern unsafe int RegSetValueExCE1(uint hKey, string lpValueName, int Reserved, int dwType, byte *lpData, int cbData);
	
		/// <summary>
		/// Read once, when the class is first used, so every wrapper branches on the same platform
		/// value for the life of the process.
		/// </summary>
		protected static OperatingSystem osInfo = Environment.OSVersion;

		/// <summary>
		/// On any platform other than WinCE, Win32NT or Unix, neither import runs and the call
		/// returns 0x40000000. phkResult then keeps the value the caller passed in. RegKeyConv
		/// passes 0 and returns phkResult, so its callers see a zero handle.
		/// </summary>
		public static uint RegOpenKeyEx(uint hKey, string lpSubKey, uint ulOptions, uint samDesired, ref uint phkResult) {
			if (osInfo.Platform == PlatformID.WinCE) {
				return RegOpenKeyExCE1(hKey, lpSubKey, ulOptions, samDesired, ref phkResult);
			} else if (osInfo.Platform == PlatformID.Win32NT || osInfo.Platform == PlatformID.Unix) {
				return RegOpenKeyExNT(hKey, lpSubKey, ulOptions, samDesired, ref phkResult);
			} else { 
				System.Windows.Forms.MessageBox.Show("Function RegOpenKeyEx not implemented on\nosInfo.Platform#"+osInfo.Platform+"#osInfo.Version#"+osInfo.Version+"#");
				return (uint) 0x40000000;
			}
		}

		public static unsafe int RegQueryValueEx(uint hKey, string lpValueName, uint lpReserved, ref int pdwType, byte *pvData, ref int pcbData) {
			if (osInfo.Platform == PlatformID.WinCE) {
				return RegQueryValueExCE1(hKey, lpValueName, lpReserved, ref pdwType,  pvData, ref pcbData);
			} else if (osInfo.Platform == PlatformID.Win32NT || osInfo.Platform == PlatformID.Unix) {
				return RegQueryValueExNT(hKey, lpValueName, lpReserved, ref pdwType,  pvData, ref pcbData);
			} else { 
				System.Windows.Forms.MessageBox.Show("Function RegQueryValueEx not implemented on\nosInfo.Platform#"+osInfo.Platform+"#osInfo.Version#"+osInfo.Version+"#");
				return (int) 0x40000000;
			}
		}

		public static int RegCloseKey(uint hKey) {
			if (osInfo.Platform == PlatformID.WinCE) {
				return RegCloseKeyCE1(hKey);
			} else if (osInfo.Platform == PlatformID.Win32NT || osInfo.Platform == PlatformID.Unix) {
				return RegCloseKeyNT(hKey);
			} else { 
				System.Windows.Forms.MessageBox.Show("Function RegCloseKey not implemented on\nosInfo.Platform#"+osInfo.Platform+"#osInfo.Version#"+osInfo.Version+"#");
				return (int) 0x40000000;
			}
		}

		/// <summary>
		/// samDesired sets the access rights of the handle returned in phkResult. lpdwDisposition
		/// receives whether a new key was created or an existing key was opened. Passing 0 for
		/// lpSecurityAttributes means no security attributes are given.
		/// </summary>
		public static int RegCreateKeyEx(uint hKey, string lpSubKey, int Reserved, string lpClass, int dwOptions, uint samDesired, int lpSecurityAttributes, ref uint phkResult, ref int lpdwDisposition) {
			// static consts in RegistryConstants.cs
			if (osInfo.Platform == PlatformID.WinCE) {
				return RegCreateKeyExCE1(hKey, lpSubKey, Reserved, lpClass, dwOptions, samDesired, lpSecurityAttributes, ref phkResult, ref lpdwDisposition);
			} else if (osInfo.Platform == PlatformID.Win32NT || osInfo.Platform == PlatformID.Unix) {
				return RegCreateKeyExNT(hKey, lpSubKey, Reserved, lpClass, dwOptions, samDesired, lpSecurityAttributes, ref phkResult, ref lpdwDisposition);
			} else { 
				System.Windows.Forms.MessageBox.Show("Function RegCreateKeyEx not implemented on\nosInfo.Platform#"+osInfo.Platform+"#osInfo.Version#"+osInfo.Version+"#");
				return (int) 0x40000000;
			}
		}

		/// <summary>
		/// cbData is the number of bytes at lpData; for a REG_DWORD value it is 4.
		/// </summary>
		public static unsafe int RegSetValueEx(uint hKey, string lpValueName, int Reserved, int dwType, byte *lpData, int cbData) {
			if (osInfo.Platform == PlatformID.WinCE) {
				return RegSetValueExCE1(hKey, lpValueName, Reserved, dwType, lpData, cbData);
			} else if (osInfo.Platform == PlatformID.Win32NT || osInfo.Platform == PlatformID.Unix) {
				return RegSetValueExNT(hKey, lpValueName, Reserved, dwType, lpData, cbData);
			} else { 
				System.Windows.Forms.MessageBox.Show("Function RegSetValueEx not implemented on\nosInfo.Platform#"+osInfo.Platform+"#osInfo.Version#"+osInfo.Version+"#");
				return (int) 0x40000000;
			}
		}
	}
}
