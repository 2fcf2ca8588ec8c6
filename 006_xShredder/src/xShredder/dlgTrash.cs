/*
 * Shred list of the xExplorer window ("Erase it with xShredder", Form1.InsertFilesInToTrash) and of
 * 007's AddCrtl: each row is a file, or a file mask ("*.*", "*.bak;*.old") with its folder in the
 * fifth column. Begin shreds the files of every checked row with the Shredder (method and block size
 * from the settings file ReadIni reads), removes a "*.*" row's emptied folder tree, drops the finished
 * rows and refreshes the owner's panes. Stop ends the run after the current file.
 *
 * Settings file (IniFilename, WorkDir + "xShredder.ini"), pairs of a label line and a value line:
 * line 2 the language, line 4 the shred method (a Shredder.ShredMethod name or number), line 6 the
 * block size (a Shredder.File_Block name or number). Missing or unknown values keep the defaults.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Fileutils.Security;
using ShellExtension.SystemImagelist;

namespace xShredder
{
    /// <summary>
    /// A row keeps a file name or mask as its text and a folder in SubItems[4]; the folder is
    /// joined to the name with no separator added, so it has to end in one.
    /// </summary>
    public class dlgTrash : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem mnuFile1;
        public System.Windows.Forms.ToolStripMenuItem mnuBegin1;
        private System.Windows.Forms.ToolStripMenuItem mnuStop1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem mnuClose1;
        public System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.Label lblFileCount1;
        private System.Windows.Forms.Label lblFile1;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.ProgressBar progressBar2;
        private System.Windows.Forms.Button button1;
        public System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button3;

        /// <summary>Window that opened the list; a Form1 gets its panes re-read after a run.</summary>
        public Form sForm;
        /// <summary>
        /// UpdateCount and Begin read this field, not the argument given to SetLanguage, so it must
        /// be set to the same language for the count and messages to match.
        /// </summary>
        public string Sprache = "English";
        public string IniFilename = "";
        /// <summary>
        /// These defaults stay in force when ReadIni finds no file, too few lines or an unknown
        /// value.
        /// </summary>
        public Shredder.ShredMethod ShredMethod = Shredder.ShredMethod.FAST_METHOD;
        public Shredder.File_Block FileBlock = Shredder.File_Block.GREAT_FILE;

        private Class_Language.Language Lng = new Class_Language.Language();
        /// <summary>
        /// The one Shredder whose StopShredder flag is how Stop reaches the running Begin loop.
        /// </summary>
        private Shredder fShredder = new Shredder();

        public dlgTrash()
        {
            this.InitializeComponent();
        }

        public void SetLanguage(string sSprache)
        {
            this.Text = Lng.Load_Language(sSprache, 147);
            this.mnuFile1.Text = Lng.Load_Language(sSprache, 22);
            this.mnuBegin1.Text = Lng.Load_Language(sSprache, 96);
            this.mnuStop1.Text = Lng.Load_Language(sSprache, 6);
            this.mnuClose1.Text = Lng.Load_Language(sSprache, 31);
            this.columnHeader1.Text = Lng.Load_Language(sSprache, 39);
            this.columnHeader2.Text = Lng.Load_Language(sSprache, 40);
            this.columnHeader3.Text = Lng.Load_Language(sSprache, 41);
            this.columnHeader4.Text = Lng.Load_Language(sSprache, 42);
            this.columnHeader5.Text = Lng.Load_Language(sSprache, 43);
            this.button1.Text = Lng.Load_Language(sSprache, 31);
            this.button2.Text = Lng.Load_Language(sSprache, 96);
            this.button3.Text = Lng.Load_Language(sSprache, 6);
            // The count label is built from this.Sprache, not from sSprache.
            this.UpdateCount();
        }

        /// <summary>Reads the shred method (line 4) and block size (line 6) of the settings file.</summary>
        public void ReadIni(string sIniFilename)
        {
            // A missing file leaves the current method and block size as they are.
            if (!File.Exists(sIniFilename))
            {
                return;
            }
            try
            {
                string[] Line = File.ReadAllLines(sIniFilename);
                Shredder.ShredMethod method;
                Shredder.File_Block block;
                // Index 3 is the fourth line; TryParse takes a member name in any case or a
                // number, and IsDefined then refuses a number that names no member, such as "99".
                if (Line.Length > 3 && Enum.TryParse(Line[3].Trim(), true, out method) && Enum.IsDefined(typeof(Shredder.ShredMethod), method))
                {
                    this.ShredMethod = method;
                }
                // Same rule for the sixth line, index 5.
                if (Line.Length > 5 && Enum.TryParse(Line[5].Trim(), true, out block) && Enum.IsDefined(typeof(Shredder.File_Block), block))
                {
                    this.FileBlock = block;
                }
            }
            catch (Exception)
            {
                // an unreadable file keeps the defaults
            }
        }

        /// <summary>True if a row already stands for folder + name (or mask), compared without case.</summary>
        public bool CheckIsExistsLvItem(string sKey)
        {
            foreach (ListViewItem lvi in this.listView1.Items)
            {
                // The key is folder then name, so folder "C:\Temp\" with row "a.txt" matches
                // "c:\temp\a.txt"; a mask row matches only the same mask text.
                if ((lvi.SubItems[4].Text + lvi.Text).ToLower() == sKey.ToLower())
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>Gives the row the shell's small icon, cached in the list's own image list.</summary>
        public void SetImageListLv(string filename, ListViewItem lvItem)
        {
            SysImageList SystemImageList = new SysImageList(SysImageListSize.smallIcons);
            // The shell icon index, as text, is the cache key, so files that share an icon share
            // one image.
            string KeyIndex = SystemImageList.IconIndex(filename, true).ToString();
            // The icon is added only the first time its key is seen.
            if (this.imageList1.Images.IndexOfKey(KeyIndex) == -1)
            {
                this.imageList1.Images.Add(KeyIndex, SystemImageList.Icon(SystemImageList.IconIndex(filename, Directory.Exists(filename))));
            }
            lvItem.ImageKey = KeyIndex;
        }

        private void UpdateCount()
        {
            // Counts every row, checked or not.
            this.lblFileCount1.Text = this.listView1.Items.Count + " " + Lng.Load_Language(this.Sprache, 69);
        }

        private static string Native(string path)
        {
            // On Windows the path comes back unchanged; where the separator is '/', "dir\sub\"
            // becomes "dir/sub/".
            return Path.DirectorySeparatorChar == '\\' ? path : path.Replace('\\', Path.DirectorySeparatorChar);
        }

        /// <summary>The files a row stands for: its file, or the files matching its masks ("*.*" with subfolders).</summary>
        private List<string> RowFiles(ListViewItem lvi)
        {
            List<string> files = new List<string>();
            string sDir = Native(lvi.SubItems[4].Text);
            // Without '*' or '?' the row is one file; if it is gone the list is empty, and Begin
            // then counts the row as done and drops it.
            if (lvi.Text.IndexOf('*') < 0 && lvi.Text.IndexOf('?') < 0)
            {
                if (File.Exists(sDir + lvi.Text))
                {
                    files.Add(sDir + lvi.Text);
                }
                return files;
            }
            // A missing folder gives no files for a mask row.
            if (!Directory.Exists(sDir))
            {
                return files;
            }
            // "*.bak;*.old" runs two searches; empty pieces, as after a trailing ';', are skipped.
            foreach (string mask in lvi.Text.Split(';'))
            {
                if (mask.Trim().Length == 0)
                {
                    continue;
                }
                // Only a mask that is exactly "*.*" reaches into subfolders; any other mask looks
                // at the top folder alone.
                SearchOption option = mask.Trim() == "*.*" ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly;
                foreach (string file in fShredder.GetFiles(new DirectoryInfo(sDir), mask.Trim(), option))
                {
                    // Keeps a file once when masks overlap, as in "*.*;*.bak".
                    if (!files.Contains(file))
                    {
                        files.Add(file);
                    }
                }
            }
            return files;
        }

        /// <summary>Shreds the checked rows; a row whose files are all gone leaves the list.</summary>
        public void Begin()
        {
            // The checked rows are copied first because finished rows are removed from the list
            // during the loop.
            List<ListViewItem> rows = new List<ListViewItem>();
            foreach (ListViewItem lvi in this.listView1.CheckedItems)
            {
                rows.Add(lvi);
            }
            // With nothing checked a message is shown and no control state changes.
            if (rows.Count == 0)
            {
                MessageBox.Show(this, Lng.Load_Language(this.Sprache, 73), "xShredder", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // A former Stop or closing leaves the flag set, so it is cleared before the run.
            fShredder.StopShredder = false;
            this.button2.Enabled = this.mnuBegin1.Enabled = false;
            this.button1.Enabled = this.mnuClose1.Enabled = false;
            this.button3.Enabled = this.mnuStop1.Enabled = true;
            // Begin, Close and the list are locked so rows cannot change mid-run; only Stop stays
            // usable.
            this.listView1.Enabled = false;
            this.progressBar1.Value = 0;
            int deleted = 0;
            int rowNo = 0;
            foreach (ListViewItem lvi in rows)
            {
                // Checked between rows: rows not yet reached stay in the list untouched.
                if (fShredder.StopShredder)
                {
                    break;
                }
                rowNo++;
                // The first bar follows rows, not files; the second bar is handed to ShredFile.
                this.progressBar1.Value = fShredder.ProzentSatz(rows.Count, rowNo);
                // A row starts as done, so a row that yields no files is removed.
                bool isDone = true;
                foreach (string file in this.RowFiles(lvi))
                {
                    if (fShredder.StopShredder)
                    {
                        // Stopping inside a row keeps that row, even if some of its files are
                        // already shredded.
                        isDone = false;
                        break;
                    }
                    this.lblFile1.Text = file;
                    // The loop runs on the UI thread; this lets the label paint and a Stop click
                    // or window close be handled between files.
                    Application.DoEvents();
                    try
                    {
                        fShredder.ShredFile(new FileInfo(file), this.ShredMethod, this.progressBar2, this.FileBlock, Shredder.Is_Disk_shredder.No, 0);
                        // Counts only files whose shredding threw no exception.
                        deleted++;
                    }
                    catch (Exception)
                    {
                        // locked or unwritable: the row stays in the list
                        isDone = false;
                    }
                }
                // The folder tree is handled only for a "*.*" row with every file shredded, and a
                // failure there keeps the row.
                if (isDone && lvi.Text == "*.*")
                {
                    try
                    {
                        // The trailing separator is trimmed so the folder itself is passed, not
                        // "folder\".
                        fShredder.ShredEmptyDirectory(Native(lvi.SubItems[4].Text).TrimEnd(Path.DirectorySeparatorChar), true);
                    }
                    catch (Exception)
                    {
                        isDone = false;
                    }
                }
                // Rows that are kept stay checked, so a later Begin retries them.
                if (isDone)
                {
                    this.listView1.Items.Remove(lvi);
                }
            }
            this.progressBar2.Value = 0;
            this.lblFile1.Text = deleted + " " + Lng.Load_Language(this.Sprache, 101);
            this.UpdateCount();
            this.listView1.Enabled = true;
            this.button3.Enabled = this.mnuStop1.Enabled = false;
            this.button1.Enabled = this.mnuClose1.Enabled = true;
            // Begin is enabled again only while rows remain.
            this.button2.Enabled = this.mnuBegin1.Enabled = this.listView1.Items.Count > 0;
            // Only a Form1 owner gets its two panes re-read; any other owner is left as is.
            Form1 owner = this.sForm as Form1;
            if (owner != null)
            {
                owner.ReadasThreadLinks();
                owner.ReadasThreadRight();
            }
        }

        public void Stop()
        {
            // Only sets the flag; Begin sees it at its next check, after the current file.
            fShredder.StopShredder = true;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            this.Begin();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            this.Stop();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void dlgTrash_Shown(object sender, EventArgs e)
        {
            this.UpdateCount();
        }

        private void dlgTrash_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing during a run lets the current file finish, then ends the loop.
            this.Stop();
        }

        private void listView1_Resize(object sender, EventArgs e)
        {
            // Each of the five columns gets a fifth of the width, for example 180 each at 900
            // pixels.
            int w = this.listView1.ClientSize.Width / 5;
            this.columnHeader1.Width = w;
            this.columnHeader2.Width = w;
            this.columnHeader3.Width = w;
            this.columnHeader4.Width = w;
            this.columnHeader5.Width = w;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// CheckBoxes makes the checked rows Begin works on, and the menu items share the button
        /// handlers so both routes behave alike.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.mnuFile1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBegin1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuStop1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuClose1 = new System.Windows.Forms.ToolStripMenuItem();
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblFileCount1 = new System.Windows.Forms.Label();
            this.lblFile1 = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.progressBar2 = new System.Windows.Forms.ProgressBar();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.menuStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile1});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(900, 28);
            this.menuStrip1.TabIndex = 0;
            // 
            // mnuFile1
            // 
            this.mnuFile1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuBegin1,
            this.mnuStop1,
            this.toolStripSeparator1,
            this.mnuClose1});
            this.mnuFile1.Name = "mnuFile1";
            this.mnuFile1.Text = "File";
            // 
            // mnuBegin1
            // 
            this.mnuBegin1.Name = "mnuBegin1";
            this.mnuBegin1.Text = "Begin";
            this.mnuBegin1.Click += new System.EventHandler(this.button2_Click);
            // 
            // mnuStop1
            // 
            this.mnuStop1.Enabled = false;
            this.mnuStop1.Name = "mnuStop1";
            this.mnuStop1.Text = "Stop";
            this.mnuStop1.Click += new System.EventHandler(this.button3_Click);
            // 
            // mnuClose1
            // 
            this.mnuClose1.Name = "mnuClose1";
            this.mnuClose1.Text = "Close";
            this.mnuClose1.Click += new System.EventHandler(this.button1_Click);
            // 
            // listView1
            // 
            this.listView1.CheckBoxes = true;
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5});
            this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView1.FullRowSelect = true;
            this.listView1.Location = new System.Drawing.Point(0, 28);
            this.listView1.Name = "listView1";
            this.listView1.ShowGroups = true;
            this.listView1.Size = new System.Drawing.Size(900, 252);
            this.listView1.SmallImageList = this.imageList1;
            this.listView1.TabIndex = 1;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.Resize += new System.EventHandler(this.listView1_Resize);
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblFileCount1);
            this.panel1.Controls.Add(this.lblFile1);
            this.panel1.Controls.Add(this.progressBar1);
            this.panel1.Controls.Add(this.progressBar2);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.button2);
            this.panel1.Controls.Add(this.button3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 280);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(900, 90);
            this.panel1.TabIndex = 2;
            // 
            // lblFileCount1
            // 
            this.lblFileCount1.Location = new System.Drawing.Point(8, 6);
            this.lblFileCount1.Name = "lblFileCount1";
            this.lblFileCount1.Size = new System.Drawing.Size(200, 20);
            this.lblFileCount1.TabIndex = 0;
            this.lblFileCount1.Text = "0";
            // 
            // lblFile1
            // 
            this.lblFile1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFile1.AutoEllipsis = true;
            this.lblFile1.Location = new System.Drawing.Point(216, 6);
            this.lblFile1.Name = "lblFile1";
            this.lblFile1.Size = new System.Drawing.Size(676, 20);
            this.lblFile1.TabIndex = 1;
            // 
            // progressBar1
            // 
            this.progressBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar1.Location = new System.Drawing.Point(8, 30);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(440, 16);
            this.progressBar1.TabIndex = 2;
            // 
            // progressBar2
            // 
            this.progressBar2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar2.Location = new System.Drawing.Point(8, 50);
            this.progressBar2.Name = "progressBar2";
            this.progressBar2.Size = new System.Drawing.Size(440, 16);
            this.progressBar2.TabIndex = 3;
            // 
            // button2 (Begin)
            // 
            this.button2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button2.Location = new System.Drawing.Point(456, 30);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(140, 40);
            this.button2.TabIndex = 4;
            this.button2.Text = "Begin";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button3 (Stop)
            // 
            this.button3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button3.Enabled = false;
            this.button3.Location = new System.Drawing.Point(604, 30);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(140, 40);
            this.button3.TabIndex = 5;
            this.button3.Text = "Stop";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button1 (Close)
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button1.Location = new System.Drawing.Point(752, 30);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(140, 40);
            this.button1.TabIndex = 6;
            this.button1.Text = "Close";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // dlgTrash
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 370);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "dlgTrash";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "dlgTrash";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.dlgTrash_FormClosing);
            this.Shown += new System.EventHandler(this.dlgTrash_Shown);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
