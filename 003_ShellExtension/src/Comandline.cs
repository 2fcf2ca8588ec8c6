/*
 * Splits a command-line string into arguments with the Windows shell parser. Each argument is
 * copied into a managed string before the native array is freed.
 */
using System;
using System.Runtime.InteropServices;
namespace ShellExtension
{
	public class Comandline
	{
		
		[DllImport("shell32.dll", SetLastError = true)]
		static extern IntPtr CommandLineToArgvW([MarshalAs(UnmanagedType.LPWStr)]
		                                        string lpCmdLine, out int pNumArgs);
		
		[DllImport("kernel32.dll", SetLastError = true)]
		static extern IntPtr LocalFree(IntPtr hMem);

		public string[] ParseCommandLine(string commandLine)
		{
			int argc;
			var argv = CommandLineToArgvW(commandLine, out argc);
			try
			{
				var args = new string[argc];
				for (var i = 0; i < args.Length; i++)
				{
					// The native result is an array of pointers, so entry i lies i pointer-widths
					// past the start.
					var p = Marshal.ReadIntPtr(argv, i * IntPtr.Size);
					args[i] = Marshal.PtrToStringUni(p);
				}

				return args;
			}
			finally
			{
				LocalFree(argv);
			}
		}
	}

}
