namespace TelsaVio
{
	/// <summary>
	/// The REG_DWORD read and write of RegIntConv, compiled into all three programs.
	/// </summary>
	public partial class RegIntConv
	{
		/// <summary>
		/// A value that can't be read, through a missing key, handle or value, gives 0.
		/// </summary>
		public static unsafe uint getValue(uint hKey, string name)
		{
			uint tValue = 0;
			int tType = 0;
			int tSize = sizeof(uint);
			if (Registry.RegQueryValueEx(hKey, name, 0, ref tType, (byte*) &tValue, ref tSize) != 0)
				return 0;
			return tValue;
		}

		public static unsafe void setNameValue(uint hKey, string name, int value)
		{
			Registry.RegSetValueEx(hKey, name, 0, RegistryConstants.REG_DWORD, (byte*) &value, sizeof(int));
		}
	}
}
