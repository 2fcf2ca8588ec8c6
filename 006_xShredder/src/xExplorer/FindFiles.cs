/*
 * Provides a search-and-shred panel hosted by an xExplorer window. The user picks a folder through
 * drive buttons and a checked folder list, types one or more file masks, and the control walks the
 * checked folders, collecting matching files into a detail list (listView2) and a tree grouped by
 * folder and mask (treeView1). The search runs on the UI thread in toolStripButton4_Click, which
 * calls WalkDirectoryTree for each folder and mask and polls StopSearch after each
 * Application.DoEvents. Checked results are written as full paths to "xShredder.search" in the
 * work folder and handed to the host's loadContextMenu. updateList then strikes out rows whose
 * files no longer exist. lblStatus1 doubles as the current-folder state, and isRunning blocks
 * folder navigation while a search runs.
 */
#pragma warning disable 0108
namespace xExplorer
{
    using ShellExtension;
    using ShellExtension.SystemImagelist;
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Media;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    /// <summary>
    /// Owns every control it shows. A result row's full path is always rebuilt as the folder column
    /// (sub-item 5) followed by the row text, so every handler that touches files depends on that
    /// column keeping its trailing separator.
    /// </summary>
    public class FindFiles : UserControl
    {
        /// <summary>
        /// Host window. On close its Find1, Find2 and Find3 items are re-enabled and its menu and
        /// status strips made visible again. It also receives the path list file through
        /// loadContextMenu and a folder through ListFiles.
        /// </summary>
        private xExplorer xShredder;
        private ToolStripButton toolStripButton3;
        private ToolStripSeparator toolStripSeparator2;
        private StatusStrip statusStrip1;
        /// <summary>
        /// Result list. Columns by sub-item index: 0 name, 1 type, 2 size, 3 attributes or in-use
        /// text, 4 creation and last-access time, 5 folder with trailing separator.
        /// </summary>
        private ListView listView2;
        private ToolStripButton toolStripButton1;
        private ToolStripSeparator toolStripSeparator1;
        /// <summary>
        /// Besides showing progress, its text is the folder currently listed in listView1.
        /// up1_Click and the Backspace key navigate from it, so the search saves and restores it.
        /// </summary>
        private ToolStripStatusLabel lblStatus1;
        private ToolStripButton toolStripButton2;
        /// <summary>
        /// Helper used here for size text, attribute text, progress percentages and in-use checks.
        /// </summary>
        private Fileutils.Security.Shredder Shredder = new Fileutils.Security.Shredder();
        /// <summary>
        /// Running byte total of every file added to the results, shown in lblBytes1. It is zeroed
        /// by the constructor, the "new" button and the clear prompt at search start. If the user
        /// keeps old results, new hits add onto the old total.
        /// </summary>
        private long FoundBytes;
        /// <summary>
        /// Cancellation flag read by the search loop and the walk after each DoEvents. The stop
        /// button, Escape in any of the three views, and closing all set it. Each search start
        /// clears it again.
        /// </summary>
        private bool StopSearch;
        /// <summary>
        /// True only while toolStripButton4_Click is walking folders. InitialisiereRootDirs returns
        /// at once while it is set, so double-clicks or key presses processed by DoEvents cannot
        /// rebuild the folder list mid-search.
        /// </summary>
        private bool isRunning;
        private Panel panel1;
        private Label label1;
        private Button button1;
        private TextBox textBox1;
        private ToolStripProgressBar Progressbar1;
        private Button button2;
        private SplitContainer splitContainer1;
        private ToolStrip toolStrip1;
        /// <summary>
        /// Folder list: row 0 is the current folder itself and later rows are its immediate
        /// subfolders. Only checked rows are searched.
        /// </summary>
        private ListView listView1;
        private Label label2;
        private Label label3;
        private ToolStrip toolStrip2;
        private ToolStripButton toolStripButton5;
        private ToolStripSeparator toolStripSeparator11;
        /// <summary>
        /// Text lookup by numeric id. Every user-visible string in this control comes from it,
        /// keyed with DefaultLang.
        /// </summary>
        private Class_Language.Language lang = new Class_Language.Language();
        /// <summary>
        /// Language name passed to every lookup. SetLanguage replaces it, so messages shown later
        /// follow the last language set.
        /// </summary>
        private string DefaultLang = "Deutsch";
        private ToolStripSeparator toolStripSeparator9;
        private ColumnHeader columnHeader1;
        private ImageList imgLstDrive;
        private IContainer components;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private ColumnHeader columnHeader7;
        private Button button3;
        private CheckBox checkBox1;
        /// <summary>
        /// Small icons for listView1, keyed by the shell icon index as a string, so each distinct
        /// icon is stored once.
        /// </summary>
        private ImageList imgFolders1;
        private ToolStripButton toolStripButton4;
        /// <summary>
        /// Shell image lists. IconIndex gives an index whose string form serves as the key in
        /// imgFolders1, imgFolders2 and imgFolders3, so an icon is copied in only the first time it
        /// is met.
        /// </summary>
        private ShellExtension.SystemImagelist.SysImageList imgSmall = new SysImageList(SysImageListSize.smallIcons);
        private ShellExtension.SystemImagelist.SysImageList imgLarge1 = new SysImageList(SysImageListSize.largeIcons);
        private StatusStrip statusStrip2;
        private ToolStripStatusLabel lblBytes1;
        private ToolStripStatusLabel lblFound1;
        private ContextMenuStrip mnuFolder1;
        private ToolStripMenuItem open1;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem Close1;
        private ToolStripMenuItem Sel1;
        private ToolStripMenuItem Alles1;
        private ToolStripMenuItem Alles3;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem Alles2;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton up1;
        private ToolStripMenuItem openxPlorer1;
        private ContextMenuStrip MnuSearch;
        private ToolStripMenuItem Open_1;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem Shredding1;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem Suchestarten1;
        private ToolStripMenuItem New_1;
        private ToolStripSeparator toolStripSeparator37;
        private ToolStripMenuItem Fileop1;
        private ToolStripMenuItem rename2;
        private ToolStripSeparator toolStripSeparator27;
        private ToolStripMenuItem copy2;
        private ToolStripMenuItem Cut2;
        private ToolStripSeparator toolStripMenuItem12;
        private ToolStripMenuItem Delete2;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem Exit_1;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripMenuItem Sel2;
        private ToolStripMenuItem Alles_1;
        private ToolStripMenuItem Alles_2;
        private ToolStripMenuItem Alles_3;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripSeparator toolStripMenuItem3;
        private ToolStripMenuItem Erweitert1;
        private ToolStripMenuItem fname1;
        private ToolStripMenuItem fname2;
        private ToolStripTextBox toolStripTextBox1;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripTextBox toolStripTextBox2;
        private CheckBox checkBox2;
        /// <summary>
        /// Large (32 pixel) result icons, kept under the same keys as imgFolders3 so rows and nodes
        /// can switch views without re-keying.
        /// </summary>
        private ImageList imgFolders2;
        private ToolStripButton View1;
        /// <summary>
        /// Small (16 pixel) result icons, used by listView2 in detail view and by treeView1 by
        /// default.
        /// </summary>
        private ImageList imgFolders3;
        /// <summary>
        /// Size test choice. Index 0 means no size test, 1 means larger than, 2 smaller than, 3
        /// equal to numericUpDown1. With nothing selected (index -1), WalkDirectoryTree adds no
        /// file at all.
        /// </summary>
        private ComboBox cbFsize1;
        /// <summary>
        /// Byte threshold for the size test. It is converted to a whole number of bytes with
        /// Convert.ToInt64 each time it is read.
        /// </summary>
        private NumericUpDown numericUpDown1;
        private Label label4;
        /// <summary>
        /// Alternate result view. Each top node is one folder and mask pair; each child is a file
        /// whose ToolTipText holds the full path that shredding reads.
        /// </summary>
        private TreeView treeView1;
        private CheckBox checkBox3;
        private ContextMenuStrip MenuTreeView1;
        private ToolStripMenuItem Open_2;
        private ToolStripSeparator toolStripMenuItem4;
        private ToolStripMenuItem Shredding2;
        private ToolStripSeparator toolStripMenuItem5;
        private ToolStripMenuItem Suchenstarten2;
        private ToolStripSeparator toolStripMenuItem6;
        private ToolStripMenuItem New_2;
        private ToolStripSeparator toolStripMenuItem7;
        private ToolStripMenuItem Sel_2;
        private ToolStripMenuItem Sel_3;
        private ToolStripMenuItem Sel_4;
        private ToolStripSeparator toolStripSeparator12;
        private ToolStripMenuItem Sel_5;
        private ToolStripSeparator toolStripSeparator13;
        private ToolStripMenuItem Sel_6;
        private ToolStripMenuItem Sel_7;
        private ToolStripTextBox toolStripTextBox3;
        private ToolStripSeparator toolStripSeparator14;
        private ToolStripMenuItem Sel_8;
        private ToolStripTextBox toolStripTextBox4;
        private ToolStripSeparator toolStripSeparator15;
        private ToolStripMenuItem Exit_2;
        private FolderBrowserDialog Browse1;
        /// <summary>
        /// Folder prefix joined directly to "xPlorer_filter.ini" and "xShredder.search" with no
        /// separator in between, so it must already end with one.
        /// </summary>
        private string WorkDir;
        /// <summary>
        /// Set to each checked folder path just before that folder is walked.
        /// </summary>
        private string RootTreeKey;
        private GroupBox BoxFilter1;
        /// <summary>
        /// Mask list in the filter box. It is sorted, its check state builds textBox1 when the box
        /// closes, and its checked items are what button5 saves.
        /// </summary>
        private CheckedListBox filterlistbox1;
        private Panel panel2;
        private Button button4;
        private Button button5;
        private Button button6;
        private TextBox textBox2;
        private Button button7;

        /// <summary>
        /// InitializeComponent has to run first because SetDriveList and loadFileExt fill controls
        /// it creates, and WorkDir must be set before loadFileExt reads the filter file. Setting
        /// textBox1 raises TextChanged, which enables the start buttons. cbFsize1 stays empty until
        /// SetLanguage is called.
        /// </summary>
        public FindFiles(xExplorer SourceXplorer, string sWorkdir)
        {
            this.StopSearch = false;
            this.isRunning = false;
            this.FoundBytes = 0L;
            this.DefaultLang = "Deutsch";
            this.InitializeComponent();
            this.WorkDir = sWorkdir;
            this.xShredder = SourceXplorer;
            this.SetDriveList();
            this.textBox1.Text = "*.tmp;*.bak";
            this.textBox1.SelectAll();
            this.lblBytes1.Text = this.Shredder.Switch_to_fileSize(0L);
            this.loadFileExt(this.WorkDir);
        }

