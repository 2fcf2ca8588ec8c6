/*
 * Drives the Windows Forms screens of the shredder application end to end, then checks on disk
 * what each one did. Every test builds a screen as a host would and clicks its buttons through
 * private fields fetched by reflection. Each instance has a temp folder for fixtures and a links
 * folder under /var/tmp, and Dispose removes both. Trashed puts files into the recycle folder of
 * "/" and hard-links them from the links folder. Overwritten can then tell whether shredding
 * rewrote their content, even after the original name was deleted. OnDialog arms a timer before
 * any click that opens a modal dialog, because such a click does not return until the dialog
 * closes.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using xShredder;
using xShredder_win;
using Xunit;

namespace Screens.Tests
{
    /// <summary>
    /// 007's host screens, opened the way the README's host example does, each doing its job.
    /// </summary>
    public class ScreensTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "screens-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
        /// <summary>
        /// Hard links cannot cross file systems, so this folder has to be on the same one as the
        /// recycle folder of "/".
        /// </summary>
        private readonly string links = Path.Combine("/var/tmp", "screens-" + Guid.NewGuid().ToString("N"));
        private readonly string bin = "/$RECYCLE.BIN"; // the recycle folder of drive "/" (stubs/winapi)

        public ScreensTests()
        {
            Directory.CreateDirectory(dir);
            Directory.CreateDirectory(links);
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
            Directory.Delete(links, true);
        }

        private static T Get<T>(object o, string name)
        {
            // Looks the field up on the runtime type, public or not; a wrong name gives null from
            // GetField and then a NullReferenceException, and a wrong T gives an
            // InvalidCastException.
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>Runs act on the next modal T the screen opens (from that dialog's own loop).</summary>
        private static void OnDialog<T>(Action<T> act) where T : Form
        {
            // A Windows Forms timer ticks on the UI thread, so it keeps firing inside the modal
            // loop that the screen's click starts.
            Timer t = new Timer { Interval = 50 };
            t.Tick += (s, e) =>
            {
                // Only a visible instance counts, so a dialog that is created but not yet shown is
                // picked up on a later tick, 50 ms on.
                T d = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (d == null) return;
                // Stopping before act runs keeps the handler from firing again while act is
                // closing the dialog.
                t.Stop();
                act(d);
            };
            t.Start();
        }

        /// <summary>A file in the recycle folder plus a hard link to it outside, to see whether it was overwritten.</summary>
        private string Trashed(string sub, string name)
        {
            // The first file of a test clears the whole recycle folder so leftovers from earlier
            // tests cannot count; deeper subfolders such as "screens/deeper" leave it as it is.
            if (sub == "screens" && Directory.Exists(bin)) Directory.Delete(bin, true);
            Directory.CreateDirectory(Path.Combine(bin, sub));
            string f = Path.Combine(bin, sub, name);
            // 4096 'A's is the known content that Overwritten compares against.
            File.WriteAllText(f, new string('A', 4096));
            string link = Path.Combine(links, name);
            // ln without -s makes a hard link, which keeps the data reachable after the shredder
            // deletes the original name; the quotes keep each path a single argument.
            Process.Start("ln", "\"" + f + "\" \"" + link + "\"").WaitForExit();
            return link;
        }

        private static bool Overwritten(string link)
        {
            // Any change counts, including a shorter file; a file that was never shredded still
            // reads as 4096 'A's.
            return File.ReadAllText(link) != new string('A', 4096);
        }

        [Fact]
        public void AddCrtlBrowsesAndAddsFolderFileAndMaskEntriesWithTheCount()
        {
            Directory.CreateDirectory(dir + "sub");
            File.WriteAllText(dir + "a.txt", "x");
            // dlgTrash is the list that the add control fills, and its count label is checked at
            // the end.
            dlgTrash list = new dlgTrash();
            list.SetLanguage("English");
            AddCrtl add = new AddCrtl();
            add.NewForm = list;
            add.Sprache = "English";
            // In expert mode adding skips the mask dialog, as the first three rows below show.
            add.ExpertenModus = true;
            add.SetLanguage("English");
            Form host = new Form();
            host.Controls.Add(add);
            host.Show();
            ToolStripStatusLabel path = Get<ToolStripStatusLabel>(add, "lblPath1");
            // The first entry of the drives menu is used; after the click its Name must be the
            // path shown in the status label.
            ToolStripItem drive = Get<ToolStripDropDownButton>(add, "btnDrives1").DropDownItems[0];
            drive.PerformClick();
            Assert.Equal(drive.Name, path.Text);
            Get<ToolStripButton>(add, "btnHome1").PerformClick();
            Assert.Equal(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), path.Text);
            // a folder that is gone by the time it is listed does not block the next listing
            Assert.ThrowsAny<IOException>(() => add.GetFiles(new DirectoryInfo(dir + "gone")));
            // The folder is listed without its trailing separator, yet the added rows still end in
            // one, e.g. dir + "sub/".
            add.GetFiles(new DirectoryInfo(dir.TrimEnd(Path.DirectorySeparatorChar)));
            ListView lv = Get<ListView>(add, "listView1");
            ToolStripButton addBtn = Get<ToolStripButton>(add, "addBtn1");

            // expert mode: the folder becomes a "*.*" row, the file a row of its own, once
            foreach (string name in new[] { "sub", "a.txt", "a.txt" })
            {
                // Each pass selects exactly one row, found by its text, so the add button acts on
                // that row alone.
                lv.SelectedItems.Clear();
                lv.Items.Cast<ListViewItem>().First(i => i.Text == name).Selected = true;
                addBtn.PerformClick();
            }
            // otherwise dlgExperten asks for folder and mask
            add.ExpertenModus = false;
            lv.SelectedItems.Clear();
            lv.Items.Cast<ListViewItem>().First(i => i.Text == "sub").Selected = true;
            // The handler has to be armed before the click, because the click blocks in the
            // dialog's modal loop until AcceptButton closes it.
            OnDialog<dlgExperten>(d => { d.textBox2.Text = "*.log"; d.AcceptButton.PerformClick(); });
            addBtn.PerformClick();
            host.Close();

            // SubItems[4] is the path column; backslashes become slashes so the comparison matches
            // this platform's separators.
            string[] rows = list.listView1.Items.Cast<ListViewItem>().Select(i => i.Text + "|" + i.SubItems[4].Text.Replace('\\', '/')).ToArray();
            // a.txt was added twice but appears once, and the folder gives a "*.*" row in expert
            // mode and a "*.log" row through the dialog, in the order they were added.
            Assert.Equal(new[] { "*.*|" + dir + "sub/", "a.txt|" + dir, "*.log|" + dir + "sub/" }, rows);
            Assert.True(list.listView1.Items.Cast<ListViewItem>().All(i => i.Checked));
            // The duplicate is not counted, so the label reads three, not four.
            Assert.Equal("3 Inserted objects", list.lblFileCount1.Text);
        }

        [Fact]
        public void RecyclerShredsEveryFileOfTheRecycleFolderAndEmptiesIt()
        {
            // a lies directly in the screens subfolder and b one level deeper, so the shred has to
            // recurse.
            string a = Trashed("screens", "a.bin"), b = Trashed("screens/deeper", "b.bin");
            dlgRecycler r = new dlgRecycler("English", false);
            r.Location = new Point(100, 100);
            r.Show();
            // button1 runs the whole shred before the click returns; by then the dialog has
            // disposed itself.
            Get<Button>(r, "button1").PerformClick();

            Assert.True(Overwritten(a) && Overwritten(b));
            // Passes whether the recycle folder is gone or just left empty.
            Assert.False(Directory.Exists(bin) && Directory.EnumerateFileSystemEntries(bin).Any());
            Assert.True(r.IsDisposed); // the dialog closes itself when done
        }

        [Fact]
        public void RecyclerStopLetsTheCurrentFileFinishAndShredsNoMore()
        {
            string a = Trashed("screens", "a.bin"), b = Trashed("screens", "b.bin");
            dlgRecycler r = new dlgRecycler("English", false);
            r.Location = new Point(100, 100);
            r.Show();
            // Stop is clicked while the first file is being shredded
            r.BeginInvoke(new Action(() => Get<Button>(r, "button3").PerformClick()));
            Get<Button>(r, "button1").PerformClick();

            // Exactly one of the two files is overwritten: the one in progress finishes and the
            // other stays untouched.
            Assert.Equal(1, new[] { a, b }.Count(Overwritten));
            Assert.True(r.IsDisposed);
        }

        [Fact]
        public void TaskfrmSetsADailyTimeAndSavesTheCheckedJobs()
        {
            // Taskfrm takes its job list, folder and language from static fields, which are set
            // here before the screen is created and shown.
            ListView jobs = new ListView();
            jobs.Items.Add(new ListViewItem(new[] { "Job A", "Browser traces" }, 0));
            jobs.Items.Add(new ListViewItem(new[] { "Job B", "Old logs" }, 1));
            Taskfrm.UserDir = dir;
            Taskfrm.sLV = jobs;
            Taskfrm.Lang = "English";
            Taskfrm t = new Taskfrm();
            t.Show();
            ListView lv = Get<ListView>(t, "lvTask1");
            // The job names show up in the third column, SubItems[2].
            Assert.Equal(new[] { "Job A", "Job B" }, lv.Items.Cast<ListViewItem>().Select(i => i.SubItems[2].Text));

            lv.Items[1].Selected = true;
            // Only the time of day matters here: 08:15 comes back as "08:15:00".
            OnDialog<dlgTimer>(d => { d.dateTimePicker1.Value = new DateTime(2000, 1, 1, 8, 15, 0); d.button1.PerformClick(); });
            // OnDoubleClick is protected, so it is invoked through reflection to raise the
            // double-click that opens the timer dialog for the selected row.
            typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(lv, new object[] { EventArgs.Empty });
            // The row becomes "Active" and shows the chosen time in its first two columns.
            Assert.Equal(new[] { "Active", "08:15:00" }, new[] { lv.Items[1].SubItems[0].Text, lv.Items[1].SubItems[1].Text });
            Get<ToolStripMenuItem>(t, "EraseTasks1").PerformClick();
            t.Close();

            // The tasks file holds only Job B, the row that was given a time: first its .shd path
            // under UserDir, then its time.
            Assert.Equal(new[] { dir + "Job B.shd", "08:15:00" }, File.ReadAllLines(dir + "xShredder Tasks.tsk"));
        }

        // The wizard shreds the user's temp, recent-file and browser folders: under Mono they follow
        // XDG_DATA_HOME and XDG_CONFIG_HOME (HOME is read once at start), so both point into a scratch home.
        [Fact]
        public void WizardListsShredsTheChosenItemsAndListsLockedFilesForReboot()
        {
            // the temp folder is the parent of LocalApplicationData + "\Temp", a browser folder the parent of
            // ApplicationData + "\IECompatCache"
            string home = dir + "home/";
            // Both variables are cleared in finally, so later tests see the default folders again.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", home + ".local/share");
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", home + ".config");
            string temp = home + ".local/Temp/";
            Directory.CreateDirectory(temp);
            Directory.CreateDirectory(home + "IECompatCache");
            File.WriteAllText(temp + "old.tmp", "x");
            // locked.tmp is held open during the final shred, so it is expected in the reboot list
            // rather than removed.
            File.WriteAllText(temp + "locked.tmp", "x");
            File.WriteAllText(home + "IECompatCache/cache.dat", "x");
            // This recycled file shows that the final run shreds the Recycle Bin item.
            string a = Trashed("screens", "a.bin");
            dlg_Wizard.Language = "English";
            // The wizard reads its settings from static fields; cbMethode is changed later through
            // the combo box.
            dlg_Wizard.User_Dir = dir;
            dlg_Wizard.cbMethode = 0;
            dlg_Wizard.fBlock = 8;
            dlg_Wizard w = new dlg_Wizard();
            w.sh1 = true; // into subfolders, where the recycle folder keeps its files
            w.sh3 = true;
            w.Show();
            try
            {
                // The first Next builds the tree of cleanable items under a single root node.
                Get<Button>(w, "btnNext").PerformClick();
                TreeNode root = Get<TreeView>(w, "treeView1").Nodes[0];
                Assert.Equal(new[] { "Recycle Bin", "Pagefile", "Temporary Files", "Recently Used Files", "Internet-Explorer" }, root.Nodes.Cast<TreeNode>().Select(n => n.Text));
                // Among its children, the Recycle Bin node lists the recycle folder of "/".
                Assert.Contains(bin, root.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal(new[] { home + ".local/Temp" }, root.Nodes[2].Nodes.Cast<TreeNode>().Select(n => n.Text.Replace('\\', '/')));
                Assert.Equal(new[] { home + "IECompatCache" }, root.Nodes[4].Nodes.Cast<TreeNode>().Select(n => n.Text.Replace('\\', '/')));

                // shred step with the recycle bin ticked, back, untick it: its bins are no longer emptied
                Get<Button>(w, "btnShredd").PerformClick();
                Get<Button>(w, "btnBack").PerformClick();
                Get<Button>(w, "btnNext").PerformClick();
                root = Get<TreeView>(w, "treeView1").Nodes[0];
                foreach (TreeNode bins in root.Nodes[0].Nodes) bins.Checked = false;
                Get<Button>(w, "btnShredd").PerformClick();
                // With every bin unticked, the list of recycle folders to empty stays empty.
                Assert.Empty(Get<ListBox>(w, "lsbRecyler").Items);
                Get<Button>(w, "btnBack").PerformClick();
                Get<Button>(w, "btnNext").PerformClick(); // everything ticked again

                Get<Button>(w, "btnShredd").PerformClick();
                // Choosing another method in the combo box writes through to the static field.
                Get<ComboBox>(w, "CBMethode1").SelectedIndex = 1;
                Assert.Equal(1, dlg_Wizard.cbMethode);
                // FileShare.Read refuses writers, so the shredder cannot rewrite locked.tmp while
                // this stream is open.
                using (new FileStream(temp + "locked.tmp", FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    Get<Button>(w, "button1").PerformClick();
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_DATA_HOME", null);
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", null);
            }

            // The recycled, temp and cache files were all shredded, while the locked file is only
            // named in Reboot.reboot, followed by a second fixed line.
            Assert.True(Overwritten(a));
            Assert.False(File.Exists(temp + "old.tmp") || File.Exists(home + "IECompatCache/cache.dat"));
            Assert.Equal(new[] { temp + "locked.tmp", "HmgIS5Baseline" }, File.ReadAllLines(dir + "Reboot.reboot").Select(l => l.Replace('\\', '/')));
        }
    }
}
