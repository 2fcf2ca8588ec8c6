using System;
using System.IO;

namespace ShellExtension
{
		/// <summary>
		/// Systemlaufwerk und Spezialordner.
		/// </summary>
		public class ShellFolders
		{
			public enum SpecialFolderCSIDL
			{
				CSIDL_LOCAL_APPDATA = 0x001C
			}
			
			/// <summary>
			/// Wurzel des Systemlaufwerks mit Trennzeichen ("C:\", hier "/").
			/// </summary>
			public string GetRootDrive()
			{
				return Path.GetPathRoot(Environment.SystemDirectory + Path.DirectorySeparatorChar);
			}
			
			/// <summary>
			/// Pfad eines Spezialordners ("" wenn es ihn nicht gibt).
			/// </summary>
			public string ShGetFolder(SpecialFolderCSIDL csidl)
			{
				// Die Werte von Environment.SpecialFolder sind die CSIDL-Nummern.
				return Environment.GetFolderPath((Environment.SpecialFolder)csidl);
			}
		}
}
