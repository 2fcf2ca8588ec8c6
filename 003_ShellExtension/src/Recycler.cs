using System;
using System.Runtime.InteropServices;

namespace ShellExtension
{
		/// <summary>
		/// Papierkorb: Anzahl, Leeren und Verschieben über shell32.
		/// </summary>
		public class Recycler
		{
			[Flags]
			public enum RemptyFlags : uint
			{
				SHERB_NOCONFIRMATION = 0x00000001,
				SHERB_NOPROGRESSUI = 0x00000002,
				SHERB_NOSOUND = 0x00000004,
				RECYCLE_SILENT = SHERB_NOCONFIRMATION | SHERB_NOPROGRESSUI | SHERB_NOSOUND
			}
			
			const int FO_DELETE = 3;
			const int FOF_ALLOWUNDO = 0x0040;
			
			[StructLayout(LayoutKind.Sequential, Pack = 4)]
			struct SHQUERYRBINFO { public int cbSize; public long i64Size; public long i64NumItems; }
			
			[StructLayout(LayoutKind.Sequential, 
			              CharSet = CharSet.Unicode, 
			              Pack = 1)]
			struct SHFILEOPSTRUCT {		                 
				public IntPtr hwnd;
				[MarshalAs(UnmanagedType.U4)]
				public int wFunc;				
				public string pFrom;
				public string pTo;
				public short fFlags;				
				[MarshalAs(UnmanagedType.Bool)]
				public Boolean fAnyOperationsAborted;				
				public IntPtr hNameMappings;				
				public string lpszProgressTitle;
			}
			
			[DllImport("shell32.dll", CharSet = CharSet.Auto)]
			static extern int SHQueryRecycleBin(string pszRootPath, ref SHQUERYRBINFO pSHQueryRBInfo);
			
			[DllImport("shell32.dll", CharSet = CharSet.Auto)]
			static extern int SHEmptyRecycleBin(IntPtr hwnd, string pszRootPath, uint dwFlags);
			
			[DllImport("Shell32.dll", CharSet = CharSet.Unicode)]
			private static extern int SHFileOperation(ref SHFILEOPSTRUCT FileOp); 
			
			/// <summary>
			/// Anzahl der Objekte im Papierkorb eines Laufwerks.
			/// </summary>
			/// <param name="drive">Wurzel des Laufwerks</param>
			public int GetFilesInRecycler(string drive)
			{
				SHQUERYRBINFO info = new SHQUERYRBINFO();
				info.cbSize = Marshal.SizeOf(info);
				SHQueryRecycleBin(drive, ref info);
				return (int)info.i64NumItems;
			}
			
			/// <summary>
			/// Leert den Papierkorb eines Laufwerks.
			/// </summary>
			/// <param name="root">Wurzel des Laufwerks</param>
			/// <param name="flags">Flags</param>
			public void ClearRecycler(string root, RemptyFlags flags)
			{
				SHEmptyRecycleBin(IntPtr.Zero, root, (uint)flags);
			}
			
			/// <summary>
			/// Befördert Dateien (auch mit Platzhalter) in den Papierkorb.
			/// </summary>
			/// <param name="path">Datei, Ordner oder Maske</param>
			/// <param name="flags">Fileflags</param>
			public void MoveToRecycler(string path, int flags)
			{
				SHFILEOPSTRUCT fileop = new SHFILEOPSTRUCT();
				fileop.wFunc = FO_DELETE;
				fileop.pFrom = path + "\0";
				fileop.fFlags = (short)(flags | FOF_ALLOWUNDO);
				SHFileOperation(ref fileop);
			}
		}
}