        /// <summary>
        /// Replaces the mask list with the lines of the filter file in WorkDir. Each line becomes
        /// one unchecked entry, re-sorted by the list box. A missing or empty file, or any read
        /// error, leaves the current list as it is.
        /// </summary>
        private void loadFileExt(string WorkDir)
        {
            if (File.Exists(WorkDir + "xPlorer_filter.ini"))
            {
                try
                {
                    string[] masks = File.ReadAllLines(WorkDir + "xPlorer_filter.ini");
                    if (masks.Length > 0)
                    {
                        this.filterlistbox1.Items.Clear();
                        foreach (string mask in masks)
                        {
                            this.filterlistbox1.Items.Add(mask, false);
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Loads every caption, tooltip and column header for the given language and stores it as
        /// DefaultLang. Items that appear in several menus copy the text already loaded into Sel1,
        /// Alles1, Alles2, Alles3, Erweitert1, fname1 and fname2, so both context menus always
        /// match.
        /// </summary>
        public void SetLanguage(string Sprache)
        {
            this.DefaultLang = Sprache;
            this.label1.Text = this.lang.Load_Language(Sprache, 0x381);
            this.label2.Text = this.lang.Load_Language(Sprache, 0x382);
            this.label3.Text = this.lang.Load_Language(Sprache, 0x383);
            this.button1.Text = this.lang.Load_Language(Sprache, 0x385);
            this.columnHeader1.Text = this.lang.Load_Language(Sprache, 0x337);
            this.Fileop1.Text = this.lang.Load_Language(Sprache, 0x35f);
            this.columnHeader2.Text = this.lang.Load_Language(Sprache, 0x386);
            this.columnHeader3.Text = this.lang.Load_Language(Sprache, 0x387);
            this.columnHeader4.Text = this.lang.Load_Language(Sprache, 0x388);
            this.columnHeader5.Text = this.lang.Load_Language(Sprache, 0x389);
            this.columnHeader6.Text = this.lang.Load_Language(Sprache, 0x38a);
            this.columnHeader7.Text = this.lang.Load_Language(Sprache, 0x38b);
            this.toolStripButton3.ToolTipText = this.lang.Load_Language(Sprache, 20);
            this.toolStripButton2.ToolTipText = this.lang.Load_Language(Sprache, 0x38c);
            this.New_1.Text = this.lang.Load_Language(Sprache, 0x38c);
            this.New_2.Text = this.lang.Load_Language(Sprache, 0x38c);
            this.toolStripButton1.ToolTipText = this.lang.Load_Language(Sprache, 0x38d);
            this.Shredding1.Text = this.lang.Load_Language(Sprache, 0x38d);
            this.Shredding2.Text = this.lang.Load_Language(Sprache, 0x38d);
            this.toolStripButton4.ToolTipText = this.lang.Load_Language(Sprache, 0x385);
            this.Suchestarten1.Text = this.lang.Load_Language(Sprache, 0x385);
            this.Suchenstarten2.Text = this.lang.Load_Language(Sprache, 0x385);
            this.toolStripButton5.ToolTipText = this.lang.Load_Language(Sprache, 0x15);
            // The found count is rebuilt from the live row count, so it stays correct when the
            // language changes after a search.
            this.lblFound1.Text = this.listView2.Items.Count.ToString() + this.lang.Load_Language(Sprache, 0x150);
            this.open1.Text = this.lang.Load_Language(Sprache, 0x363);
            this.Open_1.Text = this.lang.Load_Language(Sprache, 0x363);
            this.Open_2.Text = this.lang.Load_Language(Sprache, 0x363);
            this.Sel1.Text = this.lang.Load_Language(Sprache, 0x34b);
            this.Alles1.Text = this.lang.Load_Language(Sprache, 0x34a);
            this.Alles2.Text = this.lang.Load_Language(Sprache, 0x391);
            this.Alles3.Text = this.lang.Load_Language(Sprache, 0x390);
            this.Close1.Text = this.lang.Load_Language(Sprache, 0x367);
            this.Exit_1.Text = this.lang.Load_Language(Sprache, 0x367);
            this.Exit_2.Text = this.lang.Load_Language(Sprache, 0x367);
            this.up1.ToolTipText = this.lang.Load_Language(Sprache, 0x340);
            this.openxPlorer1.Text = this.lang.Load_Language(Sprache, 0x394);
            this.rename2.Text = this.lang.Load_Language(Sprache, 5);
            this.copy2.Text = this.lang.Load_Language(Sprache, 0x32e);
            this.Cut2.Text = this.lang.Load_Language(Sprache, 0x32f);
            this.Delete2.Text = this.lang.Load_Language(Sprache, 0x331);
            this.Sel2.Text = this.Sel1.Text;
            this.Sel_2.Text = this.Sel1.Text;
            this.Alles_1.Text = this.Alles1.Text;
            this.Sel_3.Text = this.Alles1.Text;
            this.Alles_2.Text = this.Alles2.Text;
            this.Sel_4.Text = this.Alles2.Text;
            this.Alles_3.Text = this.Alles3.Text;
            this.Sel_5.Text = this.Alles3.Text;
            this.Erweitert1.Text = this.lang.Load_Language(Sprache, 0x12);
            this.Sel_6.Text = this.Erweitert1.Text;
            this.fname1.Text = this.lang.Load_Language(Sprache, 0x34c);
            this.Sel_7.Text = this.fname1.Text;
            this.fname2.Text = this.lang.Load_Language(Sprache, 0x351);
            this.Sel_8.Text = this.fname2.Text;
            this.checkBox1.Text = this.lang.Load_Language(Sprache, 0x396);
            this.View1.ToolTipText = this.lang.Load_Language(Sprache, 0x397);
            // The four entries are appended in the order WalkDirectoryTree tests as SelectedIndex
            // 0 to 3: no size test, larger, smaller, equal. They are added rather than replaced,
            // so each call adds four more entries.
            this.cbFsize1.Items.Add(this.lang.Load_Language(Sprache, 920));
            this.cbFsize1.Items.Add(this.lang.Load_Language(Sprache, 0x399));
            this.cbFsize1.Items.Add(this.lang.Load_Language(Sprache, 0x39a));
            this.cbFsize1.Items.Add(this.lang.Load_Language(Sprache, 0x39b));
            this.checkBox2.Text = this.lang.Load_Language(Sprache, 0x39c);
            this.checkBox3.Text = this.lang.Load_Language(Sprache, 0x39d);
            this.button3.Text = this.lang.Load_Language(Sprache, 0x39f);
            this.button4.Text = this.lang.Load_Language(Sprache, 0x39f);
            this.BoxFilter1.Text = this.lang.Load_Language(Sprache, 0x381);
            this.button5.Text = this.lang.Load_Language(Sprache, 0x3a1);
            this.button6.Text = this.lang.Load_Language(Sprache, 0x3a2);
            this.button7.Text = this.lang.Load_Language(Sprache, 0x3a4);
            // Selecting index 0 raises SelectedIndexChanged, which disables numericUpDown1 until
            // the user picks a size comparison.
            this.cbFsize1.SelectedIndex = 0;
            this.label4.Text = this.Shredder.Switch_to_fileSize(Convert.ToInt64(this.numericUpDown1.Value));
        }

        /// <summary>
        /// Rebuilds one toolbar button per logical drive, then lists the root drive that
        /// ShellFolders reports. The button for that drive is drawn in blue.
        /// </summary>
        private void SetDriveList()
        {
            ShellFolders folders = new ShellFolders();
            this.imgLstDrive.Images.Clear();
            string thatRootDrive = folders.GetRootDrive().ToLower();

            // Only the first two strip items, refresh and up, are kept. Disposing a ToolStripItem
            // removes it from its owning strip, so the count falls by one each pass; the first
            // call also removes the designer's separator.
            while (this.toolStrip1.Items.Count > 2)
            {
                try
                {
                    this.toolStrip1.Items[this.toolStrip1.Items.Count - 1].Dispose();
                }
                catch (Exception)
                {
                }
            }
            ShellExtension.SystemImagelist.GetFileInfos infos = new ShellExtension.SystemImagelist.GetFileInfos();

            int iconIndex;
            // Each button's tooltip holds the drive root string. Drive_Click and
            // InitialisiereRootDirs match against it, so it must stay exactly the value returned
            // by GetLogicalDrives.
            foreach (string drive in Directory.GetLogicalDrives())
            {
                DriveInfo info = new DriveInfo(drive);
                ToolStripButton button = new ToolStripButton();
                button.BackColor = this.BackColor;
                if (drive.ToLower() == thatRootDrive)
                {
                    button.ForeColor = System.Drawing.Color.Blue;
                }
                button.Text = infos.DisplayName(drive);
                button.Click += new EventHandler(this.Drive_Click);
                button.ToolTipText = drive;
                button.TextImageRelation = TextImageRelation.ImageAboveText;
                // The icon is copied into imgLstDrive, and the button takes the image just added
                // at the end of that list.
                iconIndex = this.imgSmall.IconIndex(drive, true);
                this.imgLstDrive.Images.Add(this.imgSmall.Icon(iconIndex));
                button.Image = this.imgLstDrive.Images[this.imgLstDrive.Images.Count - 1];

                this.toolStrip1.Items.Add(button);
            }
            this.InitialisiereRootDirs(thatRootDrive);
        }

        /// <summary>
        /// Shows sDir as row 0 and each immediate subfolder below it, all checked, and highlights
        /// the drive button whose tooltip equals Path.GetPathRoot(sDir) ignoring case. For example
        /// "D:\Data" gives "D:\". Navigation calls are ignored while a search runs.
        /// </summary>
        public void InitialisiereRootDirs(string sDir)
        {
            if (this.isRunning)
            {
                return;
            }
            string path = Path.GetPathRoot(sDir);
            foreach (ToolStripItem item in this.toolStrip1.Items)
            {
                if (item.ToolTipText.ToLower() == path.ToLower())
                {
                    item.ForeColor = System.Drawing.Color.Blue;
                }
                else
                {
                    item.ForeColor = System.Drawing.Color.Black;
                }
            }
            try
            {
                // BeginUpdate is paired with the EndUpdate after the try, so the list is redrawn
                // once even when listing the folder throws.
                this.listView1.BeginUpdate();
                this.listView1.Items.Clear();
                string iconKey = this.imgSmall.IconIndex(sDir, true).ToString();
                iconKey = this.imgSmall.IconIndex(sDir, true).ToString();
                if (this.imgFolders1.Images.IndexOfKey(iconKey) == -1)
                {
                    this.imgFolders1.Images.Add(iconKey, this.imgSmall.Icon(this.imgSmall.IconIndex(sDir, true)));
                }
                // Row 0 is always sDir itself; the search treats that index as the folder to scan
                // without recursion.
                this.listView1.Items.Add(iconKey, sDir, iconKey);
                this.listView1.Items[this.listView1.Items.Count - 1].Checked = true;
                // If listing subfolders fails, for example when access is denied, the catch leaves
                // only row 0. A single subfolder whose icon lookup throws is left out while the
                // rest are still listed.
                string[] subDirs = Directory.GetDirectories(sDir);
                foreach (string subDir in subDirs)
                {
                    try
                    {
                        new DirectoryInfo(subDir);
                        iconKey = this.imgSmall.IconIndex(subDir, true).ToString();
                        if (this.imgFolders1.Images.IndexOfKey(iconKey) == -1)
                        {
                            this.imgFolders1.Images.Add(iconKey, this.imgSmall.Icon(this.imgSmall.IconIndex(subDir, true)));
                        }
                        this.listView1.Items.Add(iconKey, subDir, iconKey);
                        this.listView1.Items[this.listView1.Items.Count - 1].Checked = true;
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            catch (Exception)
            {
            }
            // Records the folder now shown. Up and Backspace later compute its parent from this
            // text.
            this.lblStatus1.Text = sDir;
            this.listView1.EndUpdate();
            this.listView1.Focus();
            if (this.listView1.Items.Count > 0)
            {
                this.listView1.Items[0].Selected = true;
                this.listView1.Items[0].Focused = true;
            }
            // A drive root such as "C:\" is exactly three characters and has no parent, so up is
            // disabled there. Any longer path enables it.
            if (this.lblStatus1.Text.Length > 3)
            {
                this.up1.Enabled = true;
            }
            else
            {
                this.up1.Enabled = false;
            }
        }

        /// <summary>
        /// Asks to retry while the drive reports not ready; each retry queries IsReady again.
        /// Cancel returns and leaves the current folder list unchanged.
        /// </summary>
        private void Drive_Click(object sender, EventArgs e)
        {
            DriveInfo info = new DriveInfo(((ToolStripItem)sender).ToolTipText);
            while (!info.IsReady)
            {
                if (MessageBox.Show(this.lang.Load_Language(this.DefaultLang, 0x345), this.lang.Load_Language(this.DefaultLang, 0x14f), MessageBoxButtons.RetryCancel, MessageBoxIcon.Hand) != DialogResult.Retry)
                {
                    return;
                }
            }
            this.InitialisiereRootDirs(((ToolStripItem)sender).ToolTipText);
        }

        /// <summary>
        /// Keeps listView1's only column just narrower than the list, so no horizontal scrollbar
        /// appears after resizing or moving the splitter.
        /// </summary>
        private void splitContainer1_Resize(object sender, EventArgs e)
        {
            this.columnHeader1.Width = this.listView1.Width - 5;
        }

        private void splitContainer1_SplitterMoved(object sender, SplitterEventArgs e)
        {
            this.columnHeader1.Width = this.listView1.Width - 5;
        }

        /// <summary>
        /// Closes the panel. It is wired to the X button, Close1, Exit_1 and Exit_2, and
        /// openxPlorer1 also calls it. StopSearch is set first so a walk still running leaves at
        /// its next poll. The lists are then cleared and the control disposes itself.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            this.xShredder.Find1.Enabled = true;
            this.xShredder.Find2.Enabled = true;
            this.xShredder.Find3.Enabled = true;
            this.xShredder.menuStrip1.Visible = true;
            this.xShredder.statusStrip1.Visible = true;
            this.StopSearch = true;
            this.treeView1.BeginUpdate();
            this.treeView1.Nodes.Clear();
            this.treeView1.EndUpdate();
            this.listView1.BeginUpdate();
            this.listView1.Items.Clear();
            this.listView1.EndUpdate();
            this.listView2.BeginUpdate();
            this.listView2.Items.Clear();
            this.listView2.EndUpdate();
            base.Dispose();
        }

        /// <summary>
        /// The start button and the search toolbar button need a non-empty mask text; both follow
        /// button1's state.
        /// </summary>
        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            if (this.textBox1.Text.Length > 0)
            {
                this.button1.Enabled = true;
            }
            else
            {
                this.button1.Enabled = false;
            }
            this.toolStripButton4.Enabled = this.button1.Enabled;
        }

        /// <summary>
        /// Refresh rebuilds the drive buttons and jumps back to the root drive's folder list.
        /// </summary>
        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            this.SetDriveList();
        }

        /// <summary>
        /// Linear scan of every result row, comparing the lowercased full path with folder column
        /// plus name. For example "C:\Temp\a.tmp" matches a row whose folder is "C:\Temp\" and
        /// whose text is "a.tmp". It runs once per file found, so its cost grows with the number of
        /// results.
        /// </summary>
        private bool checkIsExists(FileInfo fi)
        {
            foreach (ListViewItem item in this.listView2.Items)
            {
                if (fi.FullName.ToLower() == (item.SubItems[5].Text.ToLower() + item.Text.ToLower()))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Splits the mask text on semicolons and drops empty parts, so "*.tmp;;*.bak" gives
        /// "*.tmp" and "*.bak". Text without a semicolon is returned whole as a single mask.
        /// </summary>
        private string[] getFileFilter()
        {
            if (this.textBox1.Text.Contains(";"))
            {
                return this.textBox1.Text.Split(new char[] {';'}, StringSplitOptions.RemoveEmptyEntries);
            }
            return new string[] { this.textBox1.Text };
        }

        /// <summary>
        /// Adds the files of one folder that match one mask to both result views, then visits its
        /// subfolders. It descends into them only when recurse is true, updating the counters and
        /// status as it goes. Later file actions rely on the column order and tree keys built here.
        /// </summary>
        private void WalkDirectoryTree(DirectoryInfo root, string Dateifilter, bool recurse)
        {
            // A three-character path is a drive root such as "C:\", which is never walked below
            // its own files even when recursion was requested.
            if (root.FullName.Length == 3)
            {
                recurse = false;
            }
            ShellExtension.SystemImagelist.GetFileInfos infos = new ShellExtension.SystemImagelist.GetFileInfos();
            string fileIconKey = "0";
            string folderIconKey = "0";
            bool skip = false;
            System.IO.FileInfo[] files = null;
            ListViewItem fileItem;
            string attributes;
            string folder;
            TreeNode fileNode;
            TreeNode sizedFileNode;

            int iconIndex;
            // The folder icon goes into both the small and the large list under one key, so tree
            // group nodes show it in either view.
            iconIndex = this.imgSmall.IconIndex(root.FullName, true);
            folderIconKey = iconIndex.ToString();

            if (this.imgFolders3.Images.IndexOfKey(folderIconKey) == -1)
            {
                this.imgFolders3.Images.Add(folderIconKey, this.imgSmall.Icon(this.imgSmall.IconIndex(root.FullName, true)));
            }
            if (this.imgFolders2.Images.IndexOfKey(folderIconKey) == -1)
            {
                this.imgFolders2.Images.Add(folderIconKey, this.imgLarge1.Icon(this.imgLarge1.IconIndex(root.FullName, true)));
            }
            skip = false;
            // Access denied or a vanished folder leaves files null, so the file loop is skipped
            // but subfolders are still tried below.
            try
            {
                files = root.GetFiles(Dateifilter);
            }
            catch (UnauthorizedAccessException)
            {
            }
            catch (DirectoryNotFoundException)
            {
            }
            if (files != null)
            {
                foreach (FileInfo file in files)
                {
                    // DoEvents before each file keeps the window painting and lets the stop button
                    // or Escape set StopSearch. The check right after ends this folder's file
                    // loop.
                    Application.DoEvents();
                    if (this.StopSearch)
                    {
                        break;
                    }
                    // A file already listed is skipped, for example when two masks match it or a
                    // search is rerun without clearing. The counters below are still refreshed for
                    // it.
                    if (!this.checkIsExists(file))
                    {
                        // With checkBox1 checked, files carrying the System or Hidden attribute
                        // are skipped. skip is reset after each file.
                        if (this.checkBox1.Checked && (((file.Attributes & FileAttributes.System) > 0) | ((file.Attributes & FileAttributes.Hidden) > 0)))
                        {
                            skip = true;
                        }
                        if (!skip)
                        {
                            iconIndex = this.imgSmall.IconIndex(file.FullName, true);
                            fileIconKey = iconIndex.ToString();
                            if (this.imgFolders3.Images.IndexOfKey(fileIconKey) == -1)
                            {
                                this.imgFolders3.Images.Add(fileIconKey, this.imgSmall.Icon(this.imgSmall.IconIndex(file.FullName, true)));
                            }
                            if (this.imgFolders2.Images.IndexOfKey(fileIconKey) == -1)
                            {
                                this.imgFolders2.Images.Add(fileIconKey, this.imgLarge1.Icon(this.imgLarge1.IconIndex(file.FullName, true)));
                            }
                            // Column order here fixes sub-item indices 1 to 5, which updateList,
                            // the file operations and the rename handler all read by number.
                            fileItem = new ListViewItem();
                            fileItem.Text = file.Name;
                            fileItem.ImageKey = fileIconKey;
                            fileItem.SubItems.Add(infos.TypeName(file.FullName));
                            fileItem.SubItems.Add(this.Shredder.Switch_to_fileSize(file.Length));
                            attributes = this.Shredder.Format_FileAttrib(file);
                            // Colours come from the letters in Format_FileAttrib's text: "R" gives
                            // red. "S" or "H" gives dark grey with bold italic strikeout, set
                            // after red so it wins when both apply.
                            if (attributes.Contains("R"))
                            {
                                fileItem.ForeColor = System.Drawing.Color.Red;
                            }
                            if (attributes.Contains("S") | attributes.Contains("H"))
                            {
                                fileItem.ForeColor = System.Drawing.Color.DarkGray;
                                fileItem.Font = new System.Drawing.Font(this.listView2.Font, FontStyle.Bold | FontStyle.Italic | FontStyle.Strikeout);
                            }
                            // With checkBox3 checked, a file that is in use gets the language text
                            // in place of its attribute letters. The Contains test below then
                            // finds that text and turns the row maroon.
                            if (this.checkBox3.Checked && this.Shredder.isFileInUse(file))
                            {
                                attributes = this.lang.Load_Language(this.DefaultLang, 0x39e);
                            }
                            if (attributes.Contains(this.lang.Load_Language(this.DefaultLang, 0x39e)))
                            {
                                fileItem.ForeColor = System.Drawing.Color.Maroon;
                            }
                            fileItem.SubItems.Add(attributes);
                            fileItem.SubItems.Add(file.CreationTime.ToString() + " > " + file.LastAccessTime.ToString());
                            // The folder column gets a trailing separator unless it is a root.
                            // "C:\Temp\a.tmp" gives "C:\Temp\", while "C:\a.tmp" gives "C:\",
                            // which already ends in one. Either way folder plus name equals the
                            // full path.
                            folder = Path.GetDirectoryName(file.FullName);
                            if (folder.Length > 3)
                            {
                                folder = folder + @"\";
                            }
                            fileItem.SubItems.Add(folder);
                            // Index 0 adds every file. Group nodes are keyed by folder plus the
                            // mask in brackets, for example "C:\Temp (*.tmp)", giving one top node
                            // per folder and mask pair. That node is created on its first hit and
                            // its tooltip is the folder path.
                            if (this.cbFsize1.SelectedIndex == 0)
                            {
                                this.FoundBytes += file.Length;
                                this.listView2.Items.Add(fileItem);
                                if (!this.treeView1.Nodes.ContainsKey((root.FullName + " (" + Dateifilter + ")")))
                                {
                                    this.treeView1.Nodes.Add(root.FullName + " (" + Dateifilter + ")", root.FullName + " (" + Dateifilter + ")", fileIconKey, folderIconKey).ToolTipText = root.FullName;
                                }
                                if (this.treeView1.Nodes.ContainsKey(root.FullName + " (" + Dateifilter + ")"))
                                {
                                    // Child nodes are keyed by full path and carry it as their
                                    // tooltip, which MakeTreeList and the open handlers read.
                                    fileNode = this.treeView1.Nodes[root.FullName + " (" + Dateifilter + ")"].Nodes.Add(file.FullName, file.Name, fileIconKey, fileIconKey);
                                    // In-use files are added unchecked and their text is prefixed,
                                    // so building the shred list from the tree leaves them out.
                                    if (attributes.Contains(this.lang.Load_Language(this.DefaultLang, 0x39e)))
                                    {
                                        fileNode.NodeFont = new System.Drawing.Font(this.treeView1.Font, FontStyle.Bold | FontStyle.Italic | FontStyle.Strikeout);
                                        fileNode.Checked = false;
                                        fileNode.ForeColor = System.Drawing.Color.Maroon;
                                        fileNode.ToolTipText = file.FullName;
                                        fileNode.Text = this.lang.Load_Language(this.DefaultLang, 0x39e) + " -->> " + file.Name;
                                    }
                                    else
                                    {
                                        fileNode.Checked = true;
                                        fileNode.ToolTipText = file.FullName;
                                    }
                                }
                            }
                            // Size tests are strict. With index 1 and a value of 1000, a 1500-byte
                            // file passes but a 1000-byte file does not; index 3 needs an exact
                            // match. In this branch every added node starts checked.
                            if (this.cbFsize1.SelectedIndex > 0)
                            {
                                bool sizeMatches = false;
                                if ((this.cbFsize1.SelectedIndex == 1) && (file.Length > Convert.ToInt64(this.numericUpDown1.Value)))
                                {
                                    sizeMatches = true;
                                }
                                if ((this.cbFsize1.SelectedIndex == 2) && (file.Length < Convert.ToInt64(this.numericUpDown1.Value)))
                                {
                                    sizeMatches = true;
                                }
                                if ((this.cbFsize1.SelectedIndex == 3) && (file.Length == Convert.ToInt64(this.numericUpDown1.Value)))
                                {
                                    sizeMatches = true;
                                }
                                if (sizeMatches)
                                {
                                    this.FoundBytes += file.Length;
                                    this.listView2.Items.Add(fileItem);

                                    if (!this.treeView1.Nodes.ContainsKey(root.FullName + " (" + Dateifilter + ")"))
                                    {
                                        this.treeView1.Nodes.Add(root.FullName + " (" + Dateifilter + ")", root.FullName + " (" + Dateifilter + ")", fileIconKey, folderIconKey).ToolTipText = root.FullName;
                                    }
                                    if (this.treeView1.Nodes.ContainsKey(root.FullName + " (" + Dateifilter + ")"))
                                    {
                                        sizedFileNode = this.treeView1.Nodes[root.FullName + " (" + Dateifilter + ")"].Nodes.Add(file.FullName, file.Name, fileIconKey, fileIconKey);
                                        sizedFileNode.ToolTipText = file.FullName;
                                        sizedFileNode.Checked = true;
                                    }
                                }
                            }
                        }
                    }

                    // Counters are refreshed after every file, whether it was added or not, and
                    // skip is cleared so the next file starts unfiltered.
                    this.lblFound1.Text = this.listView2.Items.Count.ToString() + this.lang.Load_Language(this.DefaultLang, 0x150);
                    this.lblBytes1.Text = this.Shredder.Switch_to_fileSize(this.FoundBytes);
                    skip = false;
                }
            }
            // Each subfolder is shown in the status bar even without recursion. A StopSearch
            // return at any depth makes each caller's own check return too, unwinding the whole
            // chain. If listing the subfolders throws, only this level's subfolder visit ends.
            try
            {
                foreach (DirectoryInfo subDir in root.GetDirectories())
                {
                    Application.DoEvents();
                    if (this.StopSearch)
                    {
                        return;
                    }
                    this.lblStatus1.Text = subDir.FullName;
                    this.lblFound1.Text = this.listView2.Items.Count.ToString() + this.lang.Load_Language(this.DefaultLang, 0x150);
                    this.lblBytes1.Text = this.Shredder.Switch_to_fileSize(this.FoundBytes);
                    if (recurse)
                    {
                        // a folder that fails part-way does not end the walk of its siblings
                        try
                        {
                            this.WalkDirectoryTree(subDir, Dateifilter, recurse);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Reports whether the top level of a folder can be listed: true on success, false on any
        /// exception.
        /// </summary>
        private bool HasDirectoryzugriff(string SourceDir)
        {
            try
            {
                Directory.GetFiles(SourceDir, "*.*", SearchOption.TopDirectoryOnly);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Runs a search. It is reached from button1, toolStripButton4, both search menu items,
        /// Enter in the mask box and F3 in the three views. Each checked folder row is walked once
        /// per mask, the result views are frozen until the end, and navigation and edit controls
        /// are locked meanwhile.
        /// </summary>
        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            // Answering No keeps the old results and appends new hits to them. checkIsExists keeps
            // duplicates out, but FoundBytes keeps adding to the old total.
            if (this.listView2.Items.Count > 0)
            {
                if (MessageBox.Show(this.lang.Load_Language(this.DefaultLang, 0x395), "xShredder", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    this.treeView1.BeginUpdate();
                    this.treeView1.Nodes.Clear();
                    this.treeView1.EndUpdate();
                    this.listView2.BeginUpdate();
                    this.listView2.Items.Clear();
                    this.listView2.EndUpdate();
                    this.FoundBytes = 0L;
                    this.lblBytes1.Text = this.Shredder.Switch_to_fileSize(this.FoundBytes);
                    this.lblFound1.Text = this.listView2.Items.Count.ToString() + this.lang.Load_Language(this.DefaultLang, 0x150);
                }
            }
            // Every control that could change folders, masks, filters or results is disabled, and
            // only the stop button is enabled. listView2 and treeView1 stay in BeginUpdate until
            // the end, so rows appear all at once while the counters keep updating.
            this.button3.Text = this.lang.Load_Language(this.DefaultLang, 0x39f);
            this.BoxFilter1.Visible = false;
            this.isRunning = true;
            this.StopSearch = false;
            this.Close1.Enabled = false;
            this.button2.Enabled = false;
            this.openxPlorer1.Enabled = false;
            base.UseWaitCursor = true;
            this.MnuSearch.Enabled = false;
            this.MenuTreeView1.Enabled = false;
            this.textBox1.Enabled = false;
            this.checkBox1.Enabled = false;
            this.button3.Enabled = false;
            this.Sel1.Enabled = false;
            this.cbFsize1.Enabled = false;
            this.numericUpDown1.Enabled = false;
            this.button1.Enabled = false;
            this.toolStrip1.Enabled = false;
            this.listView2.BeginUpdate();
            this.treeView1.BeginUpdate();
            this.toolStripButton2.Enabled = false;
            this.toolStripButton4.Enabled = false;
            this.toolStripButton1.Enabled = false;
            this.toolStripButton5.Enabled = true;
            this.listView1.MultiSelect = false;
            // The walk overwrites lblStatus1 with each folder it visits, so the navigation folder
            // is saved here and restored afterwards.
            string statusText = this.lblStatus1.Text;
            long rowNo = 0L;
            string[] masks = this.getFileFilter();
            // Masks are sorted, so each folder is searched in alphabetical mask order and its tree
            // groups are created in that order.
            Array.Sort<string>(masks);
            bool recurse = false;

            foreach (ListViewItem item in this.listView1.Items)
            {
                if (this.StopSearch)
                {
                    break;
                }
                Application.DoEvents();
                // The percentage is computed from the row count and the zero-based row number
                // before incrementing, so the bar stops short of full on the last row. Unchecked
                // rows count too.
                this.Progressbar1.Value = this.Shredder.ProzentSatz(this.listView1.Items.Count, rowNo);
                rowNo = rowNo + 1L;
                this.lblStatus1.Text = item.Text;
                item.EnsureVisible();
                if (item.Checked)
                {
                    item.ForeColor = System.Drawing.Color.Blue;
                    item.EnsureVisible();
                    foreach (string mask in masks)
                    {
                        Application.DoEvents();
                        if (this.StopSearch)
                        {
                            break;
                        }
                        // Rechecked for each mask because DoEvents may let the user uncheck this
                        // row part-way through its masks.
                        if (item.Checked)
                        {
                            this.RootTreeKey = item.Text;
                            DirectoryInfo dir = new DirectoryInfo(item.Text);
                            // Row 0 is the current folder itself, added first by
                            // InitialisiereRootDirs, and is scanned without recursion. Every other
                            // row is a subfolder walked recursively, so files below the current
                            // folder are reached through their own rows and not a second time
                            // through row 0.
                            if (item.Index == 0)
                            {
                                recurse = false;
                            }
                            else
                            {
                                recurse = true;
                            }
                            this.WalkDirectoryTree(dir, mask, recurse);
                        }
                    }
                }
            }

            // Restores the controls. When there are results, the first row is selected and the
            // visible view focused, and shredding is enabled only then.
            try
            {
                foreach (ListViewItem item in this.listView1.Items)
                {
                    item.ForeColor = System.Drawing.Color.Black;
                }
                this.lblStatus1.Text = statusText;
                this.listView2.EndUpdate();
                this.treeView1.EndUpdate();
                this.Close1.Enabled = true;
                this.button2.Enabled = true;
                this.button3.Enabled = true;
                this.isRunning = false;
                this.Sel1.Enabled = true;
                this.openxPlorer1.Enabled = true;
                this.checkBox1.Enabled = true;
                this.cbFsize1.Enabled = true;
                this.numericUpDown1.Enabled = true;
                this.MnuSearch.Enabled = true;
                this.MenuTreeView1.Enabled = true;
                this.listView1.MultiSelect = true;
                this.textBox1.Enabled = true;
                this.button1.Enabled = true;
                this.toolStrip1.Enabled = true;
                this.toolStripButton2.Enabled = true;
                this.toolStripButton4.Enabled = true;
                if (this.listView2.Items.Count == 0)
                {
                    this.toolStripButton1.Enabled = false;
                }
                else
                {
                    this.listView2.Focus();
                    this.listView2.Items[0].Selected = true;
                    this.listView2.Items[0].Focused = true;
                    this.toolStripButton1.Enabled = true;
                    if (this.treeView1.Visible)
                    {
                        this.treeView1.Focus();
                    }
                }
                this.toolStripButton5.Enabled = false;
                this.Progressbar1.Value = 0;
                this.lblBytes1.Text = this.Shredder.Switch_to_fileSize(this.FoundBytes);
                this.lblFound1.Text = this.listView2.Items.Count.ToString() + this.lang.Load_Language(this.DefaultLang, 0x150);
            }
            catch (Exception)
            {
            }
            // The wait cursor is cleared outside the try so it is reset even if restoring the
            // controls throws.
            base.UseWaitCursor = false;
        }

        /// <summary>
        /// Marks this node and its descendants, depth first, when the tooltip path exists neither
        /// as a file nor as a folder: red, unchecked and struck out. Group nodes hold folder paths,
        /// so they change only when their folder is gone.
        /// </summary>
        private void updateTreeList(TreeNode treeNode)
        {
            if (!File.Exists(treeNode.ToolTipText) & !Directory.Exists(treeNode.ToolTipText))
            {
                treeNode.ForeColor = System.Drawing.Color.Red;
                treeNode.Checked = false;
                treeNode.NodeFont = new System.Drawing.Font(this.treeView1.Font, (FontStyle.Italic | FontStyle.Strikeout));
            }
            foreach (TreeNode childNode in treeNode.Nodes)
            {
                updateTreeList(childNode);
            }
        }

        /// <summary>
        /// Applies updateTreeList to every top-level node.
        /// </summary>
        private void CheckupdateTreeView(TreeView treeView)
        {
            TreeNodeCollection nodes = treeView.Nodes;
            foreach (TreeNode node in nodes)
            {
                updateTreeList(node);
            }
        }

        /// <summary>
        /// Called after shredding. Each result row whose file no longer exists is struck out in
        /// red; its type column gets the language text, its size becomes zero, its attributes
        /// "...." and its date the current time. The tree is then checked the same way so both
        /// views agree.
        /// </summary>
        private void updateList()
        {
            long rowNo = 0L;
            foreach (ListViewItem item in this.listView2.Items)
            {
                this.Progressbar1.Value = this.Shredder.ProzentSatz(this.listView2.Items.Count, rowNo);
                rowNo = rowNo + 1L;
                try
                {
                    if (!File.Exists(item.SubItems[5].Text + item.Text))
                    {
                        item.Font = new Font(this.Font, FontStyle.Bold | FontStyle.Strikeout);
                        item.ForeColor = System.Drawing.Color.Red;
                        item.SubItems[1].Text = this.lang.Load_Language(this.DefaultLang, 0x393);
                        item.SubItems[2].Text = this.Shredder.Switch_to_fileSize(0L);
                        item.SubItems[3].Text = "....";
                        item.SubItems[4].Text = DateTime.Now.ToString();
                    }
                }
                catch (Exception)
                {
                    base.UseWaitCursor = false;
                    this.Progressbar1.Value = 0;
                    this.listView2.EndUpdate();
                }
            }
            CheckupdateTreeView(this.treeView1);
            this.Progressbar1.Value = 0;
        }

        /// <summary>
        /// Appends the tooltip path of every checked node that names an existing file, visiting
        /// descendants depth first. Group nodes carry folder paths, so they are never written. The
        /// writer is opened and closed for each line.
        /// </summary>
        private void MakeTreeList(TreeNode treeNode, string FileHolder)
        {
            if (File.Exists(treeNode.ToolTipText) & treeNode.Checked)
            {
                StreamWriter writer = File.AppendText(FileHolder);
                writer.WriteLine(treeNode.ToolTipText);
                writer.Flush();
                writer.Close();
            }
            foreach (TreeNode childNode in treeNode.Nodes) {
                MakeTreeList(childNode, FileHolder);
            }
        }

        /// <summary>
        /// Runs MakeTreeList over every top-level node into the given file.
        /// </summary>
        private void MaskeList(TreeView treeView, string FileHolder)
        {

            TreeNodeCollection nodes = treeView.Nodes;
            foreach (TreeNode node in nodes) {
                MakeTreeList(node, FileHolder);
            }
        }

        /// <summary>
        /// Shreds from the tree view. It builds the path list from checked file nodes, then
        /// confirms that at least one listed path still exists before handing the list and progress
        /// bar to the host's loadContextMenu. Otherwise a message is shown.
        /// </summary>
        private void ShreddTreeView() {
            try {
                base.UseWaitCursor = true;
                bool hasFile = false;
                this.MaskeList(this.treeView1, this.WorkDir + "xShredder.search");
                foreach (string file in File.ReadAllLines(this.WorkDir + "xShredder.search")) {
                    if (File.Exists(file)) {
                        hasFile = true;
                        break;
                    }
                }
                if (hasFile) {
                    this.xShredder.loadContextMenu(this.WorkDir + "xShredder.search", this.DefaultLang, this.Progressbar1.ProgressBar);
                } else {
                    MessageBox.Show(this.lang.Load_Language(this.DefaultLang, 0x392), "xShredder", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                this.Progressbar1.Value = 0;
                base.UseWaitCursor = false;
            } catch (Exception ex) {
                base.UseWaitCursor = false;
                this.Progressbar1.Value = 0;
                // If the list file was never created, the user gets the same "nothing to shred"
                // message as an empty selection rather than the exception text.
                if (!File.Exists(this.WorkDir + "xShredder.search")) {

                    MessageBox.Show(this.lang.Load_Language(this.DefaultLang, 0x392), "xShredder", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                MessageBox.Show(ex.Message, this.lang.Load_Language(this.DefaultLang, 0x14f), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Shreds the checked results. The source depends on which view is visible (checkBox2):
        /// tree mode goes through ShreddTreeView, list mode collects checked rows of listView2.
        /// Both end with updateList marking what is gone.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e) {
            if (!this.treeView1.Visible) {
                try {
                    // The array is sized to all rows; only its first count slots are filled, with
                    // the paths of checked rows in display order.
                    string[] files = new string[this.listView2.Items.Count];
                    long count = 0L;
                    long rowNo = 0L;
                    bool hasChecked = false;
                    base.UseWaitCursor = true;
                    this.listView2.BeginUpdate();
                    foreach (ListViewItem item in this.listView2.Items) {
                        this.Progressbar1.Value = this.Shredder.ProzentSatz(this.listView2.Items.Count, rowNo);
                        rowNo = rowNo + 1L;
                        if (item.Checked) {
                            files[count] = item.SubItems[5].Text + item.Text;
                            count = count + 1L;
                            hasChecked = true;
                        }
                    }
                    this.Progressbar1.Value = 0;
                    // The list file is written fresh here, passed to the host, and updateList then
                    // refreshes the rows.
                    if (hasChecked) {
                        File.WriteAllLines(this.WorkDir + "xShredder.search", files);
                        this.xShredder.loadContextMenu(this.WorkDir + "xShredder.search", this.DefaultLang, this.Progressbar1.ProgressBar);
                        rowNo = 0L;
                        this.updateList();
                    } else {
                       MessageBox.Show(this.lang.Load_Language(this.DefaultLang, 0x392), "xShredder", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                    }
                    this.listView2.EndUpdate();
                    this.Progressbar1.Value = 0;
                    base.UseWaitCursor = false;
                } catch (Exception ex) {
                    base.UseWaitCursor = false;
                    this.Progressbar1.Value = 0;
                    this.listView2.EndUpdate();
                    MessageBox.Show(ex.Message, this.lang.Load_Language(this.DefaultLang, 0x14f), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            } else {
                this.ShreddTreeView();
                this.updateList();
            }
        }

        /// <summary>
        /// Starts over: empties both result views, zeroes the byte total and disables shredding
        /// until a search finds something.
        /// </summary>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            this.treeView1.BeginUpdate();
            this.treeView1.Nodes.Clear();
            this.treeView1.EndUpdate();
            this.listView2.BeginUpdate();
            this.listView2.Items.Clear();
            this.listView2.EndUpdate();
            this.lblBytes1.Text = this.Shredder.Switch_to_fileSize(0L);
            this.lblFound1.Text = this.listView2.Items.Count.ToString() + this.lang.Load_Language(this.DefaultLang, 0x150);
            this.FoundBytes = 0L;
            this.toolStripButton1.Enabled = false;
        }

        /// <summary>
        /// Only sets the flag; the running search sees it at its next DoEvents poll.
        /// </summary>
        private void toolStripButton5_Click(object sender, EventArgs e)
        {
            this.StopSearch = true;
        }

        /// <summary>
        /// Checks every folder row, so each is searched.
        /// </summary>
        private void allesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in this.listView1.Items)
            {
                item.Checked = true;
            }
        }

        /// <summary>
        /// Flips each folder row's check independently.
        /// </summary>
        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in this.listView1.Items)
            {
                if (item.Checked)
                {
                    item.Checked = false;
                }
                else
                {
                    item.Checked = true;
                }
            }
        }

        /// <summary>
        /// Unchecks every folder row, so a search would walk nothing.
        /// </summary>
        private void nichtsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in this.listView1.Items)
            {
                item.Checked = false;
            }
        }

        /// <summary>
        /// Open and open-in-explorer need a selected folder row; the selection submenu needs at
        /// least one row.
        /// </summary>
        private void mnuFolder1_Opening(object sender, CancelEventArgs e)
        {
            if (this.listView1.Items.Count == 0)
            {
                this.open1.Enabled = false;
                this.Sel1.Enabled = false;
                this.openxPlorer1.Enabled = false;
            }
            else
            {
                this.open1.Enabled = true;
                this.Sel1.Enabled = true;
                this.openxPlorer1.Enabled = true;
            }
            if (this.listView1.SelectedItems.Count == 0)
            {
                this.open1.Enabled = false;
            }
            else
            {
                this.open1.Enabled = true;
            }
            this.openxPlorer1.Enabled = this.open1.Enabled;
        }

        /// <summary>
        /// Hands the selected folder path to the shell; failures are ignored.
        /// </summary>
        private void open1_Click(object sender, EventArgs e)
        {
            if (this.listView1.SelectedItems.Count != 0)
            {
                try
                {
                    Process process = new Process();
                    process.StartInfo.FileName = this.listView1.SelectedItems[0].Text;
                    process.Start();
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Enter in the mask box starts a search when text is present.
        /// </summary>
        private void textBox1_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Return) && (this.textBox1.Text.Length > 0))
            {
                this.toolStripButton4_Click(sender, e);
            }
        }

        /// <summary>
        /// Double-clicking a folder row makes it the current folder. InitialisiereRootDirs ignores
        /// this during a search.
        /// </summary>
        private void listView1_DoubleClick(object sender, EventArgs e)
        {
            if ((this.listView1.SelectedItems.Count != 0) && Directory.Exists(this.listView1.SelectedItems[0].Text))
            {
                this.InitialisiereRootDirs(this.listView1.SelectedItems[0].Text);
            }
        }

        /// <summary>
        /// Goes to the parent of the current folder: "C:\Data\Old" gives "C:\Data", and "C:\Data"
        /// gives "C:\". Roots are three characters and are refused.
        /// </summary>
        private void up1_Click(object sender, EventArgs e)
        {
            if (this.lblStatus1.Text.Length > 3)
            {
                this.InitialisiereRootDirs(Path.GetDirectoryName(this.lblStatus1.Text));
            }
        }

        /// <summary>
        /// F3 starts a search if allowed and Escape stops one. Enter opens a selected folder row
        /// and Delete toggles its check. Backspace goes up only when the selected row is an
        /// existing folder.
        /// </summary>
        private void listView1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F3)
            {
                if (this.toolStripButton4.Enabled)
                {
                    this.toolStripButton4_Click(sender, e);
                }
            }
            else
            {
                if (e.KeyCode == Keys.Escape)
                {
                    this.StopSearch = true;
                }
                else
                {
                    if (this.listView1.SelectedItems.Count != 0)
                    {
                        if ((e.KeyCode == Keys.Return) && Directory.Exists(this.listView1.SelectedItems[0].Text))
                        {
                            this.InitialisiereRootDirs(this.listView1.SelectedItems[0].Text);
                        }
                        else
                        {
                            if ((e.KeyCode == Keys.Back) && Directory.Exists(this.listView1.SelectedItems[0].Text))
                            {
                                if (this.lblStatus1.Text.Length > 3)
                                {
                                    this.InitialisiereRootDirs(Path.GetDirectoryName(this.lblStatus1.Text));
                                }
                            }
                            else
                            {
                                if (e.KeyCode == Keys.Delete)
                                {
                                    if (this.listView1.SelectedItems[0].Checked)
                                    {
                                        this.listView1.SelectedItems[0].Checked = false;
                                    }
                                    else
                                    {
                                        this.listView1.SelectedItems[0].Checked = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        private void listView2_DoubleClick(object sender, EventArgs e) {
        }

        /// <summary>
        /// Asks the host to list the selected folder with "*.*" and then closes this panel. A
        /// folder that no longer exists only beeps.
        /// </summary>
        private void openxPlorer1_Click(object sender, EventArgs e) {
            if ((this.listView1.SelectedItems.Count != 0) ) {
                 if (Directory.Exists(this.listView1.SelectedItems[0].Text)) {
                        this.xShredder.ListFiles(this.listView1.SelectedItems[0].Text, "*.*");
                        this.button2_Click(sender, e);
                     return;
                 }
                SystemSounds.Exclamation.Play();
            }
        }

        /// <summary>
        /// Shredding, file operations and selection need at least one result. Open and the rename,
        /// copy, move and delete items also need a selected row.
        /// </summary>
        private void MnuSearch_Opening(object sender, CancelEventArgs e) {
            bool hasItems = false;
            if (this.listView2.Items.Count == 0) {
                hasItems = false;
            } else {
                hasItems = true;
            }
            this.Shredding1.Enabled = hasItems;
            this.Fileop1.Enabled = hasItems;
            this.Open_1.Enabled = hasItems;
            this.Sel2.Enabled = hasItems;
            if (this.listView2.SelectedItems.Count > 0) {
                this.Open_1.Enabled = true;
            } else {
                this.Open_1.Enabled = false;
            }
            this.rename2.Enabled = this.Open_1.Enabled;
            this.copy2.Enabled = this.Open_1.Enabled;
            this.Cut2.Enabled = this.Open_1.Enabled;
            this.Delete2.Enabled = this.Open_1.Enabled;
        }

        /// <summary>
        /// Opens the selected file through the shell. If the file is gone but its folder still
        /// exists, the folder is opened instead.
        /// </summary>
        private void Open_1_Click(object sender, EventArgs e)
        {
            if (this.listView2.SelectedItems.Count != 0)
            {
                if (File.Exists(this.listView2.SelectedItems[0].SubItems[5].Text + this.listView2.SelectedItems[0].Text))
                {
                    try
                    {
                        Process process = new Process();
                        process.StartInfo.FileName = this.listView2.SelectedItems[0].SubItems[5].Text + this.listView2.SelectedItems[0].Text;
                        process.StartInfo.ErrorDialog = true;
                        process.Start();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, this.lang.Load_Language(this.DefaultLang, 0x14f), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                else
                {
                    if (Directory.Exists(this.listView2.SelectedItems[0].SubItems[5].Text))
                    {
                        try
                        {
                            Process process = new Process();
                            process.StartInfo.FileName = this.listView2.SelectedItems[0].SubItems[5].Text;
                            process.StartInfo.ErrorDialog = true;
                            process.Start();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, this.lang.Load_Language(this.DefaultLang, 0x14f), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Turns on label editing and starts editing the selected row; AfterLabelEdit does the
        /// actual rename.
        /// </summary>
        private void rename2_Click(object sender, EventArgs e)
        {
            if (this.listView2.SelectedItems.Count != 0)
            {
                this.listView2.LabelEdit = true;
                this.listView2.SelectedItems[0].BeginEdit();
            }
        }

        /// <summary>
        /// Renames the file but keeps its extension. Typing "notes" or "notes.doc" for "report.txt"
        /// both give "notes.txt". CancelEdit is set after the row text is assigned so the typed
        /// label does not replace it. A cancelled edit gives a null label, and the resulting
        /// File.Move exception lands in the catch, which turns LabelEdit off.
        /// </summary>
        private void listView2_AfterLabelEdit(object sender, LabelEditEventArgs e)
        {
            try
            {
                string oldName = this.listView2.SelectedItems[0].Text;
                string extension = Path.GetExtension(oldName);
                string newName = e.Label;
                string folder = this.listView2.SelectedItems[0].SubItems[5].Text;
                if (File.Exists(folder + oldName))
                {
                    File.Move(folder + oldName, folder + Path.ChangeExtension(newName, extension));
                    this.listView2.Items[e.Item].Text = Path.ChangeExtension(newName, extension);
                    e.CancelEdit = true;
                }
            }
            catch (Exception)
            {
                e.CancelEdit = true;
                this.listView2.LabelEdit = false;
            }
        }

        /// <summary>
        /// Copies the selected files into a folder chosen in Browse1 through ShellOperations,
        /// passing this control's handle for its dialogs. Rows stay as they are.
        /// </summary>
        private void copy2_Click(object sender, EventArgs e)
        {
            string[] files = new string[this.listView2.SelectedItems.Count];
            long count = 0L;
            foreach (ListViewItem item in this.listView2.SelectedItems)
            {
                files[count] = item.SubItems[5].Text + item.Text;
                count = count + 1L;
            }
            DialogResult ret = this.Browse1.ShowDialog(this);
            if (ret == DialogResult.OK)
            {
                ShellOperations operations = new ShellOperations();
                operations.CopyAndMoveTo(files, this.Browse1.SelectedPath, ShellOperations.FO_COPY, this.Handle);
            }
        }

        /// <summary>
        /// Moves the selected files into a chosen folder, then marks every row whose file is no
        /// longer at its listed path, the same way updateList does.
        /// </summary>
        private void Cut2_Click(object sender, EventArgs e)
        {
            string[] files = new string[this.listView2.SelectedItems.Count];
            long count = 0L;
            foreach (ListViewItem item in this.listView2.SelectedItems)
            {
                files[count] = item.SubItems[5].Text + item.Text;
                count = count + 1L;
            }
            DialogResult ret = this.Browse1.ShowDialog(this);
            if (ret == DialogResult.OK)
            {
                ShellOperations operations = new ShellOperations();
                operations.CopyAndMoveTo(files, this.Browse1.SelectedPath, ShellOperations.FO_MOVE, this.Handle);
                foreach (ListViewItem item in this.listView2.Items)
                {
                    try
                    {
                        if (!File.Exists(item.SubItems[5].Text + item.Text))
                        {
                            item.Font = new Font(this.Font, FontStyle.Bold | FontStyle.Strikeout);
                            item.ForeColor = System.Drawing.Color.Red;
                            item.SubItems[1].Text = this.lang.Load_Language(this.DefaultLang, 0x393);
                            item.SubItems[2].Text = this.Shredder.Switch_to_fileSize(0L);
                            item.SubItems[3].Text = "....";
                            item.SubItems[4].Text = DateTime.Now.ToString();
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Hands the selected paths to ShellOperations.ToRecycler without asking for a folder, then
        /// marks rows whose file no longer exists.
        /// </summary>
        private void Delete2_Click(object sender, EventArgs e)
        {
            string[] files = new string[this.listView2.SelectedItems.Count];
            long count = 0L;
            foreach (ListViewItem item in this.listView2.SelectedItems)
            {
                files[count] = item.SubItems[5].Text + item.Text;
                count = count + 1L;
            }
            ShellOperations operations = new ShellOperations();
            operations.ToRecycler(files, 0x43, this.Handle);
            foreach (ListViewItem item in this.listView2.Items)
            {
                try
                {
                    if (!File.Exists(item.SubItems[5].Text + item.Text))
                    {
                        item.Font = new Font(this.Font, FontStyle.Bold | FontStyle.Strikeout);
                        item.ForeColor = System.Drawing.Color.Red;
                        item.SubItems[1].Text = this.lang.Load_Language(this.DefaultLang, 0x393);
                        item.SubItems[2].Text = this.Shredder.Switch_to_fileSize(0L);
                        item.SubItems[3].Text = "....";
                        item.SubItems[4].Text = DateTime.Now.ToString();
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Checks every result row.
        /// </summary>
        private void Alles_1_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in this.listView2.Items)
            {
                item.Checked = true;
            }
        }

        /// <summary>
        /// Flips each result row's check independently.
        /// </summary>
        private void Alles_2_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in this.listView2.Items)
            {
                if (item.Checked)
                {
                    item.Checked = false;
                }
                else
                {
                    item.Checked = true;
                }
            }
        }

        /// <summary>
        /// Unchecks every result row.
        /// </summary>
        private void Alles_3_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in this.listView2.Items)
            {
                item.Checked = false;
            }
        }

        /// <summary>
        /// Checks rows whose extension equals Fext ignoring case. The dot is part of the
        /// comparison, so ".tmp" matches "a.TMP" while "tmp" matches nothing. Non-matching rows
        /// keep their current check.
        /// </summary>
        private void SerachbyFileExt(string Fext, ListView Lv)
        {
            foreach (ListViewItem item in Lv.Items)
            {
                try
                {
                    string extension = Path.GetExtension(item.Text.ToLower());
                    if (extension.ToLower() == Fext.ToLower())
                    {
                        item.Checked = true;
                        item.EnsureVisible();
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Checks rows whose name starts with source, ignoring case: "back" matches "Backup.tmp". A
        /// name shorter than source makes Remove throw, and that row is skipped. Non-matching rows
        /// keep their check.
        /// </summary>
        private void SerachFilename(string source, ListView Lv)
        {
            foreach (ListViewItem item in Lv.Items)
            {
                try
                {
                    string start = item.Text.Remove(source.Length);
                    if (start.ToLower() == source.ToLower())
                    {
                        item.Checked = true;
                        item.EnsureVisible();
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Enter selects by name prefix and closes the menu; empty text only beeps.
        /// </summary>
        private void toolStripTextBox1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (this.toolStripTextBox1.Text.Length == 0)
                {
                    SystemSounds.Exclamation.Play();
                }
                else
                {
                    this.SerachFilename(this.toolStripTextBox1.Text, this.listView2);
                    this.MnuSearch.Close();
                }
            }
        }

        /// <summary>
        /// Double-clicking the menu item runs the same prefix selection as Enter in its text box.
        /// </summary>
        private void fname1_DoubleClick(object sender, EventArgs e)
        {
            if (this.toolStripTextBox1.Text.Length == 0)
            {
                SystemSounds.Exclamation.Play();
            }
            else
            {
                this.SerachFilename(this.toolStripTextBox1.Text, this.listView2);
                this.MnuSearch.Close();
            }
        }

        /// <summary>
        /// Enter selects by extension and closes the menu; empty text only beeps.
        /// </summary>
        private void toolStripTextBox2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (this.toolStripTextBox2.Text.Length == 0)
                {
                    SystemSounds.Exclamation.Play();
                }
                else
                {
                    this.SerachbyFileExt(this.toolStripTextBox2.Text, this.listView2);
                    this.MnuSearch.Close();
                }
            }
        }

        /// <summary>
        /// Double-clicking the box runs the same extension selection as Enter.
        /// </summary>
        private void toolStripTextBox2_DoubleClick(object sender, EventArgs e)
        {
            if (this.toolStripTextBox2.Text.Length == 0)
            {
                SystemSounds.Exclamation.Play();
            }
            else
            {
                this.SerachbyFileExt(this.toolStripTextBox2.Text, this.listView2);
                this.MnuSearch.Close();
            }
        }

        /// <summary>
        /// Selecting all text on click lets a new mask overwrite the old one at once.
        /// </summary>
        private void textBox1_Click(object sender, EventArgs e)
        {
            this.textBox1.SelectAll();
        }

        /// <summary>
        /// Unchecked gives detail rows with the small icon list on the tree; checked gives large
        /// icons on both. The image keys are shared, so items keep their icons.
        /// </summary>
        private void toolStripButton6_Click(object sender, EventArgs e)
        {
            if (!this.View1.Checked)
            {
                this.listView2.View = View.Details;
                this.treeView1.ImageList = this.imgFolders3;
            }
            else
            {
                this.listView2.View = View.LargeIcon;
                this.treeView1.ImageList = this.imgFolders2;
            }
        }

        /// <summary>
        /// Shows the threshold as formatted size text beside the number box.
        /// </summary>
        private void numericUpDown1_ValueChanged(object sender, EventArgs e)
        {
            this.label4.Text = this.Shredder.Switch_to_fileSize(Convert.ToInt64(this.numericUpDown1.Value));
        }

        /// <summary>
        /// The number box matters only for a size comparison, so it is disabled for index 0.
        /// </summary>
        private void cbFsize1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cbFsize1.SelectedIndex == 0)
            {
                this.numericUpDown1.Enabled = false;
            }
            else
            {
                this.numericUpDown1.Enabled = true;
            }
        }

        /// <summary>
        /// Enter refreshes the size text, for typed values that have not yet raised ValueChanged.
        /// </summary>
        private void numericUpDown1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.label4.Text = this.Shredder.Switch_to_fileSize(Convert.ToInt64(this.numericUpDown1.Value));
            }
        }

        /// <summary>
        /// The tree fills its panel over the list when shown. Which view is visible also decides
        /// whether shredding reads tree checks or list checks.
        /// </summary>
        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            this.treeView1.Dock = DockStyle.Fill;
            this.treeView1.Visible = this.checkBox2.Checked;
            if (this.treeView1.Visible)
            {
                this.treeView1.Focus();
            }
            else
            {
                this.listView2.Focus();
            }
        }

        /// <summary>
        /// Open needs a selected node; shredding and selection need at least one node.
        /// </summary>
        private void MenuTreeView1_Opening(object sender, CancelEventArgs e)
        {
            bool hasNodes = false;
            if (this.treeView1.Nodes.Count == 0)
            {
                hasNodes = false;
            }
            else
            {
                hasNodes = true;
            }
            this.Open_2.Enabled = hasNodes;
            this.Shredding2.Enabled = hasNodes;
            this.Sel_2.Enabled = hasNodes;
            if (this.treeView1.SelectedNode == null)
            {
                this.Open_2.Enabled = false;
            }
            else
            {
                this.Open_2.Enabled = true;
            }
        }

        /// <summary>
        /// Opens the selected node's tooltip path: a file for child nodes, a folder for group
        /// nodes. With no selection the exception is swallowed.
        /// </summary>
        private void Open_2_Click(object sender, EventArgs e)
        {
            try
            {
                string toolTipText = this.treeView1.SelectedNode.ToolTipText;
                Process process = new Process();
                process.StartInfo.FileName = toolTipText;
                process.StartInfo.ErrorDialog = true;
                process.Start();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Sets one check state on a node and all its descendants.
        /// </summary>
        private void CheckItAll(TreeNode treeNode, bool ischecked)
        {
            treeNode.Checked = ischecked;
            foreach (TreeNode childNode in treeNode.Nodes)
            {
                this.CheckItAll(childNode, ischecked);
            }
        }

        /// <summary>
        /// Checks or unchecks the whole tree.
        /// </summary>
        private void CheckOrUncheckAll(TreeView treeView, bool ischecked)
        {
            TreeNodeCollection nodes = treeView.Nodes;
            foreach (TreeNode node in nodes)
            {
                this.CheckItAll(node, ischecked);
            }
        }

        /// <summary>
        /// Flips each node on its own, so children are inverted independently: a checked group with
        /// one unchecked child ends unchecked with that child checked.
        /// </summary>
        private void CheckIt(TreeNode treeNode)
        {
            if (treeNode.Checked)
            {
                treeNode.Checked = false;
            }
            else
            {
                treeNode.Checked = true;
            }
            foreach (TreeNode childNode in treeNode.Nodes)
            {
                this.CheckIt(childNode);
            }
        }

        /// <summary>
        /// Inverts every node in the tree.
        /// </summary>
        private void InvertAll(TreeView treeView)
        {
            TreeNodeCollection nodes = treeView.Nodes;
            foreach (TreeNode node in nodes)
            {
                this.CheckIt(node);
            }
        }

        /// <summary>
        /// Checks nodes whose file name starts with Searchstring and unchecks all others, group
        /// nodes included. Longer names are cut to the search length before comparing; shorter ones
        /// are compared whole and so never match. "ba" checks "Backup.tmp" and unchecks "a.tmp".
        /// </summary>
        private void CheckforFilename(TreeNode treeNode, string Searchstring)
        {
            string name = treeNode.Text;
            name = Path.GetFileName(name);
            if (name.Length > Searchstring.Length) name = name.Remove(Searchstring.Length);
            if (name.ToLower() == Searchstring.ToLower())
            {
                treeNode.Checked = true;
            }
            else
            {
                treeNode.Checked = false;
            }
            foreach (TreeNode childNode in treeNode.Nodes)
            {
                this.CheckforFilename(childNode, Searchstring);
            }
        }

        /// <summary>
        /// Runs the prefix test over every top-level node and its descendants.
        /// </summary>
        private void CheckFilename(TreeView treeView, string Searchstring)
        {
            TreeNodeCollection nodes = treeView.Nodes;
            foreach (TreeNode node in nodes)
            {
                this.CheckforFilename(node, Searchstring);
            }
        }

        /// <summary>
        /// Checks nodes whose text extension equals Extension, dot included and ignoring case, and
        /// unchecks all others. Unlike the list version, non-matches lose their check.
        /// </summary>
        private void CheckforFileExt(TreeNode treeNode, string Extension)
        {
            string ext = treeNode.Text;
            ext = Path.GetExtension(treeNode.Text);
            if (ext.ToLower() == Extension.ToLower())
            {
                treeNode.Checked = true;
            }
            else
            {
                treeNode.Checked = false;
            }
            foreach (TreeNode childNode in treeNode.Nodes)
            {
                this.CheckforFileExt(childNode, Extension);
            }
        }

        /// <summary>
        /// Runs the extension test over every top-level node and its descendants.
        /// </summary>
        private void CheckExtension(TreeView treeView, string Extension)
        {
            TreeNodeCollection nodes = treeView.Nodes;
            foreach (TreeNode node in nodes)
            {
                this.CheckforFileExt(node, Extension);
            }
        }

        /// <summary>
        /// Checks every tree node.
        /// </summary>
        private void Sel_3_Click(object sender, EventArgs e)
        {
            this.CheckOrUncheckAll(this.treeView1, true);
        }

        /// <summary>
        /// Inverts every tree node.
        /// </summary>
        private void Sel_4_Click(object sender, EventArgs e)
        {
            this.InvertAll(this.treeView1);
        }

        /// <summary>
        /// Unchecks every tree node.
        /// </summary>
        private void Sel_5_Click(object sender, EventArgs e)
        {
            this.CheckOrUncheckAll(this.treeView1, false);
        }

        /// <summary>
        /// Enter with text selects tree nodes by name prefix and closes the menu.
        /// </summary>
        private void toolStripTextBox3_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Return) && (this.toolStripTextBox3.Text.Length > 0))
            {
                this.CheckFilename(this.treeView1, this.toolStripTextBox3.Text);
                this.MenuTreeView1.Close();
            }
        }

        /// <summary>
        /// F3 starts a search, Escape stops one. Enter opens the selected result and Delete toggles
        /// its check.
        /// </summary>
        private void listView2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F3)
            {
                if (this.toolStripButton4.Enabled)
                {
                    this.toolStripButton4_Click(sender, e);
                }
            }
            else
            {
                if (e.KeyCode == Keys.Escape)
                {
                    this.StopSearch = true;
                }
                else
                {
                    if (this.listView2.SelectedItems.Count != 0)
                    {
                        if (e.KeyCode == Keys.Return)
                        {
                            this.Open_1_Click(sender, e);
                        }
                        else
                        {
                            if (e.KeyCode == Keys.Delete)
                            {
                                if (this.listView2.SelectedItems[0].Checked)
                                {
                                    this.listView2.SelectedItems[0].Checked = false;
                                }
                                else
                                {
                                    this.listView2.SelectedItems[0].Checked = true;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Double-click opens only file nodes; group nodes with folder paths are ignored.
        /// </summary>
        private void treeView1_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                string toolTipText = this.treeView1.SelectedNode.ToolTipText;
                if (File.Exists(toolTipText))
                {
                    Process process = new Process();
                    process.StartInfo.FileName = toolTipText;
                    process.StartInfo.ErrorDialog = true;
                    process.Start();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// F3 and Escape act as in the lists and return at once. Delete toggles the selected node's
        /// check. Enter opens a file node or expands or collapses a group node. Without a selection
        /// the catches swallow the exception.
        /// </summary>
        private void treeView1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F3)
            {
                if (this.toolStripButton4.Enabled)
                {
                    this.toolStripButton4_Click(sender, e);
                }
                return;
            }

            if (e.KeyCode == Keys.Escape)
            {
                this.StopSearch = true;
                return;
            }
            if (e.KeyCode == Keys.Delete)
            {
                try
                {
                    if (this.treeView1.SelectedNode.Checked)
                    {
                        this.treeView1.SelectedNode.Checked = false;
                    }
                    else
                    {
                        this.treeView1.SelectedNode.Checked = true;
                    }
                }
                catch (Exception)
                {
                }
            }
            if (e.KeyCode == Keys.Return)
            {
                try
                {
                    string toolTipText = this.treeView1.SelectedNode.ToolTipText;
                    if (File.Exists(toolTipText))
                    {
                        Process process = new Process();
                        process.StartInfo.FileName = toolTipText;
                        process.StartInfo.ErrorDialog = true;
                        process.Start();
                    }
                    if (Directory.Exists(toolTipText))
                    {
                        if (this.treeView1.SelectedNode.IsExpanded)
                        {
                            this.treeView1.SelectedNode.Collapse();
                        }
                        else
                        {
                            this.treeView1.SelectedNode.Expand();
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Enter with text selects tree nodes by extension and closes the menu.
        /// </summary>
        private void toolStripTextBox4_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Return) && (this.toolStripTextBox4.Text.Length > 0))
            {
                this.CheckExtension(this.treeView1, this.toolStripTextBox4.Text);
                this.MenuTreeView1.Close();
            }
        }

        /// <summary>
        /// Shared by button3 and button4. Opening shows the filter box. Closing rebuilds the mask
        /// text from checked entries joined by ";", skipping any mask the text already contains:
        /// checked "*.bak" and "*.tmp" give "*.bak;*.tmp". An empty list gets two defaults, and
        /// empty text falls back to "*.tmp;*.bak".
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            if (!this.BoxFilter1.Visible)
            {
                this.BoxFilter1.Visible = true;
                this.button3.Text = this.lang.Load_Language(this.DefaultLang, 0x3a0);
                this.button4.Text = this.lang.Load_Language(this.DefaultLang, 0x3a0);
            }
            else
            {
                this.BoxFilter1.Visible = false;
                this.textBox1.Text = "";
                for (int i = 0; i <= (this.filterlistbox1.CheckedItems.Count - 1); i++)
                {
                    if (!this.textBox1.Text.Contains(this.filterlistbox1.CheckedItems[i].ToString()))
                    {
                        if ((this.textBox1.Text.Length > 0) && !this.textBox1.Text.EndsWith(";"))
                        {
                            this.textBox1.Text = this.textBox1.Text + ";";
                        }
                        this.textBox1.Text = this.textBox1.Text + this.filterlistbox1.CheckedItems[i].ToString();
                    }
                }
                if (this.filterlistbox1.Items.Count == 0)
                {
                    this.filterlistbox1.Items.Add("*.tmp");
                    this.filterlistbox1.Items.Add("*.bak");
                }
                if (this.textBox1.Text.Length == 0)
                {
                    this.textBox1.Text = "*.tmp;*.bak";
                }
                this.button3.Text = this.lang.Load_Language(this.DefaultLang, 0x39f);
                this.button4.Text = this.lang.Load_Language(this.DefaultLang, 0x39f);
            }
        }

        /// <summary>
        /// Saves the checked masks, one per line, to the filter file in WorkDir and reloads it. The
        /// list then holds only the saved masks, all unchecked. Nothing is written when none is
        /// checked.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            string[] masks = new string[this.filterlistbox1.CheckedItems.Count];
            for (int i = 0; i <= (this.filterlistbox1.CheckedItems.Count - 1); i++)
            {
                masks[i] = this.filterlistbox1.CheckedItems[i].ToString();
            }
            try
            {
                if (masks.Length > 0)
                {
                    File.WriteAllLines(this.WorkDir + "xPlorer_filter.ini", masks);
                    this.loadFileExt(this.WorkDir);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Enters add mode: textBox2 takes input and the other filter buttons stay disabled until
        /// textBox2_KeyDown leaves that mode.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            this.textBox2.Enabled = true;
            this.textBox2.Focus();
            this.button6.Enabled = false;
            this.button5.Enabled = false;
            this.button4.Enabled = false;
            this.button3.Enabled = false;
        }

        /// <summary>
        /// Escape, or Enter on blank text, leaves add mode. Enter with a mask adds it checked
        /// unless an entry equal after trimming and ignoring case exists. A prompt then asks about
        /// adding another: No leaves add mode, Yes keeps the text selected for the next mask.
        /// </summary>
        private void textBox2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.textBox2.Enabled = false;
                this.button6.Enabled = true;
                this.button5.Enabled = true;
                this.button4.Enabled = true;
                this.button3.Enabled = true;
            }
            else
            {
                if (e.KeyCode == Keys.Return)
                {
                    string mask = this.textBox2.Text.Trim();
                    if (mask.Length == 0)
                    {
                        this.textBox2.Enabled = false;
                        this.button6.Enabled = true;
                        this.button5.Enabled = true;
                        this.button4.Enabled = true;
                        this.button3.Enabled = true;
                    }
                    else
                    {
                        bool isNew = true;
                        for (int i = 0; i <= (this.filterlistbox1.Items.Count - 1); i++)
                        {
                            if (this.filterlistbox1.Items[i].ToString().Trim().ToLower() == mask.ToLower())
                            {
                                isNew = false;
                            }
                        }
                        if (isNew)
                        {
                            this.filterlistbox1.Items.Add(this.textBox2.Text, true);
                        }
                        this.textBox2.SelectAll();
                        if (MessageBox.Show(this.lang.Load_Language(this.DefaultLang, 0x3a3), "xShredder", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        {
                            this.textBox2.Enabled = false;
                            this.button6.Enabled = true;
                            this.button5.Enabled = true;
                            this.button4.Enabled = true;
                            this.button3.Enabled = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Resets the mask list to the built-in set, every entry checked. These are the same masks
        /// the designer adds unchecked.
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {
            this.filterlistbox1.Items.Clear();
            this.filterlistbox1.Items.Add("*.$$$", true);
            this.filterlistbox1.Items.Add("*.~*", true);
            this.filterlistbox1.Items.Add("*.bak", true);
            this.filterlistbox1.Items.Add("*.com", true);
            this.filterlistbox1.Items.Add("*.dat", true);
            this.filterlistbox1.Items.Add("*.db", true);
            this.filterlistbox1.Items.Add("*.dll", true);
            this.filterlistbox1.Items.Add("*.doc", true);
            this.filterlistbox1.Items.Add("*.docx", true);
            this.filterlistbox1.Items.Add("*.drv", true);
            this.filterlistbox1.Items.Add("*.emf", true);
            this.filterlistbox1.Items.Add("*.exe", true);
            this.filterlistbox1.Items.Add("*.font", true);
            this.filterlistbox1.Items.Add("*.fot", true);
            this.filterlistbox1.Items.Add("*.gif", true);
            this.filterlistbox1.Items.Add("*.gz", true);
            this.filterlistbox1.Items.Add("*.htm", true);
            this.filterlistbox1.Items.Add("*.html", true);
            this.filterlistbox1.Items.Add("*.jpg", true);
            this.filterlistbox1.Items.Add("*.js", true);
            this.filterlistbox1.Items.Add("*.log", true);
            this.filterlistbox1.Items.Add("*.old", true);
            this.filterlistbox1.Items.Add("*.pcx", true);
            this.filterlistbox1.Items.Add("*.pdf", true);
            this.filterlistbox1.Items.Add("*.png", true);
            this.filterlistbox1.Items.Add("*.rar", true);
            this.filterlistbox1.Items.Add("*.sys", true);
            this.filterlistbox1.Items.Add("*.tar", true);
            this.filterlistbox1.Items.Add("*.temp", true);
            this.filterlistbox1.Items.Add("*.tiff", true);
            this.filterlistbox1.Items.Add("*.tmp", true);
            this.filterlistbox1.Items.Add("*.txt", true);
            this.filterlistbox1.Items.Add("*.vbs", true);
            this.filterlistbox1.Items.Add("*.vxd", true);
            this.filterlistbox1.Items.Add("*.wmf", true);
            this.filterlistbox1.Items.Add("*.wri", true);
            this.filterlistbox1.Items.Add("*.zip", true);
            this.filterlistbox1.Items.Add("index.dat", true);
            this.filterlistbox1.Items.Add("Thumbs.db", true);
        }

        /// <summary>
        /// Clicking a mask puts only that mask into textBox1; CheckOnClick also toggles its check.
        /// Closing the box later rebuilds textBox1 from the checks and replaces it.
        /// </summary>
        private void filterlistbox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.textBox1.Text = this.filterlistbox1.Items[this.filterlistbox1.SelectedIndex].ToString();
        }

        /// <summary>
        /// Disposes the components container, which owns the context menus and image lists, before
        /// the base cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out every control and wires the handlers. Several entries share a
        /// handler: button1 and both search menu items run toolStripButton4_Click, button4 runs
        /// button3_Click, both shredding items run toolStripButton1_Click, and Close1, Exit_1 and
        /// Exit_2 run button2_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();

            this.statusStrip1 = new StatusStrip();
            this.Progressbar1 = new ToolStripProgressBar();
            this.lblStatus1 = new ToolStripStatusLabel();
            this.panel1 = new Panel();
            this.button3 = new Button();
            this.button2 = new Button();
            this.button1 = new Button();
            this.textBox1 = new TextBox();
            this.label1 = new Label();
            this.splitContainer1 = new SplitContainer();
            this.BoxFilter1 = new GroupBox();
            this.filterlistbox1 = new CheckedListBox();
            this.panel2 = new Panel();
            this.button7 = new Button();
            this.textBox2 = new TextBox();
            this.button6 = new Button();
            this.button5 = new Button();
            this.button4 = new Button();
            this.listView1 = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.mnuFolder1 = new ContextMenuStrip(this.components);
            this.open1 = new ToolStripMenuItem();
            this.openxPlorer1 = new ToolStripMenuItem();
            this.toolStripMenuItem1 = new ToolStripSeparator();
            this.Sel1 = new ToolStripMenuItem();
            this.Alles1 = new ToolStripMenuItem();
            this.Alles2 = new ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.Alles3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.Close1 = new System.Windows.Forms.ToolStripMenuItem();
            this.imgFolders1 = new System.Windows.Forms.ImageList(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.up1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.MenuTreeView1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.Open_2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.Shredding2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.Suchenstarten2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            this.New_2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripSeparator();
            this.Sel_2 = new System.Windows.Forms.ToolStripMenuItem();
            this.Sel_3 = new System.Windows.Forms.ToolStripMenuItem();
            this.Sel_4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.Sel_5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.Sel_6 = new System.Windows.Forms.ToolStripMenuItem();
            this.Sel_7 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripTextBox3 = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.Sel_8 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripTextBox4 = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.Exit_2 = new System.Windows.Forms.ToolStripMenuItem();
            this.imgFolders3 = new System.Windows.Forms.ImageList(this.components);
            this.label4 = new System.Windows.Forms.Label();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.cbFsize1 = new System.Windows.Forms.ComboBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.listView2 = new System.Windows.Forms.ListView();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.MnuSearch = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.Open_1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.Shredding1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.Suchestarten1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.New_1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.Fileop1 = new System.Windows.Forms.ToolStripMenuItem();
            this.rename2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator27 = new System.Windows.Forms.ToolStripSeparator();
            this.copy2 = new System.Windows.Forms.ToolStripMenuItem();
            this.Cut2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem12 = new System.Windows.Forms.ToolStripSeparator();
            this.Delete2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator37 = new System.Windows.Forms.ToolStripSeparator();
            this.Sel2 = new System.Windows.Forms.ToolStripMenuItem();
            this.Alles_1 = new System.Windows.Forms.ToolStripMenuItem();
            this.Alles_2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.Alles_3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.Erweitert1 = new System.Windows.Forms.ToolStripMenuItem();
            this.fname1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripTextBox1 = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.fname2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripTextBox2 = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.Exit_1 = new System.Windows.Forms.ToolStripMenuItem();
            this.imgFolders2 = new System.Windows.Forms.ImageList(this.components);
            this.statusStrip2 = new System.Windows.Forms.StatusStrip();
            this.lblBytes1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblFound1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.label3 = new System.Windows.Forms.Label();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.View1 = new System.Windows.Forms.ToolStripButton();
            this.imgLstDrive = new System.Windows.Forms.ImageList(this.components);
            this.Browse1 = new System.Windows.Forms.FolderBrowserDialog();
            this.statusStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.BoxFilter1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.mnuFolder1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.MenuTreeView1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            this.MnuSearch.SuspendLayout();
            this.statusStrip2.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            base.SuspendLayout();
            this.statusStrip1.Items.AddRange(new ToolStripItem[] { this.Progressbar1, this.lblStatus1 });
            this.statusStrip1.Location = new System.Drawing.Point(0, 0x1ca);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.RenderMode = ToolStripRenderMode.ManagerRenderMode;
            this.statusStrip1.Size = new System.Drawing.Size(0x2c9, 0x16);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 0;
            this.statusStrip1.Text = "statusStrip1";
            this.Progressbar1.Name = "Progressbar1";
            this.Progressbar1.Size = new System.Drawing.Size(100, 0x10);
            this.lblStatus1.BackColor = System.Drawing.Color.Transparent;
            this.lblStatus1.Name = "lblStatus1";
            this.lblStatus1.Size = new System.Drawing.Size(0x3f, 0x11);
            this.lblStatus1.Text = "Durchsuche";
            this.panel1.BackColor = System.Drawing.SystemColors.Window;
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.button3);
            this.panel1.Controls.Add(this.button2);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.textBox1);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(0x2c9, 0x22);
            this.panel1.TabIndex = 1;
            this.button3.Cursor = Cursors.Hand;
            this.button3.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.button3.FlatAppearance.BorderSize = 2;
            this.button3.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Teal;
            this.button3.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Yellow;
            this.button3.FlatStyle = FlatStyle.Popup;
            this.button3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.button3.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0xc0);
            this.button3.Location = new System.Drawing.Point(0x100, 5);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(0x71, 0x17);
            this.button3.TabIndex = 3;
            this.button3.Text = "button3";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new EventHandler(this.button3_Click);
            this.button2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.button2.Cursor = Cursors.Hand;
            this.button2.Location = new System.Drawing.Point(0x2ab, 5);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(0x17, 0x17);
            this.button2.TabIndex = 2;
            this.button2.Text = "X";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            this.button1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.button1.Enabled = false;
            this.button1.Location = new System.Drawing.Point(0x241, 5);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(0x5f, 0x17);
            this.button1.TabIndex = 1;
            this.button1.Text = "Starten";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.toolStripButton4_Click);
            this.textBox1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.textBox1.BackColor = System.Drawing.Color.White;
            this.textBox1.Location = new System.Drawing.Point(0x177, 6);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(0xc4, 20);
            this.textBox1.TabIndex = 0;
            this.textBox1.TextChanged += new EventHandler(this.textBox1_TextChanged);
            this.textBox1.Click += new EventHandler(this.textBox1_Click);
            this.textBox1.KeyDown += new KeyEventHandler(this.textBox1_KeyDown);
            this.label1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label1.Location = new System.Drawing.Point(5, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0xf1, 0x17);
            this.label1.TabIndex = 0;
            this.label1.Text = "Suchtext, Dateifilter:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0x22);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.BoxFilter1);
            this.splitContainer1.Panel1.Controls.Add(this.listView1);
            this.splitContainer1.Panel1.Controls.Add(this.label2);
            this.splitContainer1.Panel1.Controls.Add(this.toolStrip1);
            this.splitContainer1.Panel2.BackColor = System.Drawing.Color.White;
            this.splitContainer1.Panel2.Controls.Add(this.checkBox3);
            this.splitContainer1.Panel2.Controls.Add(this.checkBox2);
            this.splitContainer1.Panel2.Controls.Add(this.treeView1);
            this.splitContainer1.Panel2.Controls.Add(this.label4);
            this.splitContainer1.Panel2.Controls.Add(this.numericUpDown1);
            this.splitContainer1.Panel2.Controls.Add(this.cbFsize1);
            this.splitContainer1.Panel2.Controls.Add(this.checkBox1);
            this.splitContainer1.Panel2.Controls.Add(this.listView2);
            this.splitContainer1.Panel2.Controls.Add(this.statusStrip2);
            this.splitContainer1.Panel2.Controls.Add(this.label3);
            this.splitContainer1.Panel2.Controls.Add(this.toolStrip2);
            this.splitContainer1.Size = new System.Drawing.Size(0x2c9, 0x1a8);
            this.splitContainer1.SplitterDistance = 0xd4;
            this.splitContainer1.SplitterWidth = 6;
            this.splitContainer1.TabIndex = 2;
            this.splitContainer1.Resize += new EventHandler(this.splitContainer1_Resize);
            this.splitContainer1.SplitterMoved += new SplitterEventHandler(this.splitContainer1_SplitterMoved);
            this.BoxFilter1.BackColor = System.Drawing.SystemColors.Window;
            this.BoxFilter1.Controls.Add(this.filterlistbox1);
            this.BoxFilter1.Controls.Add(this.panel2);
            this.BoxFilter1.Dock = DockStyle.Fill;
            this.BoxFilter1.Location = new System.Drawing.Point(0, 0x57);
            this.BoxFilter1.Name = "BoxFilter1";
            this.BoxFilter1.Size = new System.Drawing.Size(0xd4, 0x151);
            this.BoxFilter1.TabIndex = 3;
            this.BoxFilter1.TabStop = false;
            this.BoxFilter1.Text = "groupBox1";
            this.BoxFilter1.Visible = false;
            this.filterlistbox1.BackColor = System.Drawing.Color.White;
            this.filterlistbox1.BorderStyle = BorderStyle.None;
            this.filterlistbox1.CheckOnClick = true;
            this.filterlistbox1.ColumnWidth = 0xc8;
            this.filterlistbox1.Dock = DockStyle.Fill;
            this.filterlistbox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.filterlistbox1.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0xc0);
            this.filterlistbox1.FormattingEnabled = true;
            this.filterlistbox1.HorizontalScrollbar = true;
            this.filterlistbox1.Items.AddRange(new object[] { 
            "*.$$$", "*.~*", "*.bak", "*.com", "*.dat", "*.db", "*.dll", "*.doc", "*.docx", "*.drv", "*.emf", "*.exe", "*.font", "*.fot", "*.gif", "*.gz", 
            "*.htm", "*.html", "*.jpg", "*.js", "*.log", "*.old", "*.pcx", "*.pdf", "*.png", "*.rar", "*.sys", "*.tar", "*.temp", "*.tiff", "*.tmp", "*.txt", 
            "*.vbs", "*.vxd", "*.wmf", "*.wri", "*.zip", "index.dat", "Thumbs.db"
         });
            this.filterlistbox1.Location = new System.Drawing.Point(3, 0x10);
            this.filterlistbox1.MultiColumn = true;
            this.filterlistbox1.Name = "filterlistbox1";
            this.filterlistbox1.ScrollAlwaysVisible = true;
            this.filterlistbox1.Size = new System.Drawing.Size(0xce, 0xa5);
            this.filterlistbox1.Sorted = true;
            this.filterlistbox1.TabIndex = 12;
            this.filterlistbox1.UseCompatibleTextRendering = true;
            this.filterlistbox1.SelectedIndexChanged += new EventHandler(this.filterlistbox1_SelectedIndexChanged);
            this.panel2.Controls.Add(this.button7);
            this.panel2.Controls.Add(this.textBox2);
            this.panel2.Controls.Add(this.button6);
            this.panel2.Controls.Add(this.button5);
            this.panel2.Controls.Add(this.button4);
            this.panel2.Dock = DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(3, 0xc2);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(0xce, 140);
            this.panel2.TabIndex = 13;
            this.button7.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.button7.Cursor = Cursors.Hand;
            this.button7.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.button7.FlatAppearance.BorderSize = 2;
            this.button7.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Teal;
            this.button7.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Yellow;
            this.button7.FlatStyle = FlatStyle.Popup;
            this.button7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.button7.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0xc0);
            this.button7.Location = new System.Drawing.Point(15, 0x3f);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(0xae, 0x17);
            this.button7.TabIndex = 6;
            this.button7.Text = "button7";
            this.button7.UseVisualStyleBackColor = true;
            this.button7.Click += new EventHandler(this.button7_Click);
            this.textBox2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.textBox2.Enabled = false;
            this.textBox2.Location = new System.Drawing.Point(15, 0x75);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(0xae, 20);
            this.textBox2.TabIndex = 8;
            this.textBox2.KeyDown += new KeyEventHandler(this.textBox2_KeyDown);
            this.button6.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.button6.Cursor = Cursors.Hand;
            this.button6.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.button6.FlatAppearance.BorderSize = 2;
            this.button6.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Teal;
            this.button6.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Yellow;
            this.button6.FlatStyle = FlatStyle.Popup;
            this.button6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.button6.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0xc0);
            this.button6.Location = new System.Drawing.Point(15, 90);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(0xae, 0x17);
            this.button6.TabIndex = 7;
            this.button6.Text = "button6";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new EventHandler(this.button6_Click);
            this.button5.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.button5.Cursor = Cursors.Hand;
            this.button5.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.button5.FlatAppearance.BorderSize = 2;
            this.button5.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Teal;
            this.button5.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Yellow;
            this.button5.FlatStyle = FlatStyle.Popup;
            this.button5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.button5.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0xc0);
            this.button5.Location = new System.Drawing.Point(15, 0x23);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(0xae, 0x17);
            this.button5.TabIndex = 5;
            this.button5.Text = "button5";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new EventHandler(this.button5_Click);
            this.button4.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.button4.Cursor = Cursors.Hand;
            this.button4.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.button4.FlatAppearance.BorderSize = 2;
            this.button4.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Teal;
            this.button4.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Yellow;
            this.button4.FlatStyle = FlatStyle.Popup;
            this.button4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.button4.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0xc0);
            this.button4.Location = new System.Drawing.Point(15, 6);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(0xae, 0x17);
            this.button4.TabIndex = 4;
            this.button4.Text = "button4";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new EventHandler(this.button3_Click);
            this.listView1.BackColor = System.Drawing.Color.White;
            this.columnHeader1.Text = "Ordner";
            this.columnHeader1.Width = 0x13c;
            this.listView1.Columns.AddRange(new ColumnHeader[] { this.columnHeader1 });
            this.listView1.CheckBoxes = true;
            this.listView1.ContextMenuStrip = this.mnuFolder1;
            this.listView1.Dock = DockStyle.Fill;
            this.listView1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.HideSelection = false;
            this.listView1.Location = new System.Drawing.Point(0, 0x57);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(0xd4, 0x151);
            this.listView1.SmallImageList = this.imgFolders1;
            this.listView1.TabIndex = 1;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.DoubleClick += new EventHandler(this.listView1_DoubleClick);
            this.listView1.KeyDown += new KeyEventHandler(this.listView1_KeyDown);
            this.mnuFolder1.Items.AddRange(new ToolStripItem[] { 
            this.open1, this.openxPlorer1, this.toolStripMenuItem1, this.Sel1, this.toolStripMenuItem2, this.Close1 });
            this.mnuFolder1.Name = "mnuFolder1";
            this.mnuFolder1.Size = new System.Drawing.Size(0xa2, 0x68);
            this.mnuFolder1.Opening += new CancelEventHandler(this.mnuFolder1_Opening);
            this.open1.Image = global::xExplorer.Properties.Resources.files;
            this.open1.Name = "open1";
            this.open1.Size = new System.Drawing.Size(0xa1, 0x16);
            this.open1.Text = "Öffnen";
            this.open1.Click += new EventHandler(this.open1_Click);
            this.openxPlorer1.Image = global::xExplorer.Properties.Resources.explorer;
            this.openxPlorer1.Name = "openxPlorer1";
            this.openxPlorer1.Size = new System.Drawing.Size(0xa1, 0x16);
            this.openxPlorer1.Text = "Open In Xplorer";
            this.openxPlorer1.Click += new EventHandler(this.openxPlorer1_Click);
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(0x9e, 6);
            this.Sel1.DropDownItems.AddRange(new ToolStripItem[] { 
            this.Alles1, this.Alles2, this.toolStripSeparator3, this.Alles3
         });
            this.Sel1.Name = "Sel1";
            this.Sel1.Size = new System.Drawing.Size(0xa1, 0x16);
            this.Sel1.Text = "auswählen...";
            this.Alles1.Name = "Alles1";
            this.Alles1.Size = new System.Drawing.Size(0xaf, 0x16);
            this.Alles1.Text = "Alles";
            this.Alles1.Click += new EventHandler(this.allesToolStripMenuItem_Click);
            this.Alles2.Name = "Alles2";
            this.Alles2.Size = new System.Drawing.Size(0xaf, 0x16);
            this.Alles2.Text = "Auswahl umkerhen";
            this.Alles2.Click += new EventHandler(this.toolStripMenuItem3_Click);
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(0xac, 6);
            this.Alles3.Name = "Alles3";
            this.Alles3.Size = new System.Drawing.Size(0xaf, 0x16);
            this.Alles3.Text = "nichts";
            this.Alles3.Click += new EventHandler(this.nichtsToolStripMenuItem_Click);
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(0x9e, 6);
            this.Close1.Name = "Close1";
            this.Close1.Size = new System.Drawing.Size(0xa1, 0x16);
            this.Close1.Text = "Schließen";
            this.Close1.Click += new EventHandler(this.button2_Click);
            this.imgFolders1.ColorDepth = ColorDepth.Depth32Bit;
            this.imgFolders1.ImageSize = new System.Drawing.Size(0x10, 0x10);
            this.imgFolders1.TransparentColor = System.Drawing.Color.Transparent;
            this.label2.BackColor = System.Drawing.Color.White;
            this.label2.Dock = DockStyle.Top;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label2.Location = new System.Drawing.Point(0, 0x43);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(0xd4, 20);
            this.label2.TabIndex = 2;
            this.label2.Text = "Suche in...";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.BackColor = System.Drawing.SystemColors.Window;
            this.toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.toolStripButton3, this.up1, this.toolStripSeparator2 });
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(0xd4, 0x43);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStripButton3.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButton3.Image = global::xExplorer.Properties.Resources.refresh;
            this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new System.Drawing.Size(0x17, 0x40);
            this.toolStripButton3.Text = "toolStripButton3";
            this.toolStripButton3.ToolTipText = "Laufwerke aktualisieren";
            this.toolStripButton3.Click += new EventHandler(this.toolStripButton3_Click);
            this.up1.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.up1.Image = global::xExplorer.Properties.Resources.folder_back;
            this.up1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.up1.Name = "up1";
            this.up1.Size = new System.Drawing.Size(0x17, 0x40);
            this.up1.Text = "toolStripButton6";
            this.up1.Click += new EventHandler(this.up1_Click);
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 0x43);
            this.checkBox2.AutoSize = true;
            this.checkBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.checkBox2.Location = new System.Drawing.Point(0x19f, 0x37);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(0x59, 0x11);
            this.checkBox2.TabIndex = 4;
            this.checkBox2.Text = "checkBox2";
            this.checkBox2.UseVisualStyleBackColor = true;
            this.checkBox2.CheckedChanged += new EventHandler(this.checkBox2_CheckedChanged);
            this.checkBox3.AutoSize = true;
            this.checkBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.checkBox3.Location = new System.Drawing.Point(0x19f, 32);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new System.Drawing.Size(0x59, 0x11);
            this.checkBox3.TabIndex = 3;
            this.checkBox3.Text = "checkBox3";
            this.checkBox3.UseVisualStyleBackColor = true;
            this.treeView1.BackColor = System.Drawing.SystemColors.Window;
            this.treeView1.CheckBoxes = true;
            this.treeView1.ContextMenuStrip = this.MenuTreeView1;
            this.treeView1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.treeView1.FullRowSelect = true;
            this.treeView1.HideSelection = false;
            this.treeView1.ImageIndex = 0;
            this.treeView1.ImageList = this.imgFolders3;
            this.treeView1.Location = new System.Drawing.Point(13, 110);
            this.treeView1.Name = "treeView1";
            this.treeView1.SelectedImageIndex = 0;
            this.treeView1.ShowNodeToolTips = true;
            this.treeView1.Size = new System.Drawing.Size(0x1dc, 0xd6);
            this.treeView1.TabIndex = 1;
            this.treeView1.Visible = false;
            this.treeView1.DoubleClick += new EventHandler(this.treeView1_DoubleClick);
            this.treeView1.KeyDown += new KeyEventHandler(this.treeView1_KeyDown);
            this.MenuTreeView1.Items.AddRange(new ToolStripItem[] { 
            this.Open_2, this.toolStripMenuItem4, this.Shredding2, this.toolStripMenuItem5, this.Suchenstarten2, this.toolStripMenuItem6, this.New_2, this.toolStripSeparator15, this.Sel_2, this.toolStripMenuItem7, this.Exit_2
         });
            this.MenuTreeView1.Name = "MenuTreeView1";
            this.MenuTreeView1.Size = new System.Drawing.Size(0x8b, 0xa6);
            this.MenuTreeView1.Opening += new CancelEventHandler(this.MenuTreeView1_Opening);
            this.Open_2.Image = global::xExplorer.Properties.Resources.files;
            this.Open_2.Name = "Open_2";
            this.Open_2.Size = new System.Drawing.Size(0x8a, 0x16);
            this.Open_2.Text = "Öffnen";
            this.Open_2.Click += new EventHandler(this.Open_2_Click);
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(0x87, 6);
            this.Shredding2.Image = global::xExplorer.Properties.Resources._001;
            this.Shredding2.Name = "Shredding2";
            this.Shredding2.Size = new System.Drawing.Size(0x8a, 0x16);
            this.Shredding2.Text = "Schredding";
            this.Shredding2.Click += new EventHandler(this.toolStripButton1_Click);
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(0x87, 6);
            this.Suchenstarten2.Image = global::xExplorer.Properties.Resources.search;
            this.Suchenstarten2.Name = "Suchenstarten2";
            this.Suchenstarten2.Size = new System.Drawing.Size(0x8a, 0x16);
            this.Suchenstarten2.Text = "Suchen";
            this.Suchenstarten2.Click += new EventHandler(this.toolStripButton4_Click);
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(0x87, 6);
            this.New_2.Image = global::xExplorer.Properties.Resources._48px_Gnome_document_new_svg;
            this.New_2.Name = "New_2";
            this.New_2.Size = new System.Drawing.Size(0x8a, 0x16);
            this.New_2.Text = "Neu";
            this.New_2.Click += new EventHandler(this.toolStripButton2_Click);
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new System.Drawing.Size(0x87, 6);

            this.Sel_2.DropDownItems.AddRange(new ToolStripItem[] { 
                this.Sel_3, this.Sel_4, this.toolStripSeparator12, this.Sel_5, this.toolStripSeparator13, this.Sel_6
             });
            this.Sel_2.Name = "Sel_2";
            this.Sel_2.Size = new System.Drawing.Size(0x8a, 0x16);
            this.Sel_2.Text = "Auswählen";
            this.Sel_3.Name = "Sel_3";
            this.Sel_3.Size = new System.Drawing.Size(0x8d, 0x16);
            this.Sel_3.Text = "Alles_1";
            this.Sel_3.Click += new EventHandler(this.Sel_3_Click);
            this.Sel_4.Name = "Sel_4";
            this.Sel_4.Size = new System.Drawing.Size(0x8d, 0x16);
            this.Sel_4.Text = "Alles_2";
            this.Sel_4.Click += new EventHandler(this.Sel_4_Click);
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(0x8a, 6);
            this.Sel_5.Name = "Sel_5";
            this.Sel_5.Size = new System.Drawing.Size(0x8d, 0x16);
            this.Sel_5.Text = "Alles_3";
            this.Sel_5.Click += new EventHandler(this.Sel_5_Click);
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(0x8a, 6);
            this.Sel_6.DropDownItems.AddRange(new ToolStripItem[] { 
                this.Sel_7,  this.toolStripSeparator14, this.Sel_8 
             });
            this.Sel_6.Name = "Sel_6";
            this.Sel_6.Size = new System.Drawing.Size(0x8d, 0x16);
            this.Sel_6.Text = "Erweitert...";
            this.Sel_7.DropDownItems.AddRange(new ToolStripItem[] { 
            this.toolStripTextBox3 });
            this.Sel_7.Name = "Sel_7";
            this.Sel_7.Size = new System.Drawing.Size(0x94, 0x16);
            this.Sel_7.Text = "Dateiname";
            this.toolStripTextBox3.BorderStyle = BorderStyle.FixedSingle;
            this.toolStripTextBox3.Font = new System.Drawing.Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.toolStripTextBox3.Name = "toolStripTextBox3";
            this.toolStripTextBox3.Size = new System.Drawing.Size(140, 0x15);
            this.toolStripTextBox3.KeyDown += new KeyEventHandler(this.toolStripTextBox3_KeyDown);
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(0x91, 6);
            this.Sel_8.DropDownItems.AddRange(new ToolStripItem[] { 
            this.toolStripTextBox4 });
            this.Sel_8.Name = "Sel_8";
            this.Sel_8.Size = new System.Drawing.Size(0x94, 0x16);
            this.Sel_8.Text = "Dateieindung";
            this.toolStripTextBox4.BorderStyle = BorderStyle.FixedSingle;
            this.toolStripTextBox4.Font = new System.Drawing.Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.toolStripTextBox4.Name = "toolStripTextBox4";
            this.toolStripTextBox4.Size = new System.Drawing.Size(140, 0x15);
            this.toolStripTextBox4.KeyDown += new KeyEventHandler(this.toolStripTextBox4_KeyDown);
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(0x87, 6);
            this.Exit_2.Name = "Exit_2";
            this.Exit_2.Size = new System.Drawing.Size(0x8a, 0x16);
            this.Exit_2.Text = "Beenden";
            this.Exit_2.Click += new EventHandler(this.button2_Click);
            this.imgFolders3.ColorDepth = ColorDepth.Depth32Bit;
            this.imgFolders3.ImageSize = new System.Drawing.Size(0x10, 0x10);
            this.imgFolders3.TransparentColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(0x112, 0x34);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(0x87, 15);
            this.label4.TabIndex = 9;
            this.label4.Text = "label4";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.numericUpDown1.BorderStyle = BorderStyle.FixedSingle;
            this.numericUpDown1.DecimalPlaces = 4;
            this.numericUpDown1.Enabled = false;
            this.numericUpDown1.Increment = new decimal(new int[] { 0x9c4400, 0, 0, 0x40000 });
            this.numericUpDown1.Location = new System.Drawing.Point(0x112, 0x1d);
            this.numericUpDown1.Maximum = new decimal(new int[] { 0x5f5e100, 0, 0, 0 });
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new System.Drawing.Size(0x87, 20);
            this.numericUpDown1.TabIndex = 1;
            this.numericUpDown1.TabStop = false;
            this.numericUpDown1.TextAlign = HorizontalAlignment.Center;
            this.numericUpDown1.Value = new decimal(new int[] { 0x9c4400, 0, 0, 0x40000 });
            this.numericUpDown1.ValueChanged += new EventHandler(this.numericUpDown1_ValueChanged);
            this.numericUpDown1.KeyDown += new KeyEventHandler(this.numericUpDown1_KeyDown);
            this.cbFsize1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbFsize1.DropDownWidth = 0xff;
            this.cbFsize1.FormattingEnabled = true;
            this.cbFsize1.Location = new System.Drawing.Point(0x112, 6);
            this.cbFsize1.Name = "cbFsize1";
            this.cbFsize1.Size = new System.Drawing.Size(0x87, 0x15);
            this.cbFsize1.TabIndex = 0;
            this.cbFsize1.SelectedIndexChanged += new EventHandler(this.cbFsize1_SelectedIndexChanged);
            this.checkBox1.AutoSize = true;
            this.checkBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.checkBox1.Location = new System.Drawing.Point(0x19f, 6);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(0x59, 0x11);
            this.checkBox1.TabIndex = 2;
            this.checkBox1.Text = "checkBox1";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.listView2.BackColor = System.Drawing.SystemColors.Window;
            this.listView2.CheckBoxes = true;
            this.listView2.Columns.AddRange(new ColumnHeader[] { 
            this.columnHeader2, this.columnHeader3, this.columnHeader4, this.columnHeader5, this.columnHeader6, this.columnHeader7
         });
            this.listView2.ContextMenuStrip = this.MnuSearch;
            this.listView2.Dock = DockStyle.Fill;
            this.listView2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.listView2.FullRowSelect = true;
            this.listView2.GridLines = true;
            this.listView2.LargeImageList = this.imgFolders2;
            this.listView2.Location = new System.Drawing.Point(0, 0x5b);
            this.listView2.Name = "listView2";
            this.listView2.Size = new System.Drawing.Size(0x1ef, 0x137);
            this.listView2.SmallImageList = this.imgFolders3;
            this.listView2.TabIndex = 0;
            this.listView2.UseCompatibleStateImageBehavior = false;
            this.listView2.View = System.Windows.Forms.View.Details;
            this.listView2.AfterLabelEdit += new LabelEditEventHandler(this.listView2_AfterLabelEdit);
            this.listView2.DoubleClick += new EventHandler(this.listView2_DoubleClick);
            this.listView2.KeyDown += new KeyEventHandler(this.listView2_KeyDown);
            this.columnHeader2.Text = "Dateiname";
            this.columnHeader2.Width = 0x91;
            this.columnHeader3.Text = "Typ";
            this.columnHeader3.Width = 120;
            this.columnHeader4.Text = "Größe";
            this.columnHeader4.TextAlign = HorizontalAlignment.Right;
            this.columnHeader4.Width = 0x4b;
            this.columnHeader5.Text = "Attribute";
            this.columnHeader5.TextAlign = HorizontalAlignment.Center;
            this.columnHeader5.Width = 70;
            this.columnHeader6.Text = "Datum / Urzeit";
            this.columnHeader6.TextAlign = HorizontalAlignment.Center;
            this.columnHeader6.Width = 180;
            this.columnHeader7.Text = "Ursprung";
            this.columnHeader7.Width = 0xff;
            this.MnuSearch.Items.AddRange(new ToolStripItem[] { 
            this.Open_1 , this.toolStripSeparator5, this.Shredding1, this.toolStripSeparator4, this.Suchestarten1, this.toolStripSeparator9, this.New_1, this.toolStripSeparator7, this.Fileop1, this.toolStripSeparator37, this.Sel2, this.toolStripSeparator6, this.Exit_1
             });
            this.MnuSearch.Name = "MnuFile";
            this.MnuSearch.Size = new System.Drawing.Size(0xa9, 0xc2);
            this.MnuSearch.Opening += new CancelEventHandler(this.MnuSearch_Opening);
            this.Open_1.Font = new System.Drawing.Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.Open_1.Image = global::xExplorer.Properties.Resources.files;
            this.Open_1.ImageTransparentColor = System.Drawing.Color.FromArgb(0xff, 0xc0, 0xc0);
            this.Open_1.Name = "Open_1";
            this.Open_1.Size = new System.Drawing.Size(0xa8, 0x16);
            this.Open_1.Text = "Öffnen";
            this.Open_1.Click += new EventHandler(this.Open_1_Click);
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(0xa5, 6);
            this.Shredding1.Image = global::xExplorer.Properties.Resources._001;
            this.Shredding1.Name = "Shredding1";
            this.Shredding1.Size = new System.Drawing.Size(0xa8, 0x16);
            this.Shredding1.Text = "Shredder";
            this.Shredding1.Click += new EventHandler(this.toolStripButton1_Click);
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(0xa5, 6);
            this.Suchestarten1.Image = global::xExplorer.Properties.Resources.search;
            this.Suchestarten1.Name = "Suchestarten1";
            this.Suchestarten1.Size = new System.Drawing.Size(0xa8, 0x16);
            this.Suchestarten1.Text = "Suche starten";
            this.Suchestarten1.Click += new EventHandler(this.toolStripButton4_Click);
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(0xa5, 6);
            this.New_1.Image = global::xExplorer.Properties.Resources._48px_Gnome_document_new_svg;
            this.New_1.Name = "New_1";
            this.New_1.Size = new System.Drawing.Size(0xa8, 0x16);
            this.New_1.Text = "Neu";
            this.New_1.Click += new EventHandler(this.toolStripButton2_Click);
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(0xa5, 6);
            this.Fileop1.DropDownItems.AddRange(new ToolStripItem[] { 
            this.rename2, this.toolStripSeparator27, this.copy2, this.Cut2, this.toolStripMenuItem12, this.Delete2
         });
            this.Fileop1.Image = global::xExplorer.Properties.Resources.explorer;
            this.Fileop1.Name = "Fileop1";
            this.Fileop1.Size = new System.Drawing.Size(0xa8, 0x16);
            this.Fileop1.Text = "Dateioperationen";
            this.rename2.Image = global::xExplorer.Properties.Resources.faster_rename_system_utilities_file___disk_management_196756;
            this.rename2.Name = "rename2";
            this.rename2.ShortcutKeys = Keys.E | Keys.Control;
            this.rename2.Size = new System.Drawing.Size(0xb8, 0x16);
            this.rename2.Text = "Reanme";
            this.rename2.Click += new EventHandler(this.rename2_Click);
            this.toolStripSeparator27.Name = "toolStripSeparator27";
            this.toolStripSeparator27.Size = new System.Drawing.Size(0xb5, 6);
            this.copy2.Image = global::xExplorer.Properties.Resources.copy;
            this.copy2.Name = "copy2";
            this.copy2.ShortcutKeys = Keys.C | Keys.Control;
            this.copy2.Size = new System.Drawing.Size(0xb8, 0x16);
            this.copy2.Text = "Kopieren";
            this.copy2.Click += new EventHandler(this.copy2_Click);
            this.Cut2.Image = global::xExplorer.Properties.Resources.Cut_icon;
            this.Cut2.ImageTransparentColor = System.Drawing.Color.Black;
            this.Cut2.Name = "Cut2";
            this.Cut2.ShortcutKeys = Keys.V | Keys.Control;
            this.Cut2.Size = new System.Drawing.Size(0xb8, 0x16);
            this.Cut2.Text = "Verschieben";
            this.Cut2.Click += new EventHandler(this.Cut2_Click);
            this.toolStripMenuItem12.Name = "toolStripMenuItem12";
            this.toolStripMenuItem12.Size = new System.Drawing.Size(0xb5, 6);
            this.Delete2.Image = global::xExplorer.Properties.Resources.Recycler;
            this.Delete2.Name = "Delete2";
            this.Delete2.ShortcutKeys = Keys.D | Keys.Control;
            this.Delete2.Size = new System.Drawing.Size(0xb8, 0x16);
            this.Delete2.Text = "löschen";
            this.Delete2.Click += new EventHandler(this.Delete2_Click);
            this.toolStripSeparator37.Name = "toolStripSeparator37";
            this.toolStripSeparator37.Size = new System.Drawing.Size(0xa5, 6);
            this.Sel2.DropDownItems.AddRange(new ToolStripItem[] { 
            this.Alles_1, this.Alles_2, this.toolStripSeparator8, this.Alles_3, this.toolStripMenuItem3, this.Erweitert1
         });
            this.Sel2.Name = "Sel2";
            this.Sel2.Size = new System.Drawing.Size(0xa8, 0x16);
            this.Sel2.Text = "Auswählen";
            this.Alles_1.Name = "Alles_1";
            this.Alles_1.Size = new System.Drawing.Size(0x8d, 0x16);
            this.Alles_1.Text = "Alles_1";
            this.Alles_1.Click += new EventHandler(this.Alles_1_Click);
            this.Alles_2.Name = "Alles_2";
            this.Alles_2.Size = new System.Drawing.Size(0x8d, 0x16);
            this.Alles_2.Text = "Alles_2";
            this.Alles_2.Click += new EventHandler(this.Alles_2_Click);
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(0x8a, 6);
            this.Alles_3.Name = "Alles_3";
            this.Alles_3.Size = new System.Drawing.Size(0x8d, 0x16);
            this.Alles_3.Text = "Alles_3";
            this.Alles_3.Click += new EventHandler(this.Alles_3_Click);
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(0x8a, 6);
            this.Erweitert1.DropDownItems.AddRange(new ToolStripItem[] { 
            this.fname1, this.toolStripSeparator10, this.fname2
         });
            this.Erweitert1.Name = "Erweitert1";
            this.Erweitert1.Size = new System.Drawing.Size(0x8d, 0x16);
            this.Erweitert1.Text = "Erweitert...";
            this.fname1.DropDownItems.AddRange(new ToolStripItem[] { 
            this.toolStripTextBox1
         });
            this.fname1.Name = "fname1";
            this.fname1.Size = new System.Drawing.Size(0x94, 0x16);
            this.fname1.Text = "Dateiname";
            this.fname1.DoubleClick += new EventHandler(this.fname1_DoubleClick);
            this.toolStripTextBox1.BorderStyle = BorderStyle.FixedSingle;
            this.toolStripTextBox1.Font = new System.Drawing.Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.toolStripTextBox1.Name = "toolStripTextBox1";
            this.toolStripTextBox1.Size = new System.Drawing.Size(140, 0x15);
            this.toolStripTextBox1.KeyDown += new KeyEventHandler(this.toolStripTextBox1_KeyDown);
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(0x91, 6);
            this.fname2.DropDownItems.AddRange(new ToolStripItem[] { 
            this.toolStripTextBox2
         });
            this.fname2.Name = "fname2";
            this.fname2.Size = new System.Drawing.Size(0x94, 0x16);
            this.fname2.Text = "Dateieindung";
            this.toolStripTextBox2.BorderStyle = BorderStyle.FixedSingle;
            this.toolStripTextBox2.Font = new System.Drawing.Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.toolStripTextBox2.Name = "toolStripTextBox2";
            this.toolStripTextBox2.Size = new System.Drawing.Size(140, 0x15);
            this.toolStripTextBox2.KeyDown += new KeyEventHandler(this.toolStripTextBox2_KeyDown);
            this.toolStripTextBox2.DoubleClick += new EventHandler(this.toolStripTextBox2_DoubleClick);
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(0xa5, 6);
            this.Exit_1.Name = "Exit_1";
            this.Exit_1.Size = new System.Drawing.Size(0xa8, 0x16);
            this.Exit_1.Text = "Beenden";
            this.Exit_1.Click += new EventHandler(this.button2_Click);
            this.imgFolders2.ColorDepth = ColorDepth.Depth32Bit;
            this.imgFolders2.ImageSize = new System.Drawing.Size(0x20, 0x20);
            this.imgFolders2.TransparentColor = System.Drawing.Color.Transparent;
            this.statusStrip2.Items.AddRange(new ToolStripItem[] { this.lblBytes1, this.lblFound1 });
            this.statusStrip2.Location = new System.Drawing.Point(0, 0x192);
            this.statusStrip2.Name = "statusStrip2";
            this.statusStrip2.RenderMode = ToolStripRenderMode.ManagerRenderMode;
            this.statusStrip2.Size = new System.Drawing.Size(0x1ef, 0x16);
            this.statusStrip2.SizingGrip = false;
            this.statusStrip2.TabIndex = 5;
            this.statusStrip2.Text = "statusStrip2";
            this.lblBytes1.AutoSize = false;
            this.lblBytes1.BackColor = System.Drawing.Color.Transparent;
            this.lblBytes1.Name = "lblBytes1";
            this.lblBytes1.Size = new System.Drawing.Size(120, 0x11);
            this.lblBytes1.Text = "0,00 bytes";
            this.lblFound1.AutoSize = false;
            this.lblFound1.BackColor = System.Drawing.Color.Transparent;
            this.lblFound1.Name = "lblFound1";
            this.lblFound1.Size = new System.Drawing.Size(120, 0x11);
            this.lblFound1.Text = "toolStripStatusLabel1";
            this.label3.BackColor = System.Drawing.Color.White;
            this.label3.Dock = DockStyle.Top;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label3.Location = new System.Drawing.Point(0, 0x47);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(0x1ef, 20);
            this.label3.TabIndex = 3;
            this.label3.Text = "Suchergebniss";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStrip2.AutoSize = false;
            this.toolStrip2.BackColor = System.Drawing.SystemColors.Window;
            this.toolStrip2.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip2.ImageScalingSize = new System.Drawing.Size(0x30, 0x30);
            this.toolStrip2.Items.AddRange(new ToolStripItem[] { this.toolStripButton2, this.toolStripButton4, this.toolStripSeparator1, this.toolStripButton1, this.toolStripButton5, this.toolStripSeparator11, this.View1 });
            this.toolStrip2.Location = new System.Drawing.Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(0x1ef, 0x47);
            this.toolStrip2.TabIndex = 1;
            this.toolStrip2.Text = "toolStrip2";
            this.toolStripButton2.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButton2.Image = global::xExplorer.Properties.Resources._48px_Gnome_document_new_svg;
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(0x34, 0x44);
            this.toolStripButton2.Text = "toolStripButton2";
            this.toolStripButton2.ToolTipText = "Neue Suche";
            this.toolStripButton2.Click += new EventHandler(this.toolStripButton2_Click);
            this.toolStripButton4.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButton4.Enabled = false;
            this.toolStripButton4.Image = global::xExplorer.Properties.Resources.search;
            this.toolStripButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Size = new System.Drawing.Size(0x34, 0x44);
            this.toolStripButton4.Text = "toolStripButton4";
            this.toolStripButton4.Click += new EventHandler(this.toolStripButton4_Click);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 0x47);
            this.toolStripButton1.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Enabled = false;
            this.toolStripButton1.Image = global::xExplorer.Properties.Resources._001;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(0x34, 0x44);
            this.toolStripButton1.Text = "toolStripButton1";
            this.toolStripButton1.ToolTipText = "Suchergebniss Scheddern";
            this.toolStripButton1.Click += new EventHandler(this.toolStripButton1_Click);
            this.toolStripButton5.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButton5.Enabled = false;
            this.toolStripButton5.Image = global::xExplorer.Properties.Resources._71;
            this.toolStripButton5.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton5.Name = "toolStripButton5";
            this.toolStripButton5.Size = new System.Drawing.Size(0x34, 0x44);
            this.toolStripButton5.Text = "toolStripButton5";
            this.toolStripButton5.Click += new EventHandler(this.toolStripButton5_Click);
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(6, 0x47);
            this.View1.CheckOnClick = true;
            this.View1.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.View1.Image = global::xExplorer.Properties.Resources.icon_view;
            this.View1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.View1.Name = "View1";
            this.View1.Size = new System.Drawing.Size(0x34, 0x44);
            this.View1.Text = "toolStripButton6";
            this.View1.Click += new EventHandler(this.toolStripButton6_Click);
            this.imgLstDrive.ColorDepth = ColorDepth.Depth32Bit;
            this.imgLstDrive.ImageSize = new System.Drawing.Size(0x20, 0x20);
            this.imgLstDrive.TransparentColor = System.Drawing.Color.Transparent;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            base.Controls.Add(this.splitContainer1);
            base.Controls.Add(this.panel1);
            base.Controls.Add(this.statusStrip1);
            base.Name = "FindFiles";
            base.Size = new System.Drawing.Size(0x2c9, 480);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.BoxFilter1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.mnuFolder1.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.MenuTreeView1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            this.MnuSearch.ResumeLayout(false);
            this.statusStrip2.ResumeLayout(false);
            this.statusStrip2.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
