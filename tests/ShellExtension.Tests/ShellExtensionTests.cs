/*
 * Tests the system helpers of ShellExtension: the administrator check, registry Run and RunOnce
 * entries, setting the wallpaper, file version lookup and the after-setup tip dialog. The assembly
 * attribute gives this test assembly a known file version, which GetVersionFromFile must return.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using ShellExtension;
using Xunit;

[assembly: AssemblyFileVersion("4.1.2.3")]

namespace ShellExtension.Tests
{
    public class ShellExtensionTests
    {
        [Fact]
        public void AdminAnswersForRoot()
        {
            // The check must agree with whether the process runs as root.
            Assert.Equal(Environment.UserName == "root", new Admin().IsAnAdministrator());
        }

        [Fact]
        public void RunOnceAndAutostartWriteCheckDelete()
        {
            // Windows always has these keys; a fresh Mono registry does not.
            Registry.CurrentUser.CreateSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run").Close();
            // CreateSubKey also opens a key that already exists, and Close releases the handle at
            // once.
            Registry.CurrentUser.CreateSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\RunOnce").Close();
            // A unique value name keeps runs from seeing each other's entries.
            string app = "xShredderTest" + Guid.NewGuid().ToString("N");

            Autostart.WriteAppinAutostart(app, "/opt/x/xShredder.exe", "-min", false);
            Assert.True(Autostart.CheckAutostart(app));
            // Writing to Run must not add a RunOnce entry, and the reverse is checked below.
            Assert.False(Runonce.CheckAutostart(app));
            using (var key = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run"))
                Assert.Equal("/opt/x/xShredder.exe -min", key.GetValue(app));
            // The stored value is the program and its arguments joined by one space; called with
            // true and empty strings, the same method removes the value.
            Autostart.WriteAppinAutostart(app, "", "", true);
            Assert.False(Autostart.CheckAutostart(app));

            Runonce.WriteAppinRunOnce(app, "/opt/x/xShredder.exe", "/wipe", false);
            Assert.True(Runonce.CheckAutostart(app));
            Assert.False(Autostart.CheckAutostart(app));
            Runonce.WriteAppinRunOnce(app, "", "", true);
            Assert.False(Runonce.CheckAutostart(app));
            Runonce.WriteAppinRunOnce(app, "", "", true); // deleting a missing value is no error
        }

        [Fact]
        public void SetWallpaperTellsTheCallerWhenThePictureCannotBeSaved()
        {
            // Mono has no Windows folder (SpecialFolder.System is ""), so the picture has nowhere to go
            using (var box = new PictureBox { Image = new System.Drawing.Bitmap(4, 4) })
                Assert.ThrowsAny<Exception>(() => new Wallpapper().SetWallpaper(box, Wallpapper.SetWallpapperStyle.Stretched));
        }

        [Fact]
        public void GetVersionFromFileOrDefault()
        {
            var helpers = new Helpers();
            // Reads this test assembly's own file, whose version comes from the attribute above.
            Assert.Equal("4.1.2.3", helpers.GetVersionFromFile(new FileInfo(typeof(ShellExtensionTests).Assembly.Location)));
            Assert.Equal("0.0.0.0", helpers.GetVersionFromFile(new FileInfo(Path.Combine(Path.GetTempPath(), "missing" + Guid.NewGuid().ToString("N") + ".dll"))));
        }

        [Fact]
        public void InfoToolTipShowsTextsAndLinkShowsUpdateText()
        {
            var tip = new Helpers.InfoToolTip();
            // The call returns false, and the dialog it opens stays open without blocking, so it
            // can be found in OpenForms.
            Assert.False(tip.ShowToolTipAfterSetup("English", "Setup done", "Info", "Update text", false, null, FormStartPosition.CenterScreen, false));
            var dlg = Application.OpenForms.OfType<dlgToolTipAfterSetup>().Single();
            Assert.Equal(new[] { "Setup done", "Info", "Update text", "OK", "Do not show this window again.", "Show Update.txt" },
                new[] { dlg.Text, dlg.label1.Text, dlg.textBox1.Text, dlg.button1.Text, dlg.checkBox1.Text, dlg.linkLabel1.Text });
            // The update text box stays hidden until the link is clicked.
            Assert.False(dlg.textBox1.Visible);
            // OnLinkClicked is protected; invoking it raises LinkClicked as a click on the first
            // link would.
            typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(dlg.linkLabel1, new object[] { new LinkLabelLinkClickedEventArgs(dlg.linkLabel1.Links[0]) });
            Assert.True(dlg.textBox1.Visible);
            dlg.button1.PerformClick();
            // OK closes and disposes the dialog.
            Assert.True(dlg.IsDisposed);
        }
    }
}
