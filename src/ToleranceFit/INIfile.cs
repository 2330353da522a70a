using System.Runtime.InteropServices;
using System.Text;

namespace ToleranceFit
{
	/// <summary>
	/// Чтение и запись ini-файла через профильные функции Win32
	/// </summary>
	static class INIfile
	{
		[DllImport("kernel32", CharSet = CharSet.Unicode)]
		static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);
		[DllImport("kernel32", CharSet = CharSet.Unicode)]
		static extern bool WritePrivateProfileString(string section, string key, string val, string filePath);

		// Returns the value, or "" when the file, section or key is missing.
		public static string ReadIniData(string section, string key, int size, string iniPath)
		{
			StringBuilder temp = new StringBuilder(size);
			GetPrivateProfileString(section, key, "", temp, size, iniPath);
			return temp.ToString();
		}

		public static void WriteIniData(string section, string key, string value, string iniPath)
		{
			WritePrivateProfileString(section, key, value, iniPath);
		}
	}
}
