/*
 * Reports whether the current Windows identity belongs to the built-in Administrators role.
 */
using System.Security.Principal;
using System.Windows.Forms;

namespace ShellExtension
{
	public class Admin
	{
		public bool IsAnAdministrator()
		{
			var identity = WindowsIdentity.GetCurrent();
			var principal = new WindowsPrincipal(identity);
			return principal.IsInRole(WindowsBuiltInRole.Administrator);
		}
	
	}
}
