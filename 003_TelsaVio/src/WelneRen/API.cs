using System;
namespace WelneRen
{
	/// <summary>
	/// Static wrappers over native shell and input-method calls; each public wrapper only reaches
	/// the native entry point when running on Windows CE and otherwise returns a fixed value.
	/// </summary>
	public class API
	{// special coredll calls, which are not available in .NET, the documentation to these functions are found in the MS PocketPC SDK:
// http://www.microsoft.com/downloads/details.aspx?familyid=4ba2e6c2-c1ca-4f2e-b517-b97755bc9957&displaylang=en

// will return a Windows CE handle to the current instance
 [System.Runtime.InteropServices.DllImport("coredll.dll", EntryPoint="GetModuleHandle")]
	private static extern uint GetCurrentInstanceCE(uint ptrModuleName);
	
// will return the handle to the current foreground window
		[System.Runtime.InteropServices.DllImport("coredll.dll", EntryPoint="GetForegroundWindow")]
	private static extern uint GetForegroundWindowCE();
	
// will end the current thread, this call will not return	
		[System.Runtime.InteropServices.DllImport("coredll.dll", EntryPoint="ExitThread")]
	private static extern void ExitThreadCE(uint dwExitCode);
	
// almost macro for accessing/displaying the sip window
		[System.Runtime.InteropServices.DllImport("aygshell.dll", EntryPoint="SHSipPreference")]
	private static extern bool SHSipPreferenceCE42(uint hWnd, uint requestedSipState);

// retrieves the CLSID of the current input method (IM)
	[System.Runtime.InteropServices.DllImport("coredll.dll", EntryPoint="SipGetCurrentIM")]
	private static extern bool SipGetCurrentIMCE(byte[] pvData);
	
// from MSDN: Sets the input method (IM) by passing the CLSID of that IM.
	[System.Runtime.InteropServices.DllImport("coredll.dll", EntryPoint="SipSetCurrentIM")]
	private static extern bool SipSetCurrentIMCE(byte[] pvData);

// used to hide/show the taskbar in fullscreen	
		[System.Runtime.InteropServices.DllImport("aygshell.dll",	EntryPoint="SHFullScreen")]
	public static extern bool SHFullScreenCE(uint hWnd, uint flags);

	/// <summary>
	/// Fills a 16-byte buffer with the binary CLSID parsed from its brace-enclosed string form; the
	/// caller must pass an array of at least 16 bytes.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("ole32.dll", EntryPoint="CLSIDFromString")]
	private static extern int CLSIDFromStringIMCE(string pvDataIn,	byte[] pvDataOut);
	
	/// <summary>
	/// Private constructor so the class is only used through its static members.
	/// </summary>
	private API() {}
	
	/// <summary>
	/// Read once when the type is first used; every wrapper branches on this platform value.
	/// </summary>
	protected static OperatingSystem osInfo = Environment.OSVersion;
	
	public static uint GetCurrentInstance()
	{ // wrapper to handle OS dependancies
		if (osInfo.Platform == PlatformID.WinCE)
			return API.GetCurrentInstanceCE(0);
		// Off Windows CE the instance handle is reported as 0.
		return (0);
	}

	public static uint GetForegroundWindow()
	{ // wrapper to handle OS dependancies
		if (osInfo.Platform == PlatformID.WinCE)
			return API.GetForegroundWindowCE();
		return (0);
	}

	public static void ExitThread(uint dwExitCode) 
	{ // wrapper to handle OS dependancies
		// On other platforms this returns normally, so callers cannot rely on the thread ending.
		if (osInfo.Platform == PlatformID.WinCE)
		    API.ExitThreadCE(dwExitCode);
	}
	
	public static bool SHSipPreference(uint hWnd, uint requestedSipState)
        { // wrapper to handle OS dependancies
		if (osInfo.Platform == PlatformID.WinCE)
		    return API.SHSipPreferenceCE42(hWnd, requestedSipState);
		// Off Windows CE the call is treated as successful without doing anything.
		return true;
	}

	/// <summary>
	/// These values are public static fields, not const, so any code can reassign them at run time.
	/// </summary>
	public static uint WM_CLOSE	=  0x0010;

	public static uint SHFS_SHOWTASKBAR            = 0x0001;
	public static uint SHFS_HIDETASKBAR			   = 0x0002;
	public static uint SHFS_SHOWSIPBUTTON		   = 0x0004;
	public static uint SHFS_HIDESIPBUTTON		   = 0x0008;
	public static uint SHFS_SHOWSTARTICON		   = 0x0010;
	public static uint SHFS_HIDESTARTICON		   = 0x0020;

	/// <summary>
	/// SIP_UP is 0, so a zero state argument requests the input panel up.
	/// </summary>
	public static uint SIP_UP						= 0x00000000;
	public static uint SIP_DOWN						= 0x00000001;
	public static uint SIP_FORCEDOWN				= 0x00000002;
	
	public static bool SipGetCurrentIM(byte[] pvData)
	{ // wrapper to handle OS dependancies
		if (osInfo.Platform == PlatformID.WinCE)
			return SipGetCurrentIMCE(pvData);
		// Off Windows CE this reports success and leaves the buffer unchanged.
		return true;
	}
	
	public static bool SipSetCurrentIM(byte[] pvData)
	{ // wrapper to handle OS dependancies
		if (osInfo.Platform == PlatformID.WinCE)
			return SipSetCurrentIMCE(pvData);
		return true;
	}

	public static int CLSIDFromString(string pvDataIn,byte[] pvDataOut)
	{ // wrapper to handle OS dependancies
		if (osInfo.Platform == PlatformID.WinCE)
			return CLSIDFromStringIMCE(pvDataIn, pvDataOut);
		// Off Windows CE this returns 1 and leaves the output buffer unchanged.
		return 1;
	}
}
}
