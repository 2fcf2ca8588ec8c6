using System.Windows.Forms;
using Microsoft.Win32;

namespace ShellExtension
{
	public class Runonce
	{
		/// <summary>
		/// Prüft, ob der Eintrag existiert
		/// </summary>
		/// <param name="AppName"></param>
		/// <returns></returns>
		public static bool CheckAutostart(string AppName)
		{
			RegistryKey Autostartkey;
			Autostartkey = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\RunOnce", true);
			
			if (Autostartkey.GetValue(AppName) == null)
				return false;
			else
				return true;
		}
		
		/// <summary>
		/// Setzt oder löscht den Wert in der Registry unter RunOnce
		/// </summary>
		/// <param name="AppName"></param>
		/// <param name="exName"></param>
		/// <param name="AppCommandline"></param>
		/// <param name="Delete"></param>
		public static void WriteAppinRunOnce(string AppName, string exName, string AppCommandline, bool Delete)
		{
			RegistryKey Autostartkey;
			Autostartkey = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\RunOnce", true);
			
			if (!(Delete))
				Autostartkey.SetValue(AppName, exName + " " + AppCommandline);
			else
				Autostartkey.DeleteValue(AppName,false);
		}
	}
	
	public class Autostart
	{
		/// <summary>
		/// Prüft, ob der Eintrag existiert
		/// </summary>
		/// <param name="AppName"></param>
		/// <returns></returns>
		public static bool CheckAutostart(string AppName)
		{
			RegistryKey Autostartkey;
			Autostartkey = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", true);
			
			if (Autostartkey.GetValue(AppName) == null)
				return false;
			else
				return true;
		}
		
		/// <summary>
		/// Setzt oder löscht den Wert in der Registry
		/// </summary>
		/// <param name="AppName"></param>
		/// <param name="exName"></param>
		/// <param name="AppCommandline"></param>
		/// <param name="Delete"></param>
		public static void WriteAppinAutostart(string AppName, string exName, string AppCommandline, bool Delete)
		{
			RegistryKey Autostartkey;
			Autostartkey = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", true);
			
			if (!(Delete))
				Autostartkey.SetValue(AppName, exName + " " + AppCommandline);
			else
				Autostartkey.DeleteValue(AppName,false);
		}
	}
}
