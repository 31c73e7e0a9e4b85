/*
 * Declares kernel32 P/Invoke entry points for reading and writing Windows profile (INI) files,
 * with two read overloads that differ only in buffer type.
 */
using System.Runtime.InteropServices;
using System.Text;

namespace SCU
{
    static class UnsafeNativeMethods
    {
        [DllImport("kernel32")]
        public static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        [DllImport("kernel32")]
        public static extern int GetPrivateProfileString(string section, string key, string def, byte[] retVal, int size, string filePath);

        [DllImport("kernel32")]
        public static extern int WritePrivateProfileString(string section, string key, string val, string filePath);
    }
}
