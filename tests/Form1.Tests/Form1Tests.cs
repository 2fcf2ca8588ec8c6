/*
 * Checks Form1's basic jobs on the shared fixture. The tests cover the panes' first listing and
 * the copy button, entering a folder from the filesystem root, and the drive bar being rebuilt. A
 * final test writes the ini on close and reads it back into a second form.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using xShredder;
using Xunit;

namespace Form1Tests
{
    public class Form1Tests : Form1TestBase
    {
        [Fact]
        public void StartListsBothFoldersInTheirPanes()
        {
            Start();
            Assert.Equal(new[] { "a.txt", "sub" }, Names(Get<ListView>(form, "lvLinks1")));
            Assert.Equal(new[] { "b.log" }, Names(Get<ListView>(form, "lvRechts1")));
            // The right pane's status counts its single entry, b.log, in the default English text.
            Assert.Equal("1 Object(s)", Get<ToolStripStatusLabel>(form, "lblFile2").Text);
            // At start the left pane is the active one and carries the selection colour.
            Assert.Equal(Get<ListView>(form, "lvLinks1").BackColor, Get<System.Drawing.Color>(form, "SelColor"));
        }

        [Fact]
        public void CopyButtonCopiesTheSelectionToTheRightPaneAndItIsListed()
        {
            Start();
            ListView lv = Get<ListView>(form, "lvLinks1");
            foreach (ListViewItem item in lv.Items)
            {
                item.Selected = item.Text == "a.txt";
            }
            Call(form, "btnCopyLeft1_Click", null, EventArgs.Empty);
            ListView target = Get<ListView>(form, "lvRechts1");
            // The copy lands asynchronously, so the test waits for the second entry on the right.
            // The source file must remain on the left.
            WaitFor(() => target.Items.Count == 2);
            Assert.Equal("hello", File.ReadAllText(Path.Combine(right, "a.txt")));
            Assert.True(File.Exists(Path.Combine(left, "a.txt")));
            Assert.Equal(new[] { "a.txt", "b.log" }, Names(target));
        }

        [Fact]
        public void EnteringAFolderFromTheFileSystemRootOpensIt()
        {
            Start();
            ToolStripStatusLabel lbl = Get<ToolStripStatusLabel>(form, "lblleft1");
            // The left pane is pointed at the filesystem root, for example "/". It is reloaded
            // directly, and its items are read as soon as the call returns.
            lbl.Text = Path.GetPathRoot(root);
            Call(form, "ReadasThreadLinks");
            // The first folder below the root on the way to root. For "/tmp/form1_…" this is
            // "tmp".
            string first = Path.GetFileName(root.Substring(Path.GetPathRoot(root).Length).Split(Path.DirectorySeparatorChar)[0]);
            Call(form, "ExecLinks", Get<ListView>(form, "lvLinks1").Items.Cast<ListViewItem>().First(i => i.Text == first));
            Assert.True(Directory.Exists(lbl.Text));
            // The entered path is the root joined with that name, "/" and "tmp" giving "/tmp",
            // with no doubled separator.
            Assert.Equal(Path.Combine(Path.GetPathRoot(root), first), lbl.Text);
        }

        [Fact]
        public void DriveBarIsRebuiltWhenTheDriveCountChanges()
        {
            Start();
            ToolStrip bar = Get<ToolStrip>(form, "ToolDrv1");
            DriveInfo[] drives = DriveInfo.GetDrives();
            // There is one button per drive, named by drive name, in GetDrives order.
            Assert.Equal(drives.Select(d => d.Name), bar.Items.Cast<ToolStripItem>().Select(i => i.Name));
            // Removing a button makes the counts differ, and the form must rebuild the bar on its
            // own within WaitFor's 5 s.
            bar.Items.RemoveAt(0);
            WaitFor(() => bar.Items.Count == drives.Length);
            Assert.Equal(drives.Select(d => d.Name), bar.Items.Cast<ToolStripItem>().Select(i => i.Name));
        }

        [Fact]
        public void ExitSavesTheIniAndTheNextStartRestoresViewSizeAndFolders()
        {
            Start();
            string work = root + Path.DirectorySeparatorChar;
            // WorkDir is set before Close so the ini is written under root. Icon3 selects the
            // details view.
            Set(form, "WorkDir", work);
            Call(form, "Icon3_Click", null, EventArgs.Empty);
            form.Width = 700;
            form.Height = 500;
            form.Close();
            Assert.True(File.Exists(work + "xExplorer.ini"));

            // The second form is never shown, so ReadIni alone must restore the view item, the
            // view, the size, a manual start position and both folders. The base class disposes
            // only the first form, hence the finally.
            Form1 next = new Form1();
            try
            {
                Call(next, "ReadIni", work + "xExplorer.ini");
                Assert.True(Get<ToolStripMenuItem>(next, "Icon3").Checked);
                Assert.False(Get<ToolStripMenuItem>(next, "Icon1").Checked);
                Assert.Equal(View.Details, Get<ListView>(next, "lvLinks1").View);
                Assert.Equal(new System.Drawing.Size(700, 500), next.Size);
                Assert.Equal(FormStartPosition.Manual, next.StartPosition);
                Assert.Equal(left, Get<ToolStripStatusLabel>(next, "lblleft1").Text);
                Assert.Equal(right, Get<ToolStripStatusLabel>(next, "lblRight1").Text);
            }
            finally
            {
                next.Dispose();
            }
        }
    }
}
