/*
 * These tests drive xExplorer's dialogs end to end on two temp folders that serve as the left and
 * right panes. Each test opens Form1 and selects items. It then arms a callback for the dialog it
 * expects and calls Form1's private click handler through reflection. Finally it checks the
 * folders and the pane lists. A timer started in the constructor closes every visible message box
 * and records its text, so tests can count the boxes. An exception thrown in a dialog callback is
 * stored and rethrown only after the handler returns, because the callback runs inside the
 * dialog's message loop.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using xShredder;

// The dialogs of xExplorer's window (Form1), opened through Form1's own handlers. A modal dialog is
// driven by a WinForms timer that ticks inside its ShowDialog loop; message boxes are closed the same way.
public class DialogsTests : IDisposable
{
    /// <summary>
    /// A unique root for each test instance. Dispose deletes it and ignores any error.
    /// </summary>
    private readonly string root = Path.Combine(Path.GetTempPath(), "dlgtests_" + Guid.NewGuid().ToString("N"));
    private readonly string left;
    private readonly string right;
    private Form1 form;
    /// <summary>
    /// Set from a timer tick when a dialog callback throws. It is read by Rethrow.
    /// </summary>
    private Exception pending;
    /// <summary>
    /// One entry for each message box closed. Tests assert how many boxes appeared.
    /// </summary>
    private readonly List<string> messages = new List<string>();
    /// <summary>
    /// It ticks only while a message loop runs: ShowDialog, MessageBox.Show or DoEvents.
    /// </summary>
    private readonly Timer boxCloser = new Timer { Interval = 50 };
    /// <summary>
    /// Every dialog a callback reached, so Dispose can release them.
    /// </summary>
    private readonly List<Form> dialogs = new List<Form>();

    public DialogsTests()
    {
        left = Path.Combine(root, "L");
        right = Path.Combine(root, "R");
        Directory.CreateDirectory(left);
        Directory.CreateDirectory(right);
        boxCloser.Tick += (s, e) =>
        {
            // Copied with ToList, because closing a form changes Application.OpenForms during the
            // loop.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                // Boxes are matched by a type name containing "MessageBox", and only while
                // visible.
                if (f.GetType().Name.Contains("MessageBox") && f.Visible)
                {
                    // The texts of the box's direct controls, joined with spaces.
                    messages.Add(string.Join(" ", f.Controls.Cast<Control>().Select(c => c.Text)));
                    f.Close();
                }
            }
        };
        boxCloser.Start();
    }

    public void Dispose()
    {
        // Stopped first, so no tick runs against forms being disposed below.
        boxCloser.Stop();
        dialogs.ForEach(d => d.Dispose());     // Form1 does not dispose them; Mono's finalizer would
        if (form != null) form.Dispose();
        try { Directory.Delete(root, true); } catch (Exception) { }
    }

    private static object Get(object o, string name)
    {
        // Reads a public or private instance field by name. A misspelled name makes GetField
        // return null, and the test then fails with a NullReferenceException.
        return o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
    }

    private static object Call(object o, string name, params object[] args)
    {
        // GetMethod by name alone throws AmbiguousMatchException if the method is overloaded.
        return o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);
    }

    private static void Click(object o, string name)
    {
        // Calls a handler the way a click would. For example, Click(form, "Info1") invokes
        // form.Info1_Click(form, EventArgs.Empty).
        Call(o, name + "_Click", o, EventArgs.Empty);
    }

    /// <summary>
    /// lvLinks1 is the left pane's list and lvRechts1 the right one.
    /// </summary>
    private ListView Lv(bool isLeft) { return (ListView)Get(form, isLeft ? "lvLinks1" : "lvRechts1"); }

    /// <summary>Form1 shown on the two folders.</summary>
    private void OpenForm1()
    {
        // The pane folders are set through the status labels before Show, because the panes load
        // on Shown.
        form = new Form1();
        ((ToolStripItem)Get(form, "lblleft1")).Text = left;
        ((ToolStripItem)Get(form, "lblRight1")).Text = right;
        form.Show();                             // Form1_Shown loads both panes, the left one active
        // Pumps queued events so the panes are filled before a test selects items.
        Application.DoEvents();
    }

    private void Select(bool isLeft, params string[] names)
    {
        foreach (ListViewItem it in Lv(isLeft).Items)
        {
            // Each item is set, not only the named ones, so calling with no names clears the
            // selection.
            it.Selected = names.Contains(it.Text);
        }
    }

    private string[] Items(bool isLeft) { return Lv(isLeft).Items.Cast<ListViewItem>().Select(i => i.Text).ToArray(); }

    /// <summary>Runs act on the dialog of type T as soon as it is shown, then closes it if still open.</summary>
    private void OnDialog<T>(Action<T> act) where T : Form
    {
        // Armed before the handler runs. The tick fires only once the handler's ShowDialog pumps
        // messages.
        Timer t = new Timer { Interval = 100 };
        t.Tick += (s, e) =>
        {
            // A dialog of type T that is not yet visible is skipped, and the timer keeps polling.
            T d = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
            if (d == null) return;
            // Stopped before act, so a callback that pumps events cannot run a second time.
            t.Stop();
            dialogs.Add(d);
            // The tick runs inside the dialog's loop, not in the test, so the exception is kept
            // for Rethrow.
            try { act(d); } catch (Exception ex) { pending = ex; }
            // Closing ends ShowDialog so the handler returns. A dialog the callback already closed
            // is left alone.
            if (!d.IsDisposed && d.Visible) d.Close();
        };
        t.Start();
    }

    /// <summary>Lets the panes' FileSystemWatchers deliver their events until done holds (at most 5 s).</summary>
    private static void WaitFor(Func<bool> done)
    {
        // At most 100 rounds of 50 ms, and it ends early once done holds. A timeout does not fail
        // here; the caller's assert reports it.
        for (int i = 0; i < 100 && !done(); i++)
        {
            System.Threading.Thread.Sleep(50);
            Application.DoEvents();
        }
    }

    /// <summary>
    /// The dialog-side exception becomes the inner exception of the test failure.
    /// </summary>
    private void Rethrow() { if (pending != null) throw new Exception("in dialog", pending); }

    [Fact]
    public void Shred_SelectionOfPane_FilesAndFoldersGone()
    {
        File.WriteAllText(Path.Combine(left, "a.txt"), "secret");
        File.WriteAllText(Path.Combine(left, "keep.txt"), "keep");
        Directory.CreateDirectory(Path.Combine(left, "sub", "deep"));
        File.WriteAllText(Path.Combine(left, "sub", "c.txt"), "secret");
        File.WriteAllText(Path.Combine(left, "sub", "deep", "d.txt"), "secret");
        OpenForm1();
        // One file and one folder are selected. The dialog must list 2 rows, so the folder is one
        // entry, not its three files.
        Select(true, "a.txt", "sub");
        int rows = -1;
        // After counting the rows, the callback presses button2 and pumps events while the dialog
        // is still open.
        OnDialog<dlgTrash>(d => { rows = d.listView1.Items.Count; d.button2.PerformClick(); Application.DoEvents(); });
        Click(form, "mnuxShredder1");
        Rethrow();
        Assert.Equal(2, rows);
        Assert.False(File.Exists(Path.Combine(left, "a.txt")));
        Assert.False(Directory.Exists(Path.Combine(left, "sub")));
        Assert.True(File.Exists(Path.Combine(left, "keep.txt")));
        // The pane shows the removal without WaitFor.
        Assert.Equal(new[] { "keep.txt" }, Items(true));
    }

    [Fact]
    public void Trash_ReadIni_TakesMethodAndBlockOrKeepsDefaults()
    {
        string ini = Path.Combine(root, "xShredder.ini");
        // The lines come as header and value pairs. "Gutmann" is taken, while the Block value
        // "nonsense" leaves FileBlock at GREAT_FILE.
        File.WriteAllLines(ini, new[] { "1;Language", "English", "3;Method", "Gutmann", "5;Block", "nonsense" });
        dlgTrash t = new dlgTrash();
        t.ReadIni(ini);
        Assert.Equal(Fileutils.Security.Shredder.ShredMethod.Gutmann, t.ShredMethod);
        Assert.Equal(Fileutils.Security.Shredder.File_Block.GREAT_FILE, t.FileBlock);
        t.Dispose();
    }

    [Fact]
    public void Rename_SeveralSelectedItems_OneByOne()
    {
        File.WriteAllText(Path.Combine(right, "x1.txt"), "1");
        File.WriteAllText(Path.Combine(right, "x2.txt"), "2");
        File.WriteAllText(Path.Combine(right, "taken.txt"), "3");
        OpenForm1();
        Select(false, "x1.txt", "x2.txt");
        OnDialog<dlgRename>(d =>
        {
            d.textBox1.Text = "taken.txt";
            Click(d, "button1");                 // refused: the name exists
            d.textBox1.Text = "y1.txt";
            Click(d, "button1");
            d.textBox1.Text = "y2.txt";
            Click(d, "button1");
        });
        Click(form, "btnRename2");
        Rethrow();
        // The one message is the refusal of "taken.txt". The same dialog then renames x1 and x2 in
        // turn.
        Assert.Single(messages);
        Assert.Equal(new[] { "taken.txt", "y1.txt", "y2.txt" }, Directory.GetFiles(right).Select(Path.GetFileName).OrderBy(n => n).ToArray());
        string[] expected = { "taken.txt", "y1.txt", "y2.txt" };
        // The pane updates through its FileSystemWatcher, so the test waits for it. Names are
        // sorted because pane order is not checked.
        WaitFor(() => Items(false).OrderBy(n => n).SequenceEqual(expected));
        Assert.Equal(expected, Items(false).OrderBy(n => n).ToArray());
    }

    [Fact]
    public void NewFolder_InActiveLeftAndRightPane()
    {
        OpenForm1();
        // As the asserts show, the first two handlers create in the active pane and the third in
        // the right pane.
        string[] handlers = { "mnuFolder1", "mnuFolder2", "mnuFolder3" };
        string[] names = { "one", "two", "three" };
        for (int i = 0; i < 3; i++)
        {
            // A fresh local in each round, so each lambda captures its own name.
            string name = names[i];
            OnDialog<dlgCreateFolder>(d => { d.textBox1.Text = name; Click(d, "button1"); });
            Click(form, handlers[i]);
            Rethrow();
        }
        Assert.True(Directory.Exists(Path.Combine(left, "one")));     // the left pane is the active one
        Assert.True(Directory.Exists(Path.Combine(left, "two")));
        Assert.True(Directory.Exists(Path.Combine(right, "three")));
    }

    [Fact]
    public void Properties_OfSelectionAndOfFolder()
    {
        File.WriteAllBytes(Path.Combine(left, "a.bin"), new byte[100]);
        File.WriteAllBytes(Path.Combine(left, "b.exe"), new byte[50]);
        Directory.CreateDirectory(Path.Combine(left, "sub"));
        File.WriteAllBytes(Path.Combine(left, "sub", "c.bin"), new byte[7]);
        File.SetAttributes(Path.Combine(left, "sub", "c.bin"), FileAttributes.ReadOnly);
        OpenForm1();
        Select(true, "a.bin", "sub");
        long[] sel = null, all = null;
        string total = null;
        OnDialog<frmProperty>(p => { sel = new[] { p.FileCount, p.FileSize, p.ReadonlyCount }; total = ((Label)Get(p, "lblTotal1")).Text; });
        Click(form, "FileProperty1");
        Rethrow();
        // No names clears the selection, so the second dialog covers the whole folder.
        Select(true);
        OnDialog<frmProperty>(p => all = new[] { p.FileCount, p.FileSize, p.ExeCount });
        Click(form, "FileProperty1");
        Rethrow();
        // Selection: a.bin (100 bytes) and sub/c.bin (7) give 2 files and 107 bytes, with 1
        // read-only (c.bin). Adding b.exe (50) gives 3 files, 157 bytes and 1 exe.
        Assert.Equal(new long[] { 2, 107, 1 }, sel);
        Assert.False(string.IsNullOrEmpty(total));
        Assert.Equal(new long[] { 3, 157, 1 }, all);
    }

    [Fact]
    public void PhotoView_ActivePanesPicturesOverOtherPane_ClickPreviews()
    {
        foreach (string n in new[] { "p1.png", "p2.jpg" })
        {
            // Two real 40×30 images next to a text file. Only the images must get thumbnails.
            using (Bitmap b = new Bitmap(40, 30)) b.Save(Path.Combine(left, n), n.EndsWith("png") ? ImageFormat.Png : ImageFormat.Jpeg);
        }
        File.WriteAllText(Path.Combine(left, "note.txt"), "x");
        OpenForm1();
        ((ToolStripMenuItem)Get(form, "thumbView1")).Checked = true;
        Click(form, "toolStripMenuItem2");
        Panel strip = (Panel)Get(form, "pnlFiles1");
        crtlThumb[] thumbs = strip.Controls.OfType<crtlThumb>().ToArray();
        Assert.Equal(2, thumbs.Length);
        Panel thumbPanel = (Panel)Get(form, "pnlThumb1");
        Assert.True(thumbPanel.Visible);
        // The thumbnail panel is placed over the other pane, in splitContainer1.Panel2.
        Assert.Same(((SplitContainer)Get(form, "splitContainer1")).Panel2, thumbPanel.Parent);
        Call(thumbs[0], "ShowPicture", thumbs[0], EventArgs.Empty);
        Image shown = ((PictureBox)Get(form, "pictureBox2")).Image;
        // Assert.Same requires the preview to show the thumb's own Image object, not a copy.
        Assert.Same(Get(thumbs[0], "Picture"), shown);
        Assert.Equal(40, shown.Width);
    }

    [Fact]
    public void Zip_OfSelection_HoldsFilesAndFolderTree()
    {
        File.WriteAllText(Path.Combine(left, "a.txt"), "aaa");
        File.WriteAllText(Path.Combine(left, "skip.txt"), "no");
        Directory.CreateDirectory(Path.Combine(left, "sub", "deep"));
        File.WriteAllText(Path.Combine(left, "sub", "deep", "d.txt"), "ddd");
        OpenForm1();
        Select(true, "a.txt", "sub");
        string zip = Path.Combine(right, "L.zip");
        // The last argument is true. Entries are relative to the left folder and use forward
        // slashes, and the unselected skip.txt stays out.
        Call(form, "MakeZip", Lv(true), zip, left, true);
        Assert.False(((Panel)Get(form, "panel2")).Visible);
        using (ZipArchive z = ZipFile.OpenRead(zip))
        {
            // Exactly two entries, so the folder tree is stored as its files with no directory
            // entries.
            Assert.Equal(new[] { "a.txt", "sub/deep/d.txt" }, z.Entries.Select(e => e.FullName).OrderBy(n => n).ToArray());
            using (StreamReader r = new StreamReader(z.GetEntry("sub/deep/d.txt").Open())) Assert.Equal("ddd", r.ReadToEnd());
        }
        // an archive that cannot be written is reported, and both panes work again
        Lv(true).Enabled = Lv(false).Enabled = false; // as the zip menu leaves them
        // The "gone" folder does not exist, so writing fails. The failure shows exactly one
        // message and must re-enable both panes.
        Call(form, "MakeZip", Lv(true), Path.Combine(root, "gone", "L.zip"), left, true);
        Assert.Single(messages);
        Assert.True(Lv(true).Enabled && Lv(false).Enabled);
    }

    [Fact]
    public void About_ShowsVersionAndLicenceOrFileNotFound()
    {
        OpenForm1();
        string version = null, licence = null;
        OnDialog<dlgInfo>(d => { version = d.label1.Text; licence = d.richTextBox1.Text; });
        Click(form, "Info1");
        Rethrow();
        // The label must end with " v" followed by Form1's Version field.
        Assert.EndsWith(" v" + (string)Get(form, "Version"), version);
        string lic = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Lizenz-ENG.rtf");
        // Which check applies depends on whether Lizenz-ENG.rtf sits beside the test executable.
        Assert.True(File.Exists(lic) ? licence.Length > 0 : licence.StartsWith("File not found"), licence);
    }

    [Fact]
    public void RenameEraseJob_RefusesBadAndExistingNames_ReturnsNewShdName()
    {
        string job = Path.Combine(root, "job1.shd");
        File.WriteAllText(job, "");
        File.WriteAllText(Path.Combine(root, "job2.shd"), "");
        dlgRename d = new dlgRename("English", job);
        d.Show();
        // A name with ':' is reverted at once to "job1", the base name without ".shd".
        d.textBox1.Text = "bad:name";
        Assert.Equal("job1", d.textBox1.Text);
        // An existing job name is refused: no OK, and the text is reset.
        d.textBox1.Text = "job2";
        Click(d, "button1");
        Assert.NotEqual(DialogResult.OK, d.DialogResult);
        Assert.Equal("job1", d.textBox1.Text);
        // The typed ".txt" is dropped, and the result keeps ".shd" in the job's folder.
        d.textBox1.Text = "job3.txt";
        Click(d, "button1");
        Assert.Equal(DialogResult.OK, d.DialogResult);
        // Backslashes are replaced so the path compares equal on either separator.
        Assert.Equal(Path.Combine(root, "job3.shd"), d.NewFilename.Replace('\\', '/'));
        d.Dispose();
        d = new dlgRename("English", job); // the name left as it is: closes without OK or a message
        d.Show();
        Click(d, "button1");
        Assert.False(d.Visible);
        Assert.NotEqual(DialogResult.OK, d.DialogResult);
        // Still 2 after this last click, so leaving the name unchanged shows no box.
        Assert.Equal(2, messages.Count);
        d.Dispose();
    }
}
