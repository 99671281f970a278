/*
 * Wraps native Windows CE calls from coredll.dll, aygshell.dll and ole32.dll in static methods
 * that call the import only when the shared osInfo reports PlatformID.WinCE. On any other platform
 * each wrapper skips the native call and returns a fixed value: 0 for the handle lookups, false
 * for CloseHandle and CreateProcess, true for SHSipPreference and the input method calls, and 1
 * for CLSIDFromString. Handles and pointers travel as uint, which matches 32-bit addresses.
 */
using System;
using System.Runtime.InteropServices;

namespace WelneRen
{
    public class API
    {
        /// <summary>
        /// Read once when the type is initialized; every guarded wrapper tests its Platform value.
        /// </summary>
        protected static OperatingSystem osInfo = Environment.OSVersion;

        /// <summary>
        /// C# structs default to sequential layout, so these fields must stay in the order the
        /// native call writes them.
        /// </summary>
        public struct _PROCESS_INFORMATION
        {
            public uint hProcess;
            public uint hThread;
            public uint dwProcessId;
            public uint dwThreadId;
        }

        /// <summary>
        /// Holds 17 four-byte fields, so its total size, the value cb would carry, is 68 bytes.
        /// </summary>
        public struct _STARTUPINFO
        {
            public uint cb;
            public uint lpReserved;
            public uint lpDesktop;
            public uint lpTitle;
            public uint dwX;
            public uint dwY;
            public uint dwXSize;
            public uint dwYSize;
            public uint dwXCountChars;
            public uint dwYCountChars;
            public uint dwFillAttribute;
            public uint dwFlags;
            public uint wShowWindowAndcbReserved2;
            public uint lpReserved2;
            public uint hStdInput;
            public uint hStdOutput;
            public uint hStdError;
        }

        public static uint WM_CLOSE = 0x0010;
        /// <summary>
        /// The SHFS values are separate bits and can be ORed, e.g. SHFS_HIDETASKBAR |
        /// SHFS_HIDESIPBUTTON gives 0x000A for SHFullScreenCE.
        /// </summary>
        public static uint SHFS_SHOWTASKBAR = 0x0001;
        public static uint SHFS_HIDETASKBAR = 0x0002;
        public static uint SHFS_SHOWSIPBUTTON = 0x0004;
        public static uint SHFS_HIDESIPBUTTON = 0x0008;
        public static uint SHFS_SHOWSTARTICON = 0x0010;
        public static uint SHFS_HIDESTARTICON = 0x0020;
        /// <summary>
        /// SIP values are plain state codes for SHSipPreference, not bit flags.
        /// </summary>
        public static uint SIP_UP = 0x0000;
        public static uint SIP_DOWN = 0x0001;
        public static uint SIP_FORCEDOWN = 0x0002;

        /// <summary>
        /// Private constructor blocks instances; every member is static.
        /// </summary>
        private API()
        {
        }

        [DllImport("coredll.dll", EntryPoint = "GetModuleHandle")]
        private static extern uint GetCurrentInstanceCE(uint ptrModuleName);

        /// <summary>
        /// Passing 0 as the module name asks GetModuleHandle for the calling process's own module
        /// handle.
        /// </summary>
        public static uint GetCurrentInstance()
        {

            if (osInfo.Platform == PlatformID.WinCE)
            {
                return GetCurrentInstanceCE(0);
            }
            else return 0;
        }

        [DllImport("coredll.dll", EntryPoint = "GetForegroundWindow")]
        private static extern uint GetForegroundWindowCE();
        public static uint GetForegroundWindow()
        {
            if (osInfo.Platform == PlatformID.WinCE)
            {
                return GetForegroundWindowCE();
            }
            else return 0;
        }

        [DllImport("coredll.dll", EntryPoint = "ExitThread")]
        private static extern void ExitThreadCE(uint dwExitCode);
        /// <summary>
        /// On CE the native call ends the calling thread and does not return; elsewhere the method
        /// does nothing.
        /// </summary>
        public static void ExitThread(uint dwExitCode)
        {
            if (osInfo.Platform == PlatformID.WinCE)
            {
                ExitThreadCE(dwExitCode);
            }

        }


