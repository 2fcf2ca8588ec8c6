/*
 * Starts the wipe window only when no other process with the same name is running and the user is
 * an administrator. A second instance exits without a message. A non-administrator gets a German
 * and English message box.
 */
using System;
using System.Windows.Forms;
using System.Security.Permissions;

namespace Wipdisk
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            // Nur eine Instanz des Programms zugelassen
            bool instanceCountOne = false;

            // Überprüfen ob das Programm bereits läuft
            System.Diagnostics.Process CurrentProcess = System.Diagnostics.Process.GetCurrentProcess();
            // The result includes the current process, so a length above 1 means another copy is
            // running.
            System.Diagnostics.Process[] RunningProcess = System.Diagnostics.Process.GetProcessesByName(CurrentProcess.ProcessName);

            // Überträgt das Ergebnis an die Variable...
            if (RunningProcess.Length > 1)
            {
                // Anwendung läuft bereits
                instanceCountOne = true;
            }

            if (instanceCountOne == false)
            {
                //  xShred Administrator Recht abfragen
                ShellExtension.Admin Administrator_Check = new ShellExtension.Admin();
                // The check runs before any window is created, so a non-administrator never sees
                // the form.
                if (Administrator_Check.IsAnAdministrator() == true)
                {

                    // Both calls must come before the first window is created, which is why they
                    // precede Application.Run.
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    Application.Run(new Form1());
                }
                else
                {
                    String message = "Sie benötigen Administratorrechte um den xShredder zu starten!\n\n" + "You need administrator rights to start the xShredder!";
                    String caption = "xShredder v2.0.0.0";
                    MessageBoxButtons btns = MessageBoxButtons.OK;
                    MessageBoxIcon icon = MessageBoxIcon.Hand;

                    // Displays the MessageBox.
                    MessageBox.Show(message, caption, btns, icon);
                }

            }
        }
    }
}
