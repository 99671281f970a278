/*
 * Exposes three Windows CE window and shell calls that do nothing harmful elsewhere. Off CE,
 * GetForegroundWindow returns 0, ExitThread does nothing and SHSipPreference returns true without
 * any native call.
 */
using System;
using System.Runtime.InteropServices;

namespace WelneRen
{
	public class API
	{
		public static uint WM_CLOSE = 0x0010;
		/// <summary>
		/// Values for the requestedSipState argument of SHSipPreference.
		/// </summary>
		public static uint SIP_UP = 0;
		public static uint SIP_DOWN = 1;
		public static uint SIP_FORCEDOWN = 2;

		protected static OperatingSystem osInfo = Environment.OSVersion;

		[DllImport("coredll.dll", EntryPoint="GetForegroundWindow")]
		private static extern uint	GetForegroundWindowCE();
		
		[DllImport("coredll.dll", EntryPoint="ExitThread")]
		private static extern void	ExitThreadCE(uint dwExitCode);

		[DllImport("aygshell.dll", EntryPoint="SHSipPreference")]
		private static extern bool	SHSipPreferenceCE42(uint hWnd, uint requestedSipState);

		private API()
		{
		}
		
		public static uint GetForegroundWindow() {
			if (API.osInfo.Platform == PlatformID.WinCE) return API.GetForegroundWindowCE();
			else return 0;
		}
		
		public static void ExitThread(uint dwExitCode) {
			// Off CE the calling thread keeps running.
			if (API.osInfo.Platform == PlatformID.WinCE) API.ExitThreadCE(dwExitCode);
		}
	
		public static bool SHSipPreference(uint hWnd, uint requestedSipState) {
			if (API.osInfo.Platform == PlatformID.WinCE) return API.SHSipPreferenceCE42(hWnd, requestedSipState);
			else return true;
		}
	
	}
}
