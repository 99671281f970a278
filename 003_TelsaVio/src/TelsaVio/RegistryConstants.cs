namespace TelsaVio
{
	/// <summary>
	/// Values from the Win32 registry headers; the root key values are predefined handles, not
	/// opened keys.
	/// </summary>
	public class RegistryConstants
	{
	// REG_OPTION_RESERVED (0x00000000L)
	// REG_OPTION_NON_VOLATILE (0x00000000L)
	// REG_OPTION_VOLATILE (0x00000001L)
	// REG_OPTION_CREATE_LINK (0x00000002L)
	// REG_OPTION_BACKUP_RESTORE (0x00000004L)
	// REG_OPTION_OPEN_LINK (0x00000008L)
	
	
		public const uint HKCR = 0x80000000;
		public const uint HKCU = 0x80000001;
		public const uint HKLM = 0x80000002;

		public const int REG_OPTION_NON_VOLATILE = 0x00000000;
		public const int REG_OPTION_VOLATILE = 0x00000001;
		
		public const int REG_SZ			    = 1;    // Unicode nul terminated string
		public const int REG_DWORD		    = 4;    // 32-bit number

		/// <summary>
		/// Access masks; a handle opened with KEY_SET_VALUE alone cannot be used to read values.
		/// </summary>
		public const uint KEY_QUERY_VALUE = 0x0001;
		public const uint KEY_SET_VALUE = 0x0002;
	}
}
