/*
 * Lets the user choose which shredder entries run as timed erase tasks, and at what time. On Load,
 * one row is made for each entry of the static sLV list, holding a state text, a default time of
 * 12:00:00, the entry's text and its second column. If the task file under UserDir exists, the
 * rows it names are then marked as scheduled with their saved times. Checking a row,
 * double-clicking it or choosing Edit changes its state and time, and Save writes every checked
 * row back as two lines. UserDir, sLV and Lang are static and must be set before the form loads.
 */
namespace xShredder_win
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    
    
    public class Taskfrm : Form
    {
        
        private PictureBox pictureBox1;
        
        private Label label1;
        
        private ImageList imageList4;
        
        private ListView lvTask1;
        
        private StatusStrip statusStrip1;
        
        private ToolStripStatusLabel lblInfo1;
        
        private ColumnHeader columnHeader1;
        
        private ColumnHeader columnHeader2;
        
        private ColumnHeader columnHeader3;
        
        /// <summary>
        /// Folder of the task file and of the .shd names written to it. It is joined to file names
        /// without a separator, so it must end with one.
        /// </summary>
        public static string UserDir;
        
        /// <summary>
        /// Entry list copied into the task list on Load. It must be set, since InitEraseJops reads
        /// its Items directly.
        /// </summary>
        public static ListView sLV;
        
        /// <summary>
        /// True only while Load fills and marks rows, so ItemChecked, double-click and Edit leave
        /// rows alone while the file's marks are applied.
        /// </summary>
        private bool isFirstRuntime;
        
        private ColumnHeader columnHeader4;
        
        private MenuStrip menuStrip1;
        
        private ToolStripMenuItem File1;
        
        private ToolStripMenuItem EraseTasks1;
        
        private ToolStripSeparator toolStripMenuItem1;
        
        private ToolStripMenuItem Exit1;
        
        private ContextMenuStrip contextMenuStrip1;
        
        public ToolStripMenuItem EraseTasks2;
        
        private ToolStripSeparator toolStripSeparator1;
        
        public ToolStripMenuItem Exit2;
        
        private ToolStripMenuItem Edit1;
        
        private ToolStripSeparator toolStripSeparator2;
        
        private static Class_Language.Language Sprache = new Class_Language.Language();
        
        public static string Lang = "Deutsch";
        
        /// <summary>
        /// Replaced on every Load by UserDir plus "xShredder Tasks.tsk", which is the name both
        /// reading and saving use.
        /// </summary>
        private static string UserFile = "Schedule erase - tasks.tsk";
        
        private IContainer components;
        
        public Taskfrm()
        {
            // If InitializeComponent throws, the partly built form is disposed before the
            // exception leaves the constructor.
            bool initialized = false;
            try
            {
                this.InitializeComponent();
                initialized = true;
            }
            finally
            {
                if (!initialized)
                {
                    base.Dispose(true);
                }
            }
        }

        private void DisposeComponents()
        {
            if (this.components != null)
            {
                this.components.Dispose();
            }
        }
        
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(Taskfrm));
            this.pictureBox1 = new PictureBox();
            this.label1 = new Label();
            this.imageList4 = new ImageList(this.components);
            this.lvTask1 = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.columnHeader3 = new ColumnHeader();
            this.columnHeader4 = new ColumnHeader();
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.Edit1 = new ToolStripMenuItem();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.EraseTasks2 = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.Exit2 = new ToolStripMenuItem();
            this.statusStrip1 = new StatusStrip();
            this.lblInfo1 = new ToolStripStatusLabel();
            this.menuStrip1 = new MenuStrip();
            this.File1 = new ToolStripMenuItem();
            this.EraseTasks1 = new ToolStripMenuItem();
            this.toolStripMenuItem1 = new ToolStripSeparator();
            this.Exit1 = new ToolStripMenuItem();
            ((ISupportInitialize)this.pictureBox1).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            base.SuspendLayout();
            this.pictureBox1.BorderStyle = BorderStyle.Fixed3D;
            this.pictureBox1.Image = (Image)componentResourceManager.GetObject("pictureBox1.Image");
            this.pictureBox1.Location = new Point(13, 30);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(51, 50);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            this.label1.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
            this.label1.BorderStyle = BorderStyle.Fixed3D;
            this.label1.Location = new Point(71, 30);
            this.label1.Name = "label1";
            this.label1.Size = new Size(553, 50);
            this.label1.TabIndex = 1;
            this.label1.Text = "label1";
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            this.imageList4.ImageStream = (ImageListStreamer)componentResourceManager.GetObject("imageList4.ImageStream");
            this.imageList4.TransparentColor = Color.Transparent;
            this.imageList4.Images.SetKeyName(0, "001.png");
            this.imageList4.Images.SetKeyName(1, "46.png");
            this.imageList4.Images.SetKeyName(2, "internet_explorer_8.png");
            this.imageList4.Images.SetKeyName(3, "003.png");
            this.imageList4.Images.SetKeyName(4, "mondo_architetto_frances_01.png");
            this.imageList4.Images.SetKeyName(5, "gnome-fs-web.png");
            this.imageList4.Images.SetKeyName(6, "011.png");
            this.imageList4.Images.SetKeyName(7, "apacheconf.png");
            this.imageList4.Images.SetKeyName(8, "009.png");
            this.imageList4.Images.SetKeyName(9, "bb_mail.png");
            this.imageList4.Images.SetKeyName(10, "70a024.png");
            this.imageList4.Images.SetKeyName(11, "006.png");
            this.imageList4.Images.SetKeyName(12, "002_text_document.png");
            this.imageList4.Images.SetKeyName(13, "004_spreadsheet_document.png");
            this.imageList4.Images.SetKeyName(14, "006_drawing_document.png");
            this.imageList4.Images.SetKeyName(15, "008_presentation_document.png");
            this.imageList4.Images.SetKeyName(16, "wordprocessing.png");
            this.imageList4.Images.SetKeyName(17, "tabella_architetto_franc_01.png");
            this.imageList4.Images.SetKeyName(18, "74.png");
            this.imageList4.Images.SetKeyName(19, "63.png");
            this.imageList4.Images.SetKeyName(20, "64.png");
            this.imageList4.Images.SetKeyName(21, "75.png");
            this.imageList4.Images.SetKeyName(22, "gnome-mime-image-x-gif.png");
            this.imageList4.Images.SetKeyName(23, "pic.png");
            this.imageList4.Images.SetKeyName(24, "tavolozza_architetto_fra_01.png");
            this.imageList4.Images.SetKeyName(25, "palette_juliane_krug_01.png");
            this.imageList4.Images.SetKeyName(26, "paint.png");
            this.imageList4.Images.SetKeyName(27, "landscape_near_the_river_01.png");
            this.imageList4.Images.SetKeyName(28, "caterpillar.png");
            this.imageList4.Images.SetKeyName(29, "sailing_sunset.png");
            this.imageList4.Images.SetKeyName(30, "digital_camera_nicu_bucu_01.png");
            this.imageList4.Images.SetKeyName(31, "ksnapshot.png");
            this.imageList4.Images.SetKeyName(32, "video.png");
            this.imageList4.Images.SetKeyName(33, "video1.png");
            this.imageList4.Images.SetKeyName(34, "55.png");
            this.imageList4.Images.SetKeyName(35, "acroread.png");
            this.imageList4.Images.SetKeyName(36, "pdf.png");
            this.imageList4.Images.SetKeyName(37, "LI5.Image.png");
            this.imageList4.Images.SetKeyName(38, "recent.png");
            this.imageList4.Images.SetKeyName(39, "temporary_files.png");
            this.imageList4.Images.SetKeyName(40, "48.png");
            this.imageList4.Images.SetKeyName(41, "trash.png");
            this.imageList4.Images.SetKeyName(42, "delete.png");
            this.imageList4.Images.SetKeyName(43, "app-xBwjt_cs.png");
            this.imageList4.Images.SetKeyName(44, "gnome-fs-trash-empty.png");
            this.imageList4.Images.SetKeyName(45, "recycling_box_3d_a.j._as_01.png");
            this.imageList4.Images.SetKeyName(46, "002.png");
            this.imageList4.Images.SetKeyName(47, "42.png");
            this.imageList4.Images.SetKeyName(48, "50.png");
            this.imageList4.Images.SetKeyName(49, "zip.png");
            this.imageList4.Images.SetKeyName(50, "bb_pckg_.png");
            this.imageList4.Images.SetKeyName(51, "abc_blocks_petri_lummema_01.png");
            this.imageList4.Images.SetKeyName(52, "stock-star.png");
            this.imageList4.Images.SetKeyName(53, "52.png");
            this.imageList4.Images.SetKeyName(54, "advertising_yves_guillo_r.png");
            this.imageList4.Images.SetKeyName(55, "warning.png");
            this.imageList4.Images.SetKeyName(56, "file_important.png");
            this.imageList4.Images.SetKeyName(57, "stopsign_joel_montes_de__01.png");
            this.imageList4.Images.SetKeyName(58, "stop-sign-angled_.png");
            this.imageList4.Images.SetKeyName(59, "gnome-help.png");
            this.imageList4.Images.SetKeyName(60, "books-aj.svg_aj_ashton_01.png");
            this.imageList4.Images.SetKeyName(61, "help-books-aj.svg_aj_ash_01.png");
            this.imageList4.Images.SetKeyName(62, "box_with_folders_nicu_bu_01.png");
            this.imageList4.Images.SetKeyName(63, "scatolone.png");
            this.imageList4.Images.SetKeyName(64, "exec_wine.png");
            this.imageList4.Images.SetKeyName(65, "win.png");
            this.imageList4.Images.SetKeyName(66, "font_truetype.png");
            this.imageList4.Images.SetKeyName(67, "gnome-mime-spreadsheet.png");
            this.imageList4.Images.SetKeyName(68, "images.png");
            this.imageList4.Images.SetKeyName(69, "inservice_presentation_01.png");
            this.imageList4.Images.SetKeyName(70, "istogramma_architetto_fr_01.png");
            this.imageList4.Images.SetKeyName(71, "appunti_architetto_franc_01.png");
            this.imageList4.Images.SetKeyName(72, "note.png");
            this.imageList4.Images.SetKeyName(73, "open_book_02.png");
            this.imageList4.Images.SetKeyName(74, "72.png");
            this.imageList4.Images.SetKeyName(75, "wizard.png");
            this.lvTask1.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right;
            this.lvTask1.BorderStyle = BorderStyle.FixedSingle;
            this.lvTask1.CheckBoxes = true;
            this.lvTask1.Columns.AddRange(new ColumnHeader[]
            {
                this.columnHeader1,
                this.columnHeader2,
                this.columnHeader3,
                this.columnHeader4
            });
            this.lvTask1.ContextMenuStrip = this.contextMenuStrip1;
            this.lvTask1.FullRowSelect = true;
            this.lvTask1.GridLines = true;
            this.lvTask1.Location = new Point(71, 87);
            this.lvTask1.Name = "lvTask1";
            this.lvTask1.Size = new Size(553, 319);
            this.lvTask1.SmallImageList = this.imageList4;
            this.lvTask1.TabIndex = 2;
            this.lvTask1.UseCompatibleStateImageBehavior = false;
            this.lvTask1.View = View.Details;
            this.lvTask1.ItemChecked += new ItemCheckedEventHandler(this.lvTask1_ItemChecked);
            this.lvTask1.DoubleClick += new EventHandler(this.lvTask1_DoubleClick);
            this.columnHeader1.Width = 134;
            this.columnHeader2.TextAlign = HorizontalAlignment.Center;
            this.columnHeader2.Width = 150;
            this.columnHeader3.Width = 96;
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[]
            {
                this.Edit1,
                this.toolStripSeparator2,
                this.EraseTasks2,
                this.toolStripSeparator1,
                this.Exit2
            });
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new Size(208, 82);
            this.contextMenuStrip1.Opening += new CancelEventHandler(this.contextMenuStrip1_Opening);
            this.Edit1.Enabled = false;
            this.Edit1.Font = new Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.Edit1.Image = (Image)componentResourceManager.GetObject("Edit1.Image");
            this.Edit1.Name = "Edit1";
            this.Edit1.Size = new Size(207, 22);
            this.Edit1.Text = "Ändern";
            this.Edit1.Click += new EventHandler(this.Edit1_Click);
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(204, 6);
            this.EraseTasks2.Image = (Image)componentResourceManager.GetObject("EraseTasks2.Image");
            this.EraseTasks2.Name = "EraseTasks2";
            this.EraseTasks2.ShortcutKeys = Keys.Control | Keys.S;
            this.EraseTasks2.Size = new Size(207, 22);
            this.EraseTasks2.Text = "Save EraseTasks";
            this.EraseTasks2.Click += new EventHandler(this.EraseTasks1_Click);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(204, 6);
            this.Exit2.Name = "Exit2";
            this.Exit2.ShortcutKeys = Keys.Control | Keys.X;
            this.Exit2.Size = new Size(207, 22);
            this.Exit2.Text = "Beenden";
            this.Exit2.Click += new EventHandler(this.Exit1_Click);
            this.statusStrip1.Items.AddRange(new ToolStripItem[]
            {
                this.lblInfo1
            });
            this.statusStrip1.Location = new Point(0, 409);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.RenderMode = ToolStripRenderMode.ManagerRenderMode;
            this.statusStrip1.Size = new Size(639, 22);
            this.statusStrip1.TabIndex = 3;
            this.statusStrip1.Text = "statusStrip1";
            this.lblInfo1.Name = "lblInfo1";
            this.lblInfo1.Size = new Size(109, 17);
            this.lblInfo1.Text = "toolStripStatusLabel1";
            this.menuStrip1.Items.AddRange(new ToolStripItem[]
            {
                this.File1
            });
            this.menuStrip1.Location = new Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new Size(639, 24);
            this.menuStrip1.TabIndex = 4;
            this.menuStrip1.Text = "menuStrip1";
            this.File1.DropDownItems.AddRange(new ToolStripItem[]
            {
                this.EraseTasks1,
                this.toolStripMenuItem1,
                this.Exit1
            });
            this.File1.Name = "File1";
            this.File1.Size = new Size(44, 20);
            this.File1.Text = "Datei";
            this.EraseTasks1.Font = new Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.EraseTasks1.Image = (Image)componentResourceManager.GetObject("EraseTasks1.Image");
            this.EraseTasks1.Name = "EraseTasks1";
            this.EraseTasks1.ShortcutKeys = Keys.Control | Keys.S;
            this.EraseTasks1.Size = new Size(168, 22);
            this.EraseTasks1.Text = "Save";
            this.EraseTasks1.Click += new EventHandler(this.EraseTasks1_Click);
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new Size(165, 6);
            this.Exit1.Name = "Exit1";
            this.Exit1.ShortcutKeys = Keys.Control | Keys.X;
            this.Exit1.Size = new Size(168, 22);
            this.Exit1.Text = "Beenden";
            this.Exit1.Click += new EventHandler(this.Exit1_Click);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(639, 431);
            base.Controls.Add(this.statusStrip1);
            base.Controls.Add(this.menuStrip1);
            base.Controls.Add(this.lvTask1);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.pictureBox1);
            base.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
            base.MainMenuStrip = this.menuStrip1;
            base.Name = "Taskfrm";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Taskfrm";
            base.Load += new EventHandler(this.Taskfrm_Load);
            base.Resize += new EventHandler(this.Taskfrm_Resize);
            ((ISupportInitialize)this.pictureBox1).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
        
        private void Taskfrm_Load(object sender, EventArgs e)
        {
            // The flag stays set through InitEraseJops, so the Checked changes made while reading
            // the file do not run the ItemChecked styling as well; ReadErserJops styles those rows
            // itself.
            this.isFirstRuntime = true;
            this.SetLanguage(Taskfrm.Lang);
            // Columns two to four share the list's width in quarters, for example 553 / 4 = 138
            // pixels each. The status column keeps its designer width.
            int columnWidth = this.lvTask1.Width / 4;
            this.columnHeader2.Width = columnWidth;
            this.columnHeader3.Width = columnWidth;
            this.columnHeader4.Width = columnWidth;
            this.InitEraseJops(Taskfrm.sLV);
            this.isFirstRuntime = false;
        }
        
        /// <summary>
        /// Finds the first row whose third column equals the file name of a task-file line with
        /// folder and extension removed, so UserDir followed by "Temp.shd" looks for a row named
        /// "Temp". Returns -1 for an empty list or no match.
        /// </summary>
        private int GetLvIndex(string EraseFile)
        {
            int index = -1;
            string jobName = Path.GetFileName(EraseFile);
            jobName = Path.GetFileNameWithoutExtension(jobName);
            int i = 0;
            if (i < this.lvTask1.Items.Count)
            {
                while (!(jobName == this.lvTask1.Items[i].SubItems[2].Text))
                {
                    i++;
                    if (i >= this.lvTask1.Items.Count)
                    {
                        return -1;
                    }
                }
                index = i;
            }
            return index;
        }
        
        /// <summary>
        /// The task file alternates a .shd path line and a time line. When a line matches a row,
        /// the following line becomes that row's time, and the row is checked, made bold and
        /// maroon, and given the scheduled state text. Lines that match no row are passed over.
        /// </summary>
        private void ReadErserJops(string EraserFile)
        {
            Font font = null;
            try
            {
                string[] lines = File.ReadAllLines(EraserFile);
                for (int i = 0; i < lines.Length; i++)
                {
                    int lvIndex = this.GetLvIndex(lines[i]);
                    if (lvIndex != -1)
                    {
                        font = new Font(this.lvTask1.Font, FontStyle.Bold);
                        this.lvTask1.Items[lvIndex].SubItems[1].Text = lines[i + 1];
                        this.lvTask1.Items[lvIndex].Checked = true;
                        this.lvTask1.Items[lvIndex].Font = font;
                        this.lvTask1.Items[lvIndex].ForeColor = Color.Maroon;
                        this.lvTask1.Items[lvIndex].SubItems[0].Text = Taskfrm.Sprache.Load_Language(Taskfrm.Lang, 969);
                    }
                }
            }
            catch (Exception)
            {
                // Any failure while reading shows message 511 and stops the loop. Rows already
                // marked keep their marks.
                MessageBox.Show(this, Taskfrm.Sprache.Load_Language(Taskfrm.Lang, 511), Taskfrm.Sprache.Load_Language(Taskfrm.Lang, 335), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        
        private void InitEraseJops(ListView lvShredder)
        {
            Taskfrm.UserFile = Taskfrm.UserDir + "xShredder Tasks.tsk";
            int i = 0;
            if (0 < lvShredder.Items.Count)
            {
                do
                {
                    // Each new row starts unchecked and unscheduled, with the entry's back colour
                    // and image index so it matches the shredder list.
                    ListViewItem listViewItem = new ListViewItem();
                    listViewItem.Text = Taskfrm.Sprache.Load_Language(Taskfrm.Lang, 970);
                    listViewItem.Checked = false;
                    listViewItem.BackColor = lvShredder.Items[i].BackColor;
                    // This default stays unless the task file names the row. It is also the text
                    // the timer dialog parses when the row is edited.
                    listViewItem.SubItems.Add("12:00:00");
                    listViewItem.SubItems.Add(lvShredder.Items[i].Text);
                    listViewItem.SubItems.Add(lvShredder.Items[i].SubItems[1].Text);
                    listViewItem.ImageIndex = lvShredder.Items[i].ImageIndex;
                    this.lvTask1.Items.Add(listViewItem);
                    i++;
                }
                while (i < lvShredder.Items.Count);
            }
            if (File.Exists(Taskfrm.UserFile))
            {
                this.ReadErserJops(Taskfrm.UserFile);
            }
            int count = this.lvTask1.Items.Count;
            this.lblInfo1.Text = string.Concat(new string[]
            {
                count.ToString(),
                " ",
                Taskfrm.Sprache.Load_Language(Taskfrm.Lang, 11)
            });
            // Save is offered only when there is at least one row.
            if (this.lvTask1.Items.Count > 0)
            {
                this.EraseTasks1.Enabled = true;
            }
            else
            {
                this.EraseTasks1.Enabled = false;
            }
        }
        
        /// <summary>
        /// Window, column and menu texts come from the language table in the given language. Both
        /// Save items share one entry, and so do both Exit items.
        /// </summary>
        private void SetLanguage(string sSprache)
        {
            this.Text = Taskfrm.Sprache.Load_Language(sSprache, 964);
            this.label1.Text = Taskfrm.Sprache.Load_Language(sSprache, 965);
            this.columnHeader1.Text = Taskfrm.Sprache.Load_Language(sSprache, 966);
            this.columnHeader2.Text = Taskfrm.Sprache.Load_Language(sSprache, 967);
            this.columnHeader3.Text = Taskfrm.Sprache.Load_Language(sSprache, 7);
            this.columnHeader4.Text = Taskfrm.Sprache.Load_Language(sSprache, 8);
            this.EraseTasks1.Text = Taskfrm.Sprache.Load_Language(sSprache, 968);
            this.EraseTasks2.Text = Taskfrm.Sprache.Load_Language(sSprache, 968);
            this.File1.Text = Taskfrm.Sprache.Load_Language(sSprache, 800);
            this.Exit1.Text = Taskfrm.Sprache.Load_Language(sSprache, 871);
            this.Exit2.Text = Taskfrm.Sprache.Load_Language(sSprache, 871);
            this.Edit1.Text = Taskfrm.Sprache.Load_Language(sSprache, 974);
        }
        
        /// <summary>
        /// Keeps the same quarter-width split as Load after each resize.
        /// </summary>
        private void Taskfrm_Resize(object sender, EventArgs e)
        {
            int columnWidth = this.lvTask1.Width / 4;
            this.columnHeader2.Width = columnWidth;
            this.columnHeader3.Width = columnWidth;
            this.columnHeader4.Width = columnWidth;
        }
        
        private void Exit1_Click(object sender, EventArgs e)
        {
            base.Close();
        }
        
        /// <summary>
        /// Keeps a row's look in step with its box: checked rows show text 969 in bold maroon,
        /// unchecked ones text 970 in regular black. Skipped while Load runs.
        /// </summary>
        private void lvTask1_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            if (!this.isFirstRuntime)
            {
                Font boldFont = new Font(this.lvTask1.Font, FontStyle.Bold);
                Font regularFont = new Font(this.lvTask1.Font, FontStyle.Regular);
                if (e.Item.Checked)
                {
                    e.Item.SubItems[0].Text = Taskfrm.Sprache.Load_Language(Taskfrm.Lang, 969);
                    e.Item.Font = boldFont;
                    e.Item.ForeColor = Color.Maroon;
                }
                else
                {
                    e.Item.SubItems[0].Text = Taskfrm.Sprache.Load_Language(Taskfrm.Lang, 970);
                    e.Item.Font = regularFont;
                    e.Item.ForeColor = Color.Black;
                }
            }
        }
        
        /// <summary>
        /// Rewrites the task file from scratch with two lines per checked row: the row name under
        /// UserDir with extension .shd, then its time. A row "Temp" at 12:00:00 gives UserDir
        /// followed by "Temp.shd", then "12:00:00". Unchecked rows are left out, so they are not
        /// scheduled on the next load.
        /// </summary>
        private void EraseTasks1_Click(object sender, EventArgs e)
        {
            TextWriter textWriter = null;
            try
            {
                textWriter = File.CreateText(Taskfrm.UserFile);
                for (int i = 0; i < this.lvTask1.Items.Count; i++)
                {
                    if (this.lvTask1.Items[i].Checked)
                    {
                        textWriter.WriteLine(Path.ChangeExtension(Taskfrm.UserDir + this.lvTask1.Items[i].SubItems[2].Text, ".shd"));
                        textWriter.WriteLine(this.lvTask1.Items[i].SubItems[1].Text);
                    }
                }
                textWriter.Close();
            }
            catch (Exception)
            {
                // Any failure to create or write the file shows message 510.
                MessageBox.Show(this, Taskfrm.Sprache.Load_Language(Taskfrm.Lang, 510), Taskfrm.Sprache.Load_Language(Taskfrm.Lang, 335), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        
        /// <summary>
        /// Opens the timer dialog for the first selected row. Checking the row beforehand already
        /// styles it as scheduled through ItemChecked. OK stores the picked time text; Cancel
        /// restores the earlier checked state, and with it the earlier look.
        /// </summary>
        private void lvTask1_DoubleClick(object sender, EventArgs e)
        {
            if (this.lvTask1.SelectedItems.Count != 0)
            {
                if (!this.isFirstRuntime)
                {
                    Font font = new Font(this.lvTask1.Font, FontStyle.Bold);
                    ListViewItem listViewItem = this.lvTask1.SelectedItems[0];
                    bool wasChecked = listViewItem.Checked;
                    listViewItem.Checked = true;
                    if (listViewItem.Checked)
                    {
                        dlgTimer dlgTimer = new dlgTimer();
                        // The row's time text is parsed back into a date, so it must stay in a
                        // form Convert.ToDateTime reads, such as the default 12:00:00.
                        dlgTimer.dateTimePicker1.Value = Convert.ToDateTime(listViewItem.SubItems[1].Text);
                        dlgTimer.button1.Text = Taskfrm.Sprache.Load_Language(Taskfrm.Lang, 928);
                        dlgTimer.button2.Text = Taskfrm.Sprache.Load_Language(Taskfrm.Lang, 857);
                        dlgTimer.label1.Text = Taskfrm.Sprache.Load_Language(Taskfrm.Lang, 973);
                        dlgTimer.Text = Taskfrm.Sprache.Load_Language(Taskfrm.Lang, 964);
                        if (dlgTimer.ShowDialog(this) == DialogResult.OK)
                        {
                            listViewItem.SubItems[0].Text = Taskfrm.Sprache.Load_Language(Taskfrm.Lang, 969);
                            listViewItem.Font = font;
                            listViewItem.ForeColor = Color.Maroon;
                            listViewItem.SubItems[1].Text = dlgTimer.dateTimePicker1.Text;
                        }
                        else
                        {
                            listViewItem.Checked = wasChecked;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Edit is enabled only if a row is selected when the menu opens.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            if (this.lvTask1.SelectedItems.Count == 0)
            {
                this.Edit1.Enabled = false;
            }
            else
            {
                this.Edit1.Enabled = true;
            }
        }
        
        /// <summary>
        /// Runs the same steps as a double-click on the selected row, reached through the context
        /// menu.
        /// </summary>
        private void Edit1_Click(object sender, EventArgs e)
        {
            if (this.lvTask1.SelectedItems.Count != 0)
            {
                if (!this.isFirstRuntime)
                {
                    Font font = new Font(this.lvTask1.Font, FontStyle.Bold);
                    ListViewItem listViewItem = this.lvTask1.SelectedItems[0];
                    bool wasChecked = listViewItem.Checked;
                    listViewItem.Checked = true;
                    if (listViewItem.Checked)
                    {
                        dlgTimer dlgTimer = new dlgTimer();
                        dlgTimer.dateTimePicker1.Value = Convert.ToDateTime(listViewItem.SubItems[1].Text);
                        dlgTimer.button1.Text = Taskfrm.Sprache.Load_Language(Taskfrm.Lang, 928);
                        dlgTimer.button2.Text = Taskfrm.Sprache.Load_Language(Taskfrm.Lang, 857);
                        dlgTimer.label1.Text = Taskfrm.Sprache.Load_Language(Taskfrm.Lang, 973);
                        dlgTimer.Text = Taskfrm.Sprache.Load_Language(Taskfrm.Lang, 964);
                        if (dlgTimer.ShowDialog(this) == DialogResult.OK)
                        {
                            listViewItem.SubItems[0].Text = Taskfrm.Sprache.Load_Language(Taskfrm.Lang, 969);
                            listViewItem.Font = font;
                            listViewItem.ForeColor = Color.Maroon;
                            listViewItem.SubItems[1].Text = dlgTimer.dateTimePicker1.Text;
                        }
                        else
                        {
                            listViewItem.Checked = wasChecked;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Disposes the designer components when disposing, and always lets the base Form finish
        /// its own cleanup through finally.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing)
                {
                    this.DisposeComponents();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }
    }
}
