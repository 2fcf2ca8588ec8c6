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
        static void WithDrive(Action<Form1, ToolStripButton, string, Label> test)
        {
            string dir = Path.Combine(Path.GetTempPath(), "wd" + Guid.NewGuid().ToString("N").Substring(0, 8)) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(dir);
            try
            {
                using (Form1 form = new Form1())
                    test(form, new ToolStripButton { ToolTipText = dir }, dir + "xShredder.$$$", (Label)Field(form, "label1"));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void SaveWritesContinuesAndClearDeletesTheWipeFile()
        {
            WithDrive((form, drive, wipeFile, label1) =>
            {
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
            });
        }

        // Pause waits inside the progress update until Continue is pressed; the run then goes on.
        [Fact]
        public void PauseHoldsTheRunUntilContinue()
        {
            WithDrive((form, drive, wipeFile, label1) =>
            {
                var button1 = (Button)Field(form, "button1");
                string pause = button1.Text, whilePaused = null, afterContinue = null;
                long heldAt = -1;
                bool waited = false;
                var handle = form.Handle; // BeginInvoke needs the window
                label1.TextChanged += (s, e) =>
                {
                    if (label1.Text == "1 MB")
                    {
                        // Continue is pressed from the loop that Pause waits in
                        form.BeginInvoke(new Action(() =>
                        {
                            heldAt = new FileInfo(wipeFile).Length;
                            whilePaused = button1.Text;
                            Call(form, "button1_Click", button1, EventArgs.Empty);
                            afterContinue = button1.Text;
                            button1.Text = pause; // ends the wait even if Continue does not
                        }));
                        Call(form, "button1_Click", button1, EventArgs.Empty);
                        waited = afterContinue != null; // Pause returned only after Continue
                    }
                    if (label1.Text == "3 MB") Call(form, "button2_Click", drive, EventArgs.Empty);
                };

                Call(form, "Drive_Click", drive, EventArgs.Empty);
                Assert.True(waited);
                Assert.Equal(1L << 20, heldAt); // nothing written while paused
                Assert.Equal(new Class_Language.Language().Load_Language("Deutsch", 889), whilePaused);
                Assert.Equal(pause, afterContinue);
                Assert.Equal(3L << 20, new FileInfo(wipeFile).Length); // went on after Continue
            });
        }

        // The checkbox deletes the new wipe file after the run, so the drive keeps no wipe file and does not turn blue.
        // (Its other half, deleting the old file first, goes through DriveInfo.Name: "/" under Mono for a folder.)
        [Fact]
        public void DeleteCheckboxLeavesNoWipeFile()
        {
            WithDrive((form, drive, wipeFile, label1) =>
            {
                long written = 0;
                label1.TextChanged += (s, e) =>
                {
                    if (label1.Text != "2 MB") return;
                    written = new FileInfo(wipeFile).Length;
                    Call(form, "button2_Click", drive, EventArgs.Empty);
                };

                ((CheckBox)Field(form, "checkBox1")).Checked = true;
                Call(form, "Drive_Click", drive, EventArgs.Empty);
                Assert.Equal(2L << 20, written);
                Assert.False(File.Exists(wipeFile));
            });
        }

        // `?` shows the help balloon over the slider in the user's language.
        [Fact]
        public void HelpButtonShowsTheBalloonInTheLanguage()
        {
            var lang = new Class_Language.Language();
            WithLanguage("English", form =>
            {
                Call(form, "button3_Click", null, EventArgs.Empty);
                var tip = (ToolTip)Field(form, "toolTip1");
                // Mono's ToolTip keeps the window it shows in tooltip_window
                var balloon = (Control)typeof(ToolTip).GetField("tooltip_window", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(tip);
                Assert.True(balloon.Visible && tip.IsBalloon);
                Assert.Equal(lang.Load_Language("English", 891), tip.ToolTipTitle);
                Assert.Equal(lang.Load_Language("English", 892), balloon.Text);
            });
        }

        // Runs test on a new Form1 with line 7 of <exe folder>\<user>\<user>.ini naming the language; German has no file.
        static void WithLanguage(string language, Action<Form1> test)
        {
            string userDir = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), Environment.UserName);
            string ini = Path.Combine(userDir, Environment.UserName + ".ini");
            Assert.False(File.Exists(ini));
            bool madeDir = !Directory.Exists(userDir);
            if (language != "Deutsch")
            {
                Directory.CreateDirectory(userDir);
                File.WriteAllLines(ini, new[] { "1", "2", "3", "4", "5", "6", language });
            }
            try
            {
                using (Form1 form = new Form1())
                    test(form);
            }
            finally
            {
                File.Delete(ini);
                if (madeDir && Directory.Exists(userDir)) Directory.Delete(userDir);
            }
        }

        // <exe folder>\<user>\<user>.ini, line 7 holds the language; German without the file.
        [Fact]
        public void LanguageComesFromLine7OfTheUserIni()
        {
            var lang = new Class_Language.Language();
            WithLanguage("Deutsch", form =>
                Assert.Equal(lang.Load_Language("Deutsch", 890), ((RadioButton)Field(form, "radioButton1")).Text));
            WithLanguage("English", form =>
            {
                Assert.Equal(lang.Load_Language("English", 890), ((RadioButton)Field(form, "radioButton1")).Text);
                Assert.Equal(lang.Load_Language("English", 895), ((CheckBox)Field(form, "checkBox1")).Text);
            });
        }
    }
}
