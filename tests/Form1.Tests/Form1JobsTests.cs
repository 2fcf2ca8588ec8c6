/*
 * Tests the two-pane window's jobs by calling its private handlers by reflection on a form started
 * over the base fixture's left and right folders. A modal dialog is answered through OnDialog,
 * which must be armed before the handler that opens it, since that handler blocks until the dialog
 * closes. Background moves, copies and reloads are awaited with WaitFor before the panes are
 * checked. Texts are compared with what the language table returns, so no assertion fixes a
 * translated string.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using xShredder;
using Xunit;

namespace Form1Tests
{
    // The jobs of the two-pane window, each through the handlers its menu, button or list calls.
    public class Form1JobsTests : Form1TestBase
    {
        /// <summary>
        /// Reads the same language table the form uses, by language name and entry index.
        /// </summary>
        readonly Class_Language.Language lng = new Class_Language.Language();

        /// <summary>
        /// The left pane is lvLinks1 and the right is lvRechts1. The matching status labels hold
        /// each pane's folder path.
        /// </summary>
        ListView Lv(bool isLeft) => Get<ListView>(form, isLeft ? "lvLinks1" : "lvRechts1");

        ToolStripStatusLabel Lbl(bool isLeft) => Get<ToolStripStatusLabel>(form, isLeft ? "lblleft1" : "lblRight1");

        /// <summary>
        /// Sets the selection to exactly the named items, so a call with no names clears it.
        /// </summary>
        static void Select(ListView lv, params string[] names)
        {
            foreach (ListViewItem item in lv.Items)
            {
                item.Selected = names.Contains(item.Text);
            }
        }

        static string[] Selected(ListView lv) => lv.SelectedItems.Cast<ListViewItem>().Select(i => i.Text).OrderBy(s => s).ToArray();

        [Fact]
        public void DriveButtonOpensTheDriveInThePaneChosenInDlgSelect()
        {
            Start();
            // The drive buttons are named by drive name, so "/" picks the root drive's button.
            ToolStripItem drive = Get<ToolStrip>(form, "ToolDrv1").Items["/"];
            // radioButton2 sends the drive to the right pane.
            OnDialog<dlgSelect>(d => { d.radioButton2.Checked = true; d.AcceptButton.PerformClick(); });
            Call(form, "Drive_Click", drive, EventArgs.Empty);
            Assert.Equal("/", Lbl(false).Text);
            // For a temp path of "/tmp/", Split('/')[1] is "tmp", which must be listed in the
            // right pane now showing "/".
            Assert.Contains(Path.GetTempPath().Split('/')[1], Names(Lv(false)));
            Assert.Equal(left, Lbl(true).Text);

            bool rightPreset = false;
            // The dialog must open with the right pane still chosen. Picking left and then
            // cancelling must change neither the left label nor its listing.
            OnDialog<dlgSelect>(d => { rightPreset = d.radioButton2.Checked; d.radioButton1.Checked = true; d.CancelButton.PerformClick(); });
            Call(form, "Drive_Click", drive, EventArgs.Empty);
            Assert.True(rightPreset);
            Assert.Equal(left, Lbl(true).Text);
            Assert.Equal(new[] { "a.txt", "sub" }, Names(Lv(true)));
        }

        [Fact]
        public void ViewMenuSetsBothPanesAndHiddenEntriesAreShownOnlyWhenSwitchedOn()
        {
            File.WriteAllText(Path.Combine(left, ".secret"), "x");
            Directory.CreateDirectory(Path.Combine(right, ".cache"));
            Start();
            string[] icons = { "Icon1", "Icon2", "Icon3" };
            View[] views = { View.LargeIcon, View.List, View.Details };
            // Going from the last view to the first makes each click a change from the one before.
            // Exactly one of the three items must be checked after each click, with both panes set
            // to its view.
            foreach (int i in new[] { 2, 1, 0 })
            {
                Call(form, icons[i] + "_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { icons[i] }, icons.Where(n => Get<ToolStripMenuItem>(form, n).Checked));
                Assert.Equal(views[i], Lv(true).View);
                Assert.Equal(views[i], Lv(false).View);
            }

            // checked (the default) the loaders skip entries with the H or S attribute; Mono gives dot names H
            ToolStripMenuItem hide = Get<ToolStripMenuItem>(form, "ShowSysfile1");
            // With hiding on, .secret and .cache are missing.
            Assert.Equal(new[] { "a.txt", "sub" }, Names(Lv(true)));
            Assert.Equal(new[] { "b.log" }, Names(Lv(false)));
            // The first click shows the hidden entries in both panes and the second hides them
            // again, with both panes reloaded by the click alone.
            hide.PerformClick();
            Assert.Equal(new[] { ".secret", "a.txt", "sub" }, Names(Lv(true)));
            Assert.Equal(new[] { ".cache", "b.log" }, Names(Lv(false)));
            hide.PerformClick();
            Assert.Equal(new[] { "a.txt", "sub" }, Names(Lv(true)));
            Assert.Equal(new[] { "b.log" }, Names(Lv(false)));
        }

        [Fact]
        public void SelectMenuSelectsFilesFoldersExtensionsAndHighlightsAnExtension()
        {
            // The right pane gets a folder too, so AllFolder has something to select on both
            // sides. The "doc"/"DOC" pair tests case in extension matching.
            Directory.CreateDirectory(Path.Combine(right, "sub"));
            foreach (string dir in new[] { left, right })
            {
                File.WriteAllText(Path.Combine(dir, "c.doc"), "c");
                File.WriteAllText(Path.Combine(dir, "d.DOC"), "d");
            }
            Start();
            // Each tuple holds the pane, the handler suffix, the extension box's name and that
            // pane's own file.
            foreach (var p in new[] { (true, "1", "FeExtLinks1", "a.txt"), (false, "2", "FExtRechts1", "b.log") })
            {
                ListView lv = Lv(p.Item1);
                Call(form, "AllFiles" + p.Item2 + "_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { p.Item4, "c.doc", "d.DOC" }, Selected(lv));
                // AllFolder replaces the file selection instead of adding to it, and
                // InvertSelection then flips back to the files.
                Call(form, "AllFolder" + p.Item2 + "_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "sub" }, Selected(lv));
                Call(form, "InvertSelection" + p.Item2 + "_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { p.Item4, "c.doc", "d.DOC" }, Selected(lv));

                // Clearing first means the extension box's effect is measured on its own.
                Select(lv);
                ToolStripComboBox ext = Get<ToolStripComboBox>(form, p.Item3);
                // Both c.doc and d.DOC are selected, so the extension is matched without regard to
                // case.
                ext.SelectedItem = ".doc";
                Assert.Equal(new[] { "c.doc", "d.DOC" }, Selected(lv));
                // Choosing the box's entry that the language table gives for index 169 in the
                // form's current Sprache must select every entry, folder included.
                ext.SelectedItem = lng.Load_Language(Get<string>(form, "Sprache"), 169);
                Assert.Equal(new[] { p.Item4, "c.doc", "d.DOC", "sub" }, Selected(lv));

                // The highlight filter colours matching files red and others LightGray.
                // RemoveFilter must set every entry back to black, the folder too.
                Get<ToolStripComboBox>(form, "cbFilter" + p.Item2).SelectedItem = ".doc";
                Func<string, Color> color = n => lv.Items.Cast<ListViewItem>().Single(i => i.Text == n).ForeColor;
                Assert.Equal(new[] { Color.LightGray, Color.Red, Color.Red }, new[] { p.Item4, "c.doc", "d.DOC" }.Select(color));
                Call(form, "RemoveFilter" + p.Item2 + "_Click", null, EventArgs.Empty);
                Assert.All(new[] { p.Item4, "c.doc", "d.DOC", "sub" }.Select(color), c => Assert.Equal(Color.Black, c));
            }
        }

        [Fact]
        public void FavouritesAreSavedOnceOpenedInAPaneAndRemoved()
        {
            // The favourites file name is appended to work, which is why work ends with a
            // separator. WorkDir is set before Start so the file lands under root.
            string work = root + Path.DirectorySeparatorChar, favs = work + "xExplorer.Favorites";
            Set(form, "WorkDir", work);
            Start();
            Call(form, "FavoSave1_Click", null, EventArgs.Empty);
            // Saving the left folder twice must store it once. Entering the right pane makes it
            // the active one, so the third save adds right after left.
            Call(form, "FavoSave1_Click", null, EventArgs.Empty);
            Call(form, "lvRechts1_MouseEnter", null, EventArgs.Empty);
            Call(form, "FavoSave1_Click", null, EventArgs.Empty);
            Assert.Equal(new[] { left, right }, File.ReadAllLines(favs));

            // Opening the Edit menu rebuilds the favourite items, each named by its path.
            Call(form, "mnuEdit1_DropDownOpening", null, EventArgs.Empty);
            ToolStripItemCollection open = Get<ToolStripMenuItem>(form, "FavoOpen1").DropDownItems;
            Assert.Equal(new[] { left, right }, open.Cast<ToolStripItem>().Select(i => i.Name));
            // Favourite 1 is the right folder, and radioButton1 opens it in the left pane.
            OnDialog<dlgSelect>(d => { d.radioButton1.Checked = true; d.AcceptButton.PerformClick(); });
            open[1].PerformClick();
            Assert.Equal(right, Lbl(true).Text);
            Assert.Equal(new[] { "b.log" }, Names(Lv(true)));

            Get<ToolStripMenuItem>(form, "FavoRemove1").DropDownItems[0].PerformClick();
            Assert.Equal(new[] { right }, File.ReadAllLines(favs));
            Call(form, "mnuEdit1_DropDownOpening", null, EventArgs.Empty);
            // The rebuilt list is checked through the earlier reference, so the rebuild must
            // refill the same DropDownItems collection.
            Assert.Equal(new[] { right }, open.Cast<ToolStripItem>().Select(i => i.Name));
        }

        [Fact]
        public void CutMovesToTheOtherPaneAndADropFromThereCopiesBack()
        {
            Start();
            Select(Lv(true), "a.txt");
            // Cut on the left pane moves the file into the right pane's folder. Both panes update
            // asynchronously, so the test waits for both changes.
            Call(form, "btnCut1_Click", null, EventArgs.Empty);
            WaitFor(() => Names(Lv(false)).Contains("a.txt") && !Names(Lv(true)).Contains("a.txt"));
            Assert.False(File.Exists(Path.Combine(left, "a.txt")));
            Assert.Equal("hello", File.ReadAllText(Path.Combine(right, "a.txt")));
            Assert.Equal(new[] { "sub" }, Names(Lv(true)));
            Assert.Equal(new[] { "a.txt", "b.log" }, Names(Lv(false)));

            // the right list starts the drag (ItemDrag: GetSource = ssRight, data = the list) and it is dropped on the left one
            Select(Lv(false), "b.log");
            // LvSouce is a private nested enum, so its ssRight value is parsed by name through
            // reflection.
            Set(form, "GetSource", Enum.Parse(typeof(Form1).GetNestedType("LvSouce", BindingFlags.NonPublic), "ssRight"));
            // The drag data is the right list itself, with Move allowed and no effect chosen yet.
            DragEventArgs drop = new DragEventArgs(new DataObject(Lv(false)), 0, 10, 10, DragDropEffects.Move, DragDropEffects.None);
            Call(form, "lvLinks1_DragOver", Lv(true), drop);
            Assert.Equal(DragDropEffects.All, drop.Effect);
            // The drop copies: b.log appears on the left with its content, and stays on the right.
            Call(form, "lvLinks1_DragDrop", Lv(true), drop);
            WaitFor(() => Names(Lv(true)).Contains("b.log"));
            Assert.Equal("x", File.ReadAllText(Path.Combine(left, "b.log")));
            Assert.True(File.Exists(Path.Combine(right, "b.log")));
            Assert.Equal(new[] { "b.log", "sub" }, Names(Lv(true)));
        }

        [Fact]
        public void OnlyDeleteAndRecycleBinRemoveJustTheSelectedEntries()
        {
            // Names sharing the prefix r2.doc check that only the exact selected name is removed.
            // in.txt makes sub non-empty, so the folder delete must be recursive.
            foreach (string n in new[] { "r2.doc", "r2.doc.old", "r22.doc" })
            {
                File.WriteAllText(Path.Combine(left, n), n);
            }
            File.WriteAllText(Path.Combine(left, "sub", "in.txt"), "in");
            // The unique content marks this run's file inside a recycle bin that other runs may
            // share.
            string mine = Guid.NewGuid().ToString();
            File.WriteAllText(Path.Combine(right, "r2.doc"), mine);
            File.WriteAllText(Path.Combine(right, "r2.doc.bak"), mine + ".bak");
            // Picks the longest drive name that right begins with, the mount holding it. With "/"
            // and "/tmp/" both matching, "/tmp/" is chosen.
            string drive = DriveInfo.GetDrives().Select(d => d.Name).Where(d => right.StartsWith(d)).OrderBy(d => d.Length).Last();
            string bin = Path.Combine(drive, "$RECYCLE.BIN");
            Start();
            try
            {
                Select(Lv(true), "r2.doc", "sub");
                // The left pane's delete removes the file and the whole folder at once, and the
                // pane then reloads to the three remaining entries.
                Call(form, "mnuDel1_Click", null, EventArgs.Empty);
                Assert.False(File.Exists(Path.Combine(left, "r2.doc")));
                Assert.False(Directory.Exists(Path.Combine(left, "sub")));
                Assert.True(File.Exists(Path.Combine(left, "r2.doc.old")));
                Assert.True(File.Exists(Path.Combine(left, "r22.doc")));
                WaitFor(() => Lv(true).Items.Count == 3);
                Assert.Equal(new[] { "a.txt", "r2.doc.old", "r22.doc" }, Names(Lv(true)));

                Select(Lv(false), "r2.doc");
                Call(form, "mnuTrash2_Click", null, EventArgs.Empty);
                Assert.False(File.Exists(Path.Combine(right, "r2.doc")));
                Assert.True(File.Exists(Path.Combine(right, "r2.doc.bak")));
                // Exactly one r2.doc* file in the bin must hold this run's content, while
                // r2.doc.bak stays in place.
                Assert.Single(Directory.GetFiles(bin, "r2.doc*"), f => File.ReadAllText(f) == mine);
                WaitFor(() => Lv(false).Items.Count == 2);
                Assert.Equal(new[] { "b.log", "r2.doc.bak" }, Names(Lv(false)));
            }
            finally
            {
                // Only files whose content starts with this run's Guid are removed, so other
                // entries in the bin are left alone.
                foreach (string f in Directory.Exists(bin) ? Directory.GetFiles(bin, "r2.doc*") : new string[0])
                {
                    if (File.ReadAllText(f).StartsWith(mine)) File.Delete(f);
                }
            }
        }

        [Fact]
        public void LanguageBoxSwitchesTheWindowTexts()
        {
            Start();
            // Choosing the language in the box switches the texts straight away, with no further
            // call.
            Get<ToolStripComboBox>(form, "cbLang1").SelectedItem = "Deutsch";
            // Each pair is a control name and the language entry its text must now show.
            foreach (var t in new[] { ("File1", 22), ("Icon1", 136), ("mnuEdit1", 141), ("lblInfoText1", 60), ("btnCopyLeft1", 143), ("mnuTrash1", 149) })
            {
                Assert.Equal(lng.Load_Language("Deutsch", t.Item2), Get<ToolStripItem>(form, t.Item1).Text);
            }
            Assert.Equal(lng.Load_Language("Deutsch", 39), Get<ColumnHeader>(form, "columnHeader1").Text);
            // After reloading the left pane, lblFiles1 shows its entry count (a.txt and sub, so
            // 2), a space and the translated word.
            Call(form, "ReadasThreadLinks");
            Assert.Equal("2 " + lng.Load_Language("Deutsch", 140), Get<ToolStripStatusLabel>(form, "lblFiles1").Text);
        }

        [Fact]
        public void EnteredFolderShowsFilesCreatedAndRenamedFromOutside()
        {
            // A sub folder on the right lets both panes enter one.
            Directory.CreateDirectory(Path.Combine(right, "sub"));
            Start();
            foreach (bool isLeft in new[] { true, false })
            {
                string side = isLeft ? "Links1" : "Rechts1", dir = Path.Combine(isLeft ? left : right, "sub");
                // Opening the sub item enters the folder, and the label then holds its path.
                Call(form, isLeft ? "ExecLinks" : "ExecRechts", Lv(isLeft).Items.Cast<ListViewItem>().Single(i => i.Text == "sub"));
                Assert.Equal(dir, Lbl(isLeft).Text);
                File.WriteAllText(Path.Combine(dir, "n.txt"), "n");
                // The file is created from outside the form, so it can only show up through the
                // pane's watcher.
                WaitFor(() => Names(Lv(isLeft)).Contains("n.txt"));
                Assert.Equal(new[] { "n.txt" }, Names(Lv(isLeft)));

                // Mono's watcher reports a rename as created + deleted; Windows' raises Renamed, given here before those arrive
                File.Move(Path.Combine(dir, "n.txt"), Path.Combine(dir, "renamed.txt"));
                Call(form, "FileWatch" + side + "_Renamed", null, new RenamedEventArgs(WatcherChangeTypes.Renamed, dir, "renamed.txt", "n.txt"));
                Assert.Equal(new[] { "renamed.txt" }, Names(Lv(isLeft)));
            }
            // the entered folder removed from outside: reading it again leaves it gone and the pane empty
            Directory.Delete(Path.Combine(right, "sub"), true);
            Call(form, "ReadasThreadRight");
            Assert.False(Directory.Exists(Path.Combine(right, "sub")));
            // Reading a folder that no longer exists must not create it again and leaves the pane
            // without items.
            Assert.Empty(Lv(false).Items);
        }

        [Fact]
        public void GoToMovesOnlyTheActivePane()
        {
            Start();
            // The lambda captures target, so assigning a new value later changes what the next
            // dialog is answered with.
            string target = Path.Combine(left, "sub");
            // Mono's FolderBrowserDialog runs in a DialogForm whose owner is the dialog: pick the folder, then OK
            Action<Form> pick = d =>
            {
                ((FolderBrowserDialog)d.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(d)).SelectedPath = target;
                d.DialogResult = DialogResult.OK;
            };
            // Entering the right list makes it the pane that go-to acts on.
            Call(form, "lvRechts1_MouseEnter", null, EventArgs.Empty);
            OnDialog(pick);
            // The folder chosen in the dialog opens only in the active pane.
            Call(form, "lblInfoText1_Click", null, EventArgs.Empty);
            Assert.Equal(target, Lbl(false).Text);
            Assert.Equal(left, Lbl(true).Text);

            // a copy from the left list marks it active too, while the right one keeps the colour
            Select(Lv(true), "a.txt");
            Call(form, "btnCopyLeft1_Click", null, EventArgs.Empty);
            Assert.Equal(Lv(true).BackColor, Lv(false).BackColor);
            target = root;
            OnDialog(pick);
            Call(form, "lblInfoText1_Click", null, EventArgs.Empty);
            // The left pane now shows root, which holds only the left and right folders.
            Assert.Equal(root, Lbl(true).Text);
            Assert.Equal(Path.Combine(left, "sub"), Lbl(false).Text);
            Assert.Equal(new[] { "left", "right" }, Names(Lv(true)));
        }
    }
}
