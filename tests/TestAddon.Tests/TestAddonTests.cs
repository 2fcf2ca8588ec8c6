/*
 * Tests TestAddon.exe end to end: Run copies it with the named DLLs into a fresh temp folder,
 * types keys into it on a pseudo-terminal and returns its output. Each test then checks which DLLs
 * were accepted and whether the add-on ran.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace TestAddon.Tests
{
    // Runs TestAddon.exe as a user would: under Mono (MONO_IOMAP=all) in a folder of DLLs,
    // on a pseudo-terminal from util-linux's script (Console.ReadKey needs a terminal).
    public class TestAddonTests
    {
        private static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;

        private static string Run(string keys, params string[] files)
        {
            // A GUID-named folder holds only the files this run asks for, so the listing shows
            // exactly those.
            string dir = Path.Combine(Path.GetTempPath(), "addon" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                File.Copy(Path.Combine(Bin, "TestAddon.exe"), Path.Combine(dir, "TestAddon.exe"));
                foreach (string f in files)
                {
                    // Names not built next to the tests, such as broken.dll, become text files, so
                    // the check sees a file that is not an assembly.
                    if (File.Exists(Path.Combine(Bin, f))) File.Copy(Path.Combine(Bin, f), Path.Combine(dir, f));
                    else File.WriteAllText(Path.Combine(dir, f), "not an assembly");
                }
                // script -qec runs mono on a pseudo-terminal and sends its typescript to
                // /dev/null; the single quotes keep a path with spaces as one argument.
                var psi = new ProcessStartInfo("script", "-qec \"mono '" + Path.Combine(dir, "TestAddon.exe") + "'\" /dev/null")
                {
                    UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true
                };
                psi.EnvironmentVariables["MONO_IOMAP"] = "all";
                psi.EnvironmentVariables["TERM"] = "xterm";
                using (Process p = Process.Start(psi))
                {
                    p.StandardInput.Write(keys);
                    p.StandardInput.Flush();
                    // Reading starts before the wait, so a full output pipe cannot stall the child
                    // until the timeout.
                    var output = p.StandardOutput.ReadToEndAsync();
                    // After 30 seconds the process is killed and the output so far becomes the
                    // exception message.
                    if (!p.WaitForExit(30000)) { p.Kill(); throw new TimeoutException(output.Result); }
                    p.StandardInput.Close();
                    // The terminal turns \n into \r\n, so carriage returns are dropped before
                    // matching lines.
                    return output.Result.Replace("\r", "");
                }
            }
            finally { Directory.Delete(dir, true); }
        }

        [Fact]
        public void ListsDllsAndEnterRunsTheAddon()
        {
            // Class_Language.dll is a real assembly yet is reported False, like the text file
            // broken.dll.
            string o = Run("\r\r", "SampleAddon.dll", "Class_Language.dll", "broken.dll");
            Assert.Contains("xShredder: testing a addon form version 4.x.x.x >> ", o);
            Assert.Contains("Check DLL:   True\tSampleAddon.dll", o);
            Assert.Contains("Check DLL:   False\tClass_Language.dll", o);
            Assert.Contains("Check DLL:   False\tbroken.dll", o);
            Assert.Contains("Press -Enter to execute the addon, -ESC to Exit >> ", o);
            Assert.Contains("Executing:\t\tSampleAddon.dll\nSampleAddon: InitAddon ran", o);
        }

        [Fact]
        public void EscExitsWithoutRunning()
        {
            string o = Run("\u001b", "SampleAddon.dll");
            Assert.Contains("Check DLL:   True\tSampleAddon.dll", o);
            Assert.DoesNotContain("Executing:", o);
        }

        // The Delete.ini check builds its path with "\\": MONO_IOMAP must map it for the add-on to be skipped.
        [Fact]
        public void DeleteIniDisablesTheAddons()
        {
            string o = Run("\r", "SampleAddon.dll", "Delete.ini");
            Assert.Contains("Check DLL:   False\tSampleAddon.dll", o);
            Assert.Contains("Press -Enter  to Exit >> ", o);
            Assert.DoesNotContain("InitAddon ran", o);
        }

        [Fact]
        public void AddonWithoutInitAddonReportsTheError()
        {
            string o = Run("\r\r", "NoInitAddon.dll");
            Assert.Contains("Check DLL:   True\tNoInitAddon.dll", o);
            Assert.Contains("Executing:\t\tNoInitAddon.dll", o);
            // The missing InitAddon shows up as a NullReferenceException in the output.
            Assert.Contains("System.NullReferenceException", o);
        }
    }
}
