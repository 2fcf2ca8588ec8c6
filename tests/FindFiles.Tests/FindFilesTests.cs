/*
 * Tests the FindFiles search panel end to end. Each test builds a throwaway folder tree under its
 * own temp root and opens the panel in a shown SearchHost, with a work folder kept beside that
 * tree. The test sets the panel's private controls and invokes its private click and key handlers
 * by reflection. Results are read back from the panel's list and tree views, from the filter file
 * written to the work folder, and from what the host recorded in Handed and Listed. Dispose closes
 * the host and then deletes the whole root recursively.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using xExplorer;
using Xunit;

namespace FindFilesTests
{
    // Drives the panel through its own handlers, as the buttons do, in a shown SearchHost.
    public class FindFilesTests : IDisposable
    {
        /// <summary>
        /// The Guid in "N" format gives 32 hex digits with no dashes. xUnit builds a new instance
        /// for each test, so no two tests ever share a root.
        /// </summary>
        readonly string root = Path.Combine(Path.GetTempPath(), "findfiles_" + Guid.NewGuid().ToString("N"));
        readonly string work;
        readonly SearchHost host = new SearchHost();
        FindFiles find;

        public FindFilesTests()
        {
            // The trailing separator is needed because file names are later appended directly, as
            // in work + "xPlorer_filter.ini". The work folder lies outside root/tree, so the
            // filter file is never among the search hits.
            work = Path.Combine(root, "work") + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(work);
            host.Show();
            find = host.ShowFind(work);
        }

        public void Dispose()
        {
            host.Dispose();
            Directory.Delete(root, true);
        }

        /// <summary>
        /// Writes a zero-filled file of the given size under root/tree, creating any missing parent
        /// folders, and returns its full path. The rel argument may use forward slashes, as in
        /// "sub/deep/e.log".
        /// </summary>
        string Make(string rel, int size = 10)
        {
            string path = Path.Combine(root, "tree", rel);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllBytes(path, new byte[size]);
            return path;
        }

        /// <summary>
        /// Reads a private instance field of the panel by name. A misspelt name makes GetField
        /// return null, and the call then throws instead of returning a default.
        /// </summary>
        T Get<T>(string field) => (T)typeof(FindFiles).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(find);

        /// <summary>
        /// Calls a private handler with a null sender and either the given args or EventArgs.Empty.
        /// This matches the (object, EventArgs) shape the handlers take.
        /// </summary>
        void Click(string handler, EventArgs e = null) => typeof(FindFiles).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(find, new object[] { null, e ?? EventArgs.Empty });

        // The panel joins folder and name with a backslash (Windows form; MONO_IOMAP maps it here).
        static string Native(string path) => path.Replace('\\', Path.DirectorySeparatorChar);

        /// <summary>
        /// Points the panel at root/tree, types the masks, starts the search and returns the sorted
        /// full paths of the hits. Each path is sub-item 5 (the folder) joined to the item text
        /// (the name) with no separator, so the folder text must already end in one.
        /// </summary>
        string[] Search(string masks)
        {
            find.InitialisiereRootDirs(Path.Combine(root, "tree"));
            Get<TextBox>("textBox1").Text = masks;
            Click("toolStripButton4_Click");
            // The hits are read as soon as Click returns, so the test relies on the search having
            // finished inside the handler.
            return Get<ListView>("listView2").Items.Cast<ListViewItem>().Select(i => Native(i.SubItems[5].Text + i.Text)).OrderBy(p => p).ToArray();
        }

        [Fact]
        public void SearchWithTwoMasksFindsExactlyTheMatchingFiles()
        {
            // Hits sit at three depths, while c.tmp and f.dat are decoys. The mask list ends in
            // ";", and the empty entry after it must add no further matches.
            string[] hits = { Make("a.txt"), Make("b.log"), Make("sub/d.txt"), Make("sub/deep/e.log") };
            Make("c.tmp");
            Make("sub/f.dat");
            Assert.Equal(hits.OrderBy(p => p), Search("*.txt;*.log;"));
            // Summing the children of the top-level tree nodes must give one node per hit, here 4.
            Assert.Equal(4, Get<TreeView>("treeView1").Nodes.Cast<TreeNode>().Sum(n => n.Nodes.Count));
        }

        [Fact]
        public void SizeFilterListsOnlyLargerFiles()
        {
            string[] big = { Make("big.txt", 5000), Make("sub/big2.txt", 3000) };
            Make("small.txt", 10);
            Make("sub/small2.txt", 1024);
            // The expected result keeps the 5000- and 3000-byte files and drops those of 10 and
            // 1024 bytes, so a file of exactly the entered value is left out.
            Get<ComboBox>("cbFsize1").SelectedIndex = 1;
            Get<NumericUpDown>("numericUpDown1").Value = 1024;
            Assert.Equal(big.OrderBy(p => p), Search("*.txt"));
        }

        [Fact]
        public void MasksAreSavedToAndReadFromTheFilterFile()
        {
            // Filling the mask list first guarantees that "*.log" and "*.txt" are among its items
            // before only those two are checked.
            Click("button7_Click");
            CheckedListBox masks = Get<CheckedListBox>("filterlistbox1");
            for (int i = 0; i < masks.Items.Count; i++)
                masks.SetItemChecked(i, masks.Items[i].ToString() == "*.log" || masks.Items[i].ToString() == "*.txt");
            Click("button5_Click");
            // Only the checked masks are written, one per line, in list order.
            Assert.Equal(new[] { "*.log", "*.txt" }, File.ReadAllLines(work + "xPlorer_filter.ini"));
            // A second panel on the same work folder must list exactly the saved masks, read back
            // from the file.
            find = host.ShowFind(work);
            Assert.Equal(new[] { "*.log", "*.txt" }, Get<CheckedListBox>("filterlistbox1").Items.Cast<object>().Select(o => o.ToString()));
        }

        [Fact]
        public void ShreddingHandsTheHostTheCheckedFiles()
        {
            // The names 1.txt and 22.txt differ in length so the later by-name check can match one
            // and not the other.
            string[] files = { Make("1.txt"), Make("22.txt"), Make("sub/3.txt"), Make("sub/4.txt") };
            Search("*.txt");
            foreach (ListViewItem item in Get<ListView>("listView2").Items)
                item.Checked = item.Text == "1.txt" || item.Text == "3.txt";
            // The checked files reach the host through loadContextMenu. Their order follows the
            // list file, so the result is sorted before comparing.
            Click("toolStripButton1_Click");
            Assert.Equal(new[] { files[0], files[2] }, host.Handed.Select(Native).OrderBy(p => p));

            // Tree view: check by name (names shorter than the typed text just stay unchecked).
            Get<CheckBox>("checkBox2").Checked = true;
            // Cleared so the second assertion counts only what the tree-view round hands over.
            host.Handed.Clear();
            Get<ToolStripTextBox>("toolStripTextBox3").Text = "22.txt";
            // Return in the name box checks the entries whose name matches the typed text, here
            // only 22.txt.
            Click("toolStripTextBox3_KeyDown", new KeyEventArgs(Keys.Return));
            Click("toolStripButton1_Click");
            Assert.Equal(new[] { files[1] }, host.Handed.Select(Native));
        }

        [Fact]
        public void OpenInXplorerHandsTheFolderToTheHostAndCloseRestoresIt()
        {
            // Creating sub/a.txt gives the tree a subfolder, which becomes the second entry of the
            // folder list.
            Make("sub/a.txt");
            find.InitialisiereRootDirs(Path.Combine(root, "tree"));
            ListView folders = Get<ListView>("listView1");
            folders.Items[0].Selected = false;
            folders.Items[1].Selected = true;
            Click("openxPlorer1_Click");
            // Opening hands the host the chosen folder and the mask "*.*", joined by one space.
            Assert.Equal(Path.Combine(root, "tree", "sub") + " *.*", host.Listed);
            // Closing the panel must show the host's strips again, re-enable the Find items and
            // dispose the panel itself.
            Assert.True(host.menuStrip1.Visible && host.statusStrip1.Visible && host.Find1.Enabled && host.Find3.Enabled);
            Assert.True(find.IsDisposed);
        }
    }
}
