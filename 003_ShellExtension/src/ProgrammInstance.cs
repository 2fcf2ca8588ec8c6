/*
 * Returns true when more than one running process shares the current process's name; the current
 * process counts as one.
 */
using System.Windows.Forms;
using System.Diagnostics;
namespace ShellExtension
{
	public class ProgrammInstance
	{
		public bool getPrevInstance()
		{
			string processName = Process.GetCurrentProcess().ProcessName;
			Process[] processes = Process.GetProcessesByName(processName);
			if (processes.Length > 1)
			{
				return true;
			}
			else
			{
				return false;
			}
		}
	}
}
