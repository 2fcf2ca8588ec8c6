/*
 * Asks the Windows shell to format a drive by turning a DriveInfo into a zero-based drive number,
 * calling SHFormatDrive and reporting success as a bool.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Text;
using System.IO;
namespace ShellExtension
{
	public class ShellFormatDrive
	{
		public enum SHFormatFlags : uint
		{
			SHFMT_ID_DEFAULT = 0xFFFF,
			SHFMT_OPT_FULL = 0x0001,
			SHFMT_OPT_SYSONLY = 0x0002,
			SHFMT_ERROR = 0xFFFFFFFF,
			SHFMT_CANCEL = 0xFFFFFFFE,
			SHFMT_NOFORMAT = 0xFFFFFFFD
		}

		[DllImport("shell32.dll", EntryPoint = "SHFormatDrive")]
		private static extern uint SHFormatDrive(IntPtr hwnd, uint drive, uint fmtID, uint options);

		public bool FormatDrive(IntPtr hwnd, DriveInfo Disk, ShellFormatDrive.SHFormatFlags flag)
		{
			uint driveIndex = 0;
			uint formatOptions = (uint)flag;
			uint retval;

			byte[] Drivenum = Encoding.ASCII.GetBytes(Disk.Name.ToCharArray());
			// Subtracts the ASCII code of 'A' from the first character of the drive name, so "D:\"
			// gives 68 - 65 = 3.
			driveIndex = Convert.ToUInt32(Drivenum[0] - Encoding.ASCII.GetBytes("A".ToCharArray())[0]);

			retval = SHFormatDrive(hwnd, driveIndex, (uint)ShellFormatDrive.SHFormatFlags.SHFMT_ID_DEFAULT, formatOptions);

			// The three sentinel results mean error, cancel or no format; any other return counts
			// as success.
			if (retval == (uint)ShellFormatDrive.SHFormatFlags.SHFMT_ERROR || retval == (uint)ShellFormatDrive.SHFormatFlags.SHFMT_CANCEL || retval == (uint)ShellFormatDrive.SHFormatFlags.SHFMT_NOFORMAT)
			{
				return false;
			}
			else
			{
				return true;
			}

		} //FormatDrive

	}//ShellFormatDrive Class
}
