using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Wipdisk.Tests
{
    // Drives Wipdisk's own Form1 through its private handlers, as the buttons do.
    public class WipdiskTests
    {
        static object Field(Form f, string name) =>
            typeof(Wipdisk.Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);

        static void Call(Form f, string name, params object[] args) =>
            typeof(Wipdisk.Form1).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, args);

        // A folder stands for the drive; its name ends in the separator, as Windows names a drive root.
        // Kept short: the tray icon's text carries the drive name and takes less than 64 characters.
        [Fact]
        public void SaveWritesContinuesAndClearDeletesTheWipeFile()
        {
            string dir = Path.Combine(Path.GetTempPath(), "wd" + Guid.NewGuid().ToString("N").Substring(0, 8)) + Path.DirectorySeparatorChar;
            string wipeFile = dir + "xShredder.$$$";
            Directory.CreateDirectory(dir);
            using (Form1 form = new Form1())
            {
                try
                {
                    var drive = new ToolStripButton { ToolTipText = dir };
                    var label1 = (Label)Field(form, "label1");
                    // 1% of the free space is far more than the test wants: press Stop after 2 MB of each run
                    label1.TextChanged += (s, e) => { if (label1.Text == "2 MB") Call(form, "button2_Click", drive, EventArgs.Empty); };

                    Call(form, "Drive_Click", drive, EventArgs.Empty);
                    Assert.Equal(2L << 20, new FileInfo(wipeFile).Length);
                    Assert.Equal(System.Drawing.Color.Blue, drive.ForeColor);

                    Call(form, "Drive_Click", drive, EventArgs.Empty); // continues the file
                    Assert.Equal(4L << 20, new FileInfo(wipeFile).Length);

                    ((RadioButton)Field(form, "radioButton2")).Checked = true; // Clear
                    Call(form, "Drive_Click", drive, EventArgs.Empty);
                    Assert.False(File.Exists(wipeFile));
                }
                finally
                {
                    Directory.Delete(dir, true);
                }
            }
        }

        // <exe folder>\<user>\<user>.ini, line 7 holds the language; German without the file.
        [Fact]
        public void LanguageComesFromLine7OfTheUserIni()
        {
            var lang = new Class_Language.Language();
            string userDir = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), Environment.UserName);
            string ini = Path.Combine(userDir, Environment.UserName + ".ini");
            Assert.False(File.Exists(ini));
            using (Form1 form = new Form1())
                Assert.Equal(lang.Load_Language("Deutsch", 890), ((RadioButton)Field(form, "radioButton1")).Text);

            bool madeDir = !Directory.Exists(userDir);
            Directory.CreateDirectory(userDir);
            try
            {
                File.WriteAllLines(ini, new[] { "1", "2", "3", "4", "5", "6", "English" });
                using (Form1 form = new Form1())
                {
                    Assert.Equal(lang.Load_Language("English", 890), ((RadioButton)Field(form, "radioButton1")).Text);
                    Assert.Equal(lang.Load_Language("English", 895), ((CheckBox)Field(form, "checkBox1")).Text);
                }
            }
            finally
            {
                File.Delete(ini);
                if (madeDir) Directory.Delete(userDir);
            }
        }
    }
}
