/*
 * Properties window of the xExplorer window (Form1.ShowPropertyFormLv / ShowPropertyFromDir): for the
 * selected items of a pane (fromLv, below fromDirectory) or for a whole folder it counts the files
 * (subfolders included), their size and how many are executable, system, hidden or read-only, and shows
 * the total, free and used space of the drive. Buttons: OK, "Chkdsk /f" on that drive, Open.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace xShredder
{
    /// <summary>
    /// Dialog that fills itself in its Load event, so fromLv, fromDirectory and the constructor
    /// flags must be set before Show or ShowDialog. The counters and DriveRoot stay public and keep
    /// the last run's results.
    /// </summary>
    public class frmProperty : Form
    {
        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.Button button1;
        public System.Windows.Forms.Button button2;
        public System.Windows.Forms.Button button3;
        public System.Windows.Forms.Label label4;
        public System.Windows.Forms.Label label5;
        public System.Windows.Forms.Label label6;
        public System.Windows.Forms.Label lblSdir1;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Label lblTotal1;
        private System.Windows.Forms.Label lblFree1;
        private System.Windows.Forms.Label lblUsed1;
        private System.Windows.Forms.ProgressBar progressBar1;

        /// <summary>Pane whose selected items are shown; null for a folder.</summary>
        public ListView fromLv;
        /// <summary>Folder of the pane, or the folder whose properties are shown.</summary>
        public string fromDirectory = "";

        /// <summary>
        /// When true, ReadProperties walks the whole of fromDirectory even if fromLv is set, and
        /// the Open button opens the folder.
        /// </summary>
        private bool isDirectory;
        private bool isLeft;
        private string WorkDir = "";
        private string Sprache = "English";
        private Form1 Owner1;
        private Class_Language.Language Lng = new Class_Language.Language();
        private Fileutils.Security.Shredder fShrdder = new Fileutils.Security.Shredder();

        /// <summary>
        /// Running totals filled by AddFile. ReadProperties zeroes all six before each count, so
        /// they describe only the latest run.
        /// </summary>
        public long FileCount;
        public long FileSize;
        public long ExeCount;
        public long SystemCount;
        public long HiddenCount;
        public long ReadonlyCount;
        /// <summary>Root of the drive that holds fromDirectory.</summary>
        public string DriveRoot = "";

        /// <summary>
        /// Only stores its arguments. Nothing is read from disk until the Load event calls
        /// ReadProperties.
        /// </summary>
        public frmProperty(bool bDirectory, string sWorkDir, string sSprache, Form1 owner, bool bLeft)
        {
            this.InitializeComponent();
            this.isDirectory = bDirectory;
            this.WorkDir = sWorkDir;
            this.Sprache = sSprache;
            this.Owner1 = owner;
            this.isLeft = bLeft;
        }

        /// <summary>
        /// Converts the backslash paths this form builds for the running platform. They are
        /// unchanged where the separator is a backslash; otherwise each backslash becomes the
        /// separator, so "data\a.txt" turns into "data/a.txt" where it is a slash.
        /// </summary>
        private static string Native(string path)
        {
            return Path.DirectorySeparatorChar == '\\' ? path : path.Replace('\\', Path.DirectorySeparatorChar);
        }

        /// <summary>
        /// The extension test is case-insensitive through ToLower, so "SETUP.EXE" counts as
        /// executable. The three attribute tests are independent, so a hidden read-only system file
        /// raises all three of those counts.
        /// </summary>
        private void AddFile(FileInfo fi)
        {
            this.FileCount++;
            this.FileSize += fi.Length;
            string ext = fi.Extension.ToLower();
            if (ext == ".exe" || ext == ".com" || ext == ".bat" || ext == ".cmd" || ext == ".msi")
            {
                this.ExeCount++;
            }
            if ((fi.Attributes & FileAttributes.System) != 0) this.SystemCount++;
            if ((fi.Attributes & FileAttributes.Hidden) != 0) this.HiddenCount++;
            if ((fi.Attributes & FileAttributes.ReadOnly) != 0) this.ReadonlyCount++;
        }

        /// <summary>
        /// Walks the tree depth first. GetFiles returns its whole array before any file is added,
        /// so a folder whose listing fails adds nothing. A failing subfolder is caught inside its
        /// own call, so only that branch is dropped and its siblings still count.
        /// </summary>
        private void AddDirectory(DirectoryInfo di)
        {
            try
            {
                foreach (FileInfo fi in di.GetFiles())
                {
                    this.AddFile(fi);
                }
                foreach (DirectoryInfo sub in di.GetDirectories())
                {
                    this.AddDirectory(sub);
                }
            }
            catch (Exception)
            {
                // folders that cannot be read are left out
            }
        }

        /// <summary>Counts the selection (or the folder) and reads the drive's space.</summary>
        public void ReadProperties()
        {
            // Zeroing first keeps a second call from adding onto the previous totals.
            this.FileCount = this.FileSize = this.ExeCount = this.SystemCount = this.HiddenCount = this.ReadonlyCount = 0;
            string sDir = this.fromDirectory;
            // The trailing backslash lets item names be appended directly, so "data" and "a.txt"
            // give "data\a.txt".
            if (!sDir.EndsWith("\\"))
            {
                sDir = sDir + "\\";
            }
            if (this.isDirectory || this.fromLv == null)
            {
                this.AddDirectory(new DirectoryInfo(Native(this.fromDirectory)));
            }
            else
            {
                // Each selected name is tried first as a folder, then as a file. A name that is
                // neither adds nothing to any count.
                foreach (ListViewItem item in this.fromLv.SelectedItems)
                {
                    string sPath = Native(sDir + item.Text);
                    if (Directory.Exists(sPath))
                    {
                        this.AddDirectory(new DirectoryInfo(sPath));
                    }
                    else if (File.Exists(sPath))
                    {
                        this.AddFile(new FileInfo(sPath));
                    }
                }
            }
            // The list gets six rows in fixed order: file count, total size, then the executable,
            // system, hidden and read-only counts. Each label is taken from the language table by
            // number.
            this.listView1.Items.Clear();
            this.AddLine(Lng.Load_Language(Sprache, 198), this.FileCount.ToString());
            this.AddLine(Lng.Load_Language(Sprache, 41), fShrdder.Switch_to_fileSize(this.FileSize));
            this.AddLine(Lng.Load_Language(Sprache, 194), this.ExeCount.ToString());
            this.AddLine(Lng.Load_Language(Sprache, 195), this.SystemCount.ToString());
            this.AddLine(Lng.Load_Language(Sprache, 196), this.HiddenCount.ToString());
            this.AddLine(Lng.Load_Language(Sprache, 197), this.ReadonlyCount.ToString());

            // the drive is the mounted volume whose root is the longest start of the folder's path
            string full = Path.GetFullPath(Native(this.fromDirectory));
            // Example: with roots "/" and "/home" and the path "/home/user/x", both match and the
            // longer "/home" is kept. On Windows "c:\data" still matches "C:\" because case is
            // ignored.
            DriveInfo drive = null;
            foreach (DriveInfo d in DriveInfo.GetDrives())
            {
                if (full.StartsWith(d.Name, StringComparison.OrdinalIgnoreCase) && (drive == null || d.Name.Length > drive.Name.Length))
                {
                    drive = d;
                }
            }
            // No listed volume matched, so a DriveInfo is built from the path's own root instead.
            if (drive == null)
            {
                drive = new DriveInfo(Path.GetPathRoot(full));
            }
            this.DriveRoot = drive.Name;
            // Reading the sizes can throw, for instance for a drive that is not ready. Then only
            // lblTotal1 shows the message, and the other labels and the bar keep what they held.
            try
            {
                long total = drive.TotalSize;
                long free = drive.TotalFreeSpace;
                this.lblTotal1.Text = fShrdder.Switch_to_fileSize(total);
                this.lblFree1.Text = fShrdder.Switch_to_fileSize(free);
                this.lblUsed1.Text = fShrdder.Switch_to_fileSize(total - free);
                // Used space is total minus free. ProzentSatz receives the total and the used
                // amount, and its result becomes the bar's value.
                this.progressBar1.Value = fShrdder.ProzentSatz(total, total - free);
            }
            catch (Exception ex)
            {
                this.lblTotal1.Text = ex.Message;
            }
        }

        private void AddLine(string name, string value)
        {
            ListViewItem item = new ListViewItem(name);
            item.SubItems.Add(value);
            this.listView1.Items.Add(item);
        }

        /// <summary>
        /// The count runs on the UI thread inside Load, so the wait cursor shows while a large tree
        /// is walked and the window does not respond until it ends.
        /// </summary>
        private void frmProperty_Load(object sender, EventArgs e)
        {
            this.UseWaitCursor = true;
            this.ReadProperties();
            this.UseWaitCursor = false;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>Runs "chkdsk <drive> /f" (on Windows the drive is given as "C:").</summary>
        private void button2_Click(object sender, EventArgs e)
        {
            // A root with a trailing backslash loses it, so "C:\" becomes "C:". A one-character
            // root such as "/" is passed unchanged.
            string sDrive = this.DriveRoot;
            if (sDrive.Length > 1 && sDrive.EndsWith("\\"))
            {
                sDrive = sDrive.TrimEnd('\\');
            }
            try
            {
                // chkdsk is started directly rather than through the shell. A failure to start it
                // is reported in a message box instead of being thrown.
                ProcessStartInfo psi = new ProcessStartInfo("chkdsk", sDrive + " /f");
                psi.UseShellExecute = false;
                Process.Start(psi);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "xExplorer", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>Opens the single selected item, or else the folder, with the shell.</summary>
        private void button3_Click(object sender, EventArgs e)
        {
            string sPath = this.fromDirectory;
            if (!this.isDirectory && this.fromLv != null && this.fromLv.SelectedItems.Count == 1)
            {
                if (!sPath.EndsWith("\\"))
                {
                    sPath = sPath + "\\";
                }
                sPath = sPath + this.fromLv.SelectedItems[0].Text;
            }
            try
            {
                // Any exception from Process.Start, for example for a path that no longer exists,
                // is shown in a message box rather than thrown.
                Process.Start(Native(sPath));
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "xExplorer", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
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
        /// Designer layout: a bold path label, a headerless two-column list, three label pairs for
        /// space figures, a progress bar and three buttons. button1 is the AcceptButton, so Enter
        /// acts as OK.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblSdir1 = new System.Windows.Forms.Label();
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lblTotal1 = new System.Windows.Forms.Label();
            this.lblFree1 = new System.Windows.Forms.Label();
            this.lblUsed1 = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblSdir1
            // 
            this.lblSdir1.AutoEllipsis = true;
            this.lblSdir1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSdir1.Location = new System.Drawing.Point(12, 9);
            this.lblSdir1.Name = "lblSdir1";
            this.lblSdir1.Size = new System.Drawing.Size(436, 22);
            this.lblSdir1.TabIndex = 0;
            this.lblSdir1.Text = "lblSdir1";
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.listView1.FullRowSelect = true;
            this.listView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listView1.Location = new System.Drawing.Point(12, 36);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(436, 150);
            this.listView1.TabIndex = 1;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.columnHeader1.Width = 250;
            this.columnHeader2.Width = 160;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(12, 198);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(200, 20);
            this.label4.TabIndex = 2;
            this.label4.Text = "label4";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(12, 222);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(200, 20);
            this.label5.TabIndex = 3;
            this.label5.Text = "label5";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(12, 246);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(200, 20);
            this.label6.TabIndex = 4;
            this.label6.Text = "label6";
            // 
            // lblTotal1
            // 
            this.lblTotal1.Location = new System.Drawing.Point(220, 198);
            this.lblTotal1.Name = "lblTotal1";
            this.lblTotal1.Size = new System.Drawing.Size(228, 20);
            this.lblTotal1.TabIndex = 5;
            this.lblTotal1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblFree1
            // 
            this.lblFree1.Location = new System.Drawing.Point(220, 222);
            this.lblFree1.Name = "lblFree1";
            this.lblFree1.Size = new System.Drawing.Size(228, 20);
            this.lblFree1.TabIndex = 6;
            this.lblFree1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblUsed1
            // 
            this.lblUsed1.Location = new System.Drawing.Point(220, 246);
            this.lblUsed1.Name = "lblUsed1";
            this.lblUsed1.Size = new System.Drawing.Size(228, 20);
            this.lblUsed1.TabIndex = 7;
            this.lblUsed1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(12, 272);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(436, 18);
            this.progressBar1.TabIndex = 8;
            // 
            // button1
            // 
            this.button1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button1.Location = new System.Drawing.Point(12, 302);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(140, 34);
            this.button1.TabIndex = 9;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button2.Location = new System.Drawing.Point(160, 302);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(140, 34);
            this.button2.TabIndex = 10;
            this.button2.Text = "button2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button3
            // 
            this.button3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button3.Location = new System.Drawing.Point(308, 302);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(140, 34);
            this.button3.TabIndex = 11;
            this.button3.Text = "button3";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // frmProperty
            // 
            this.AcceptButton = this.button1;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(460, 348);
            this.Controls.Add(this.lblSdir1);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.lblTotal1);
            this.Controls.Add(this.lblFree1);
            this.Controls.Add(this.lblUsed1);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmProperty";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmProperty";
            this.Load += new System.EventHandler(this.frmProperty_Load);
            this.ResumeLayout(false);
        }
    }
}
