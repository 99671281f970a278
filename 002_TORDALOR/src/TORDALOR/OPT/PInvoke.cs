/*
 * Wraps the SHGetSpecialFolderPath export of Coredll.dll. It turns a SpecialFolders identifier
 * into a path string and throws when the native call reports failure.
 */
namespace TORDALOR.OPT;

using System.Runtime.InteropServices;
using System.Text;
using System;

// ReSharper disable once InconsistentNaming
internal class PInvoke
{
    private const int MAX_PATH = 260;

    public enum SpecialFolders
    {
        CSIDL_WINDOWS = 36,
        CSIDL_STARTUP = 7,
    }

    [DllImport("Coredll.dll")]
    private static extern int SHGetSpecialFolderPath(
        IntPtr hwndOwner,
        StringBuilder lpszPath,
        int nFolder,
        int fCreate);

    public static string GetSpecialFolder(SpecialFolders specialFolder)
    {
        // The buffer is sized to MAX_PATH so the native call has room to write the full path.
        var path = new StringBuilder(MAX_PATH);

        // A zero return means the call failed. Passing 0 for fCreate asks the call not to create
        // the folder.
        if (SHGetSpecialFolderPath(IntPtr.Zero, path, (int)specialFolder, 0) == 0)
        {
            throw new Exception("Error getting Windows path.");
        }

        return path.ToString();
    }
}
