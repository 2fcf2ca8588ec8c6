/*
 * Wraps Windows shell calls through P/Invoke: Explorer with a file selected, the
 * associated-program lookup, the Open With dialog, drive property sheets, and copy, move or
 * recycle through SHFileOperation. The file-operation methods join their source paths into one
 * null-separated buffer and pass the caller's window handle as owner of the shell's dialogs.
 * ToRecycler also removes directories that still exist after the shell reports success.
 */
using System;
using System.IO;
using System.Text;
using System.Runtime.InteropServices;

namespace ShellExtension
{
		/// <summary>
		/// Shellexecute operations.
		/// </summary>
		public class ShellOperations
		{
			[DllImport("shell32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto, 
			           SetLastError = true)]
			static extern bool SHObjectProperties(IntPtr hwnd, uint shopObjectType,
			                                      [MarshalAs(UnmanagedType.LPWStr)] string pszObjectName, 
			                                      [MarshalAs(UnmanagedType.LPWStr)] string pszPropertyPage);
			
			
			public enum GetProperties : uint
			{
				SHOP_PRINTERNAME = 0x00000001,
				SHOP_FILEPATH = 0x00000002,
				SHOP_VOLUMEGUID = 0x00000004
			}
			
			
			const uint SW_NORMAL = 1U;
			
			public const int FO_MOVE = 1;
			public const int FO_COPY = 2;
			public const int FO_DELETE = 3;
			
			public const int FO_RENAME = 4;
			
			public const int FOF_ALLOWUNDO = 0x0040;
			public const int FOF_NOCONFIRMATION = 16;   //True auf alles Ja 
			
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

			[DllImport("Shell32.dll")]
			public static extern IntPtr FindExecutableA(
				string lpFile,
				string lpDirectory,
				StringBuilder lpResult);
			
			/// <summary>
			/// Öffnen von Dateien in Explorer
			/// </summary>
			/// <param name="FileName"></param>
			public void OpenFileinExplorer(string FileName)
			{
				// The /select switch opens the containing folder with the item highlighted;
				// quoting keeps paths with spaces as one argument.
				System.Diagnostics.Process.Start("explorer.exe", string.Format("/e,/select,\"{0}\"", FileName)); 

			}

			public string FindExecutable(string pv_strFilename)
			{
				StringBuilder vl_strResult = new StringBuilder(1024);
				long vl_lngResult = 0;
				vl_lngResult = FindExecutableA(
					pv_strFilename,
					string.Empty,
					vl_strResult).ToInt64();
				
				
				// Results of 32 or more are treated as success; smaller values are error codes, so
				// the caller gets an empty string instead of a path.
				if (vl_lngResult >= 32)
				{
					return vl_strResult.ToString();
				}
				else
				{
					return "";
				}
		}

			/// <summary>
			/// Öffnen mit Dialog
			/// </summary>
			/// <param name="file">Datei, für die die Anwendung gewählt wird</param>
			public void OpenAs(string file)
			{
				var info = new ShellExecuteInfo();
				info.Size = Marshal.SizeOf(info);
				// The openas verb brings up the shell's Open With chooser for the file instead of
				// launching a program.
				info.Verb = "openas";
				info.File = file;
				info.Show = SW_NORMAL;
				// The exception picks up the last Win32 error, which the import records through
				// SetLastError.
				if (!ShellExecuteEx(ref info))
					throw new System.ComponentModel.Win32Exception();
			}
			
			
			public struct ShellExecuteInfo
			{
				public int Size;
				public uint Mask;
				public IntPtr hwnd;
				public String Verb;
				public String File;
				public String Parameters;
				public String Directory;
				public uint Show;
				public IntPtr InstApp;
				public IntPtr IDList;
				public String Class;
				public IntPtr hkeyClass;
				public uint HotKey;
				public IntPtr Icon;
				public IntPtr Monitor;
			}
			
			[DllImport("Shell32.dll", SetLastError = true)]
			public static extern bool ShellExecuteEx(ref ShellExecuteInfo lpExecInfo);
			
