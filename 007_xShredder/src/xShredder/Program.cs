/*
 * Opens the main window only when getPrevInstance returns false and the administrator check
 * passes; if that check fails, an error box is shown instead. Before the window opens, the folder
 * of the executable is searched for unins000.exe, and if it is found its full path is stored as
 * the Uninstall value of the xShredder4 key under HKEY_CLASSES_ROOT.
 */
#region Using Directives
using System;
using System.Windows.Forms;
using ShellExtension;
using Microsoft.Win32;
using System.IO;
#endregion Using Directives
namespace xShredder
{
    static class Program
    {
        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        static void Main()
        {
            ProgrammInstance instance = new ProgrammInstance();
            if (!instance.getPrevInstance())
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Admin adm = new Admin();
                if (!adm.IsAnAdministrator())
                {
                    MessageBox.Show("You need administrator rights to start xShredder!\n\n" +
                        "The starting of xShredder is now stopped!",
                        "Error -[no administrator]",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
                else
                {
                    RegistryKey reg = Registry.ClassesRoot;
                    string path = Path.GetDirectoryName(Application.ExecutablePath);
                    if (!path.EndsWith("\\")) path += "\\";
                    path += "unins000.exe";
                    if (File.Exists(path))
                    {
                        // The value is written only when the file exists; if it is absent, any
                        // value already stored is left unchanged.
                        reg.CreateSubKey(@"xShredder4").SetValue("Uninstall", path);
                    }
                    Application.Run(new Form1());
                }
            }
        }
    }
}