        [DllImport("coredll.dll", EntryPoint = "CloseHandle")]
        private static extern bool CloseHandleCE(uint hObject);
        /// <summary>
        /// Off CE this returns false, the same value the native call gives on failure.
        /// </summary>
        public static bool CloseHandle(uint hObject)
        {
            bool result = false;
            if (osInfo.Platform == PlatformID.WinCE)
            {
                result = CloseHandleCE(hObject);
            }
            return result;
        }

        [DllImport("coredll.dll", EntryPoint="CreateProcess")]
        private static extern unsafe bool CreateProcessCE(char *lpApplicationName, uint lpCommandLine, uint lpProcessAttributes, uint lpThreadAttributes, uint bInheritHandles, uint dwCreationFlags, uint lpEnvironment, uint lpCurrentDirectory, uint lpStartupInfo, ref _PROCESS_INFORMATION lpProcessInformation);
        /// <summary>
        /// lpApplicationName must point to a pinned, null-terminated string; the uint parameters
        /// are raw values or addresses, 0 for none. Off CE lpProcessInformation is left as passed
        /// in.
        /// </summary>
        public static unsafe bool CreateProcess(char *lpApplicationName, uint lpCommandLine, uint lpProcessAttributes, uint lpThreadAttributes, uint bInheritHandles, uint dwCreationFlags, uint lpEnvironment, uint lpCurrentDirectory, uint lpStartupInfo, ref _PROCESS_INFORMATION lpProcessInformation)
        {
            bool result = false;
            if (osInfo.Platform == PlatformID.WinCE)
            {
                result = CreateProcessCE(lpApplicationName, lpCommandLine, lpProcessAttributes, lpThreadAttributes, bInheritHandles, dwCreationFlags, lpEnvironment, lpCurrentDirectory, lpStartupInfo, ref lpProcessInformation);
            }

            return result;

        }

        [DllImport("aygshell.dll" , EntryPoint="SHSipPreference")]
        private extern static bool SHSipPreferenceCE42(uint hWnd, uint requestedSipState);
        /// <summary>
        /// Off CE this reports true although nothing was called.
        /// </summary>
        public static bool SHSipPreference(uint hWnd, uint requestedSipState)
        {
            if (osInfo.Platform == PlatformID.WinCE)
            {
                return SHSipPreferenceCE42(hWnd, requestedSipState);
            }
            return true;
        }

        /// <summary>
        /// Unlike the other imports this one is public and has no platform check, so callers reach
        /// the DLL directly.
        /// </summary>
        [DllImport("aygshell.dll", EntryPoint = "SHFullScreen")]
        public static extern bool SHFullScreenCE(uint hWnd, uint flags);

        [DllImport("coredll.dll", EntryPoint = "SipGetCurrentIM")]
        private extern static bool SipGetCurrentIMCE(byte[] pvData);
        /// <summary>
        /// pvData is the buffer the native call fills; off CE it is left untouched and true is
        /// returned.
        /// </summary>
        public static bool SipGetCurrentIM(byte[] pvData)
        {
            bool result = true;
            if (osInfo.Platform == PlatformID.WinCE)
            {
                result = SipGetCurrentIMCE(pvData);
            }

            return result;
        }

        [DllImport("coredll.dll", EntryPoint = "SipSetCurrentIM")]
        private static extern bool SipSetCurrentIMCE(byte[] pvData);

        public static bool SipSetCurrentIM(byte[] pvData)
        {
            bool result = true;
            if (osInfo.Platform == PlatformID.WinCE)
            {
                result = SipSetCurrentIMCE(pvData);
            }

            return result;
        }


    

        // Convert a stringified GUID to a GUID structure
        [DllImport("ole32.dll", EntryPoint = "CLSIDFromString")]
        private static extern int CLSIDFromStringIMCE(string pvDataIn, byte[] pvDataOut);

        /// <summary>
        /// A GUID takes 16 bytes, so pvDataOut needs at least that many. The native call returns 0
        /// on success; off CE the starting value 1 is returned instead.
        /// </summary>
        public static int CLSIDFromString(string pvDataIn, byte[] pvDataOut)
        {
            int result = 1;
            if (osInfo.Platform == PlatformID.WinCE)
            {
                result = CLSIDFromStringIMCE(pvDataIn, pvDataOut);
            }

            return result;
        }


    }



}