			public void ShowDriveProperties(IntPtr Handle, DriveInfo Drive)
			{
				// The drive's root name, such as C:\, is passed as a file path, and the call's
				// result is not checked.
				SHObjectProperties(Handle, 
				                   (uint)GetProperties.SHOP_FILEPATH,
				                   Drive.Name, 
				                   String.Empty);
			}

			[DllImport("Shell32.dll", CharSet = CharSet.Unicode)]
			private static extern int SHFileOperation(ref SHFILEOPSTRUCT FileOp); 

			/// <summary>
			/// Kopieren und Verschieben von Dateien und Verzeichnissen
			/// </summary>
			/// <param name="SourceFiles">Quelle</param>
			/// <param name="Destination">Ziel</param>
			/// <param name="FileOperation">FO_COPY oder FO_MOVE</param>
			/// <param name="Hwnd">Ausführende Form</param>
			public void CopyAndMoveTo(string[] SourceFiles, string Destination, int FileOperation, IntPtr Hwnd)
			{
				string tmpswap = "";
				string tmpzeichen = "\0";
				
				// pFrom is a list of null-ended paths whose final extra null comes from the
				// marshaller's own terminator; {"a.txt","b.txt"} becomes "a.txt\0b.txt\0".
				for (int i = 0; i <= (SourceFiles.LongLength - 1); i++)
				{
					tmpswap = tmpswap + SourceFiles[i] + tmpzeichen;
				}
				
					SHFILEOPSTRUCT fileop = new SHFILEOPSTRUCT();				
					fileop.hwnd = Hwnd; 
					
					fileop.wFunc = FileOperation;
					fileop.pFrom = tmpswap;
					// A delete has no target, so pTo stays null for FO_DELETE.
					if (FileOperation != FO_DELETE) 
						fileop.pTo = Destination;
					
					// With no flags the shell shows its own confirmation and progress dialogs, and
					// the return code is ignored.
					fileop.fFlags = 0;
					SHFileOperation(ref fileop);
				
			}
			
			/// <summary>
			/// Befördert die ausgewählten Dateien in den Papierkorb.
			/// </summary>
			/// <param name="SourceFiles">Auswahl</param>
			/// <param name="FileFlags">Fileflags</param>
			/// <param name="Hwnd">Handle</param>
			public void ToRecycler(string[] SourceFiles, int FileFlags, IntPtr Hwnd)
			{
				string tmpswap = "";
				string tmpzeichen = "\0";
				
				for (int i = 0; i <= (SourceFiles.LongLength - 1); i++)
				{
					// Paths ending in a separator get *.* appended so the directory's contents are
					// recycled; C:\Temp\ becomes C:\Temp\*.*.
					string tmpmaske = (SourceFiles[i].EndsWith("\\") || SourceFiles[i].EndsWith(Path.DirectorySeparatorChar.ToString())) ? "*.*" : "";
					tmpswap = tmpswap + SourceFiles[i] + tmpmaske + tmpzeichen;
				}
				
				SHFILEOPSTRUCT fileop = new SHFILEOPSTRUCT();				
				fileop.hwnd = Hwnd; 
				
				fileop.wFunc = FO_DELETE;
				fileop.pFrom = tmpswap;
				fileop.fFlags = (short)FileFlags;				
				// A nonzero return or a user cancel ends the method before any directory is
				// removed.
				if (SHFileOperation(ref fileop) != 0 || fileop.fAnyOperationsAborted) return;
				
				//sleep 400 ms
				System.Threading.Thread.Sleep(400);
				
				// After the wait, each source that still exists as a directory is deleted
				// recursively and permanently; errors on single entries are swallowed so the loop
				// goes on.
				for (int i = 0; i <= (SourceFiles.LongLength - 1); i++) 
				{
					try {
						if (Directory.Exists(SourceFiles[i]))
						{	
							DirectoryInfo di = new DirectoryInfo(SourceFiles[i]);
							// Full paths of three characters or fewer, such as the drive root C:\,
							// are never deleted.
							if (di.FullName.Length>3)
							{
								di.Delete(true);
							}
						}
					
					}
					catch (Exception) {
					}	
				}
				
				
			}

			
		}
}
