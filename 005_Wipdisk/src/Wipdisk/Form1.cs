/*
 * A borderless window lists each ready, fixed NTFS or exFAT drive as a toolbar button and, on
 * click, either hands the shredder object a byte target for that drive or deletes the drive's root
 * file and resets. The constructor builds the controls, reads the language name from a per-user
 * ini file and fills the drive list. A click locks the controls, calls the shredder inline with
 * the progress bar and label, then rebuilds the list and unlocks. The shredder's StopDiskShredder
 * flag is shared by Stop, Escape and closing. button1's caption doubles as the pause state that
 * button1_Click spins on.
 */
namespace Wipdisk
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using ShellExtension;
    using ShellExtension.SystemImagelist;

    public class Form1 : Form
    {
        private Button button2;
        private IContainer components;
        private ImageList Large;
        private Panel panel1;
        private Panel panel2;
        private ProgressBar progressBar1;
        private Label label1;
        private RadioButton radioButton1;
        private RadioButton radioButton2;
        private NotifyIcon notifyIcon1;
        private Button button1;
        Button button3;
        ToolTip toolTip1;
        TrackBar trackBar1;
        Label label2;
        CheckBox checkBox1;
        ToolStrip toolStrip1;
        Button button4;

        /// <summary>
        /// Every caption comes from Load_Language(language name, numeric id); button1_Click
        /// compares captions against the same ids, so they must stay in step with SetLanguage.
        /// </summary>
        Class_Language.Language lang = new Class_Language.Language();
        /// <summary>
        /// Overwritten once by LoadReg; all later lookups use it, so the language is fixed at
        /// startup.
        /// </summary>
        string DefaultLang = "Deutsch";

        /// <summary>
        /// Source of the drive icons that SetDriveList copies into Large.
        /// </summary>
        SysImageList imgLarge = new SysImageList(SysImageListSize.extraLargeIcons);

        /// <summary>
        /// The one shredder instance used by drive clicks, Stop, closing and Escape; its
        /// StopDiskShredder flag is the only stop signal set in this form.
        /// </summary>
        Fileutils.Security.Shredder sh = new Fileutils.Security.Shredder();

        private void LoadReg()
        {
            String Username = Environment.UserName + "\\";
            String strRoot = System.IO.Path.GetDirectoryName(Application.ExecutablePath);
            // GetDirectoryName returns a root such as "C:\" with its backslash already on it
            // (length 3), so the separator is only added for deeper folders.
            if (strRoot.Length > 3)
            {
                strRoot = strRoot + "\\";
            }
            // ChangeExtension replaces anything after a dot in the user name, so a user named
            // "a.b" reads "a.ini".
            string path_ini_Volume = strRoot + Username + System.IO.Path.ChangeExtension(Environment.UserName, ".ini");

            if (File.Exists(path_ini_Volume) == false)
            {
                DefaultLang = "Deutsch";

            }
            else
            {

                string[] RegMem = File.ReadAllLines(path_ini_Volume);

                // The seventh line (index 6) holds the language name, so the file needs at least
                // seven lines.
                DefaultLang = RegMem[6];

            }

            // Runs in both branches, so the designer captions are always replaced, even with the
            // default language.
            SetLanguage(DefaultLang);

        }


        /// <summary>
        /// Anzeige der Elemente in Abhängigkeit von der Sprache
        /// </summary>
        /// <param name="Sprache"></param>
        private void SetLanguage(string Sprache)
        {
            button2.Text = lang.Load_Language(Sprache, 886);
            button1.Text = lang.Load_Language(Sprache, 887); ;
            radioButton2.Text = lang.Load_Language(Sprache, 888);
            radioButton1.Text = lang.Load_Language(Sprache, 890);
            checkBox1.Text = lang.Load_Language(Sprache, 895);
        }

        /// <summary>
        /// Rebuilds the drive buttons from scratch; Drive_Click calls it after each run so colours
        /// and sizes reflect the current root file.
        /// </summary>
        private void SetDriveList()
        {
            // Disposing a ToolStripItem removes it from its owner's Items, so the count drops each
            // pass until the strip is empty.
            while (toolStrip1.Items.Count > 0)
            {
                try
                {
                    toolStrip1.Items[toolStrip1.Items.Count - 1].Dispose();
                }
                catch (Exception)
                {


                }

            }
            // Cleared together with the buttons so that each new button can take the image just
            // added at the end of the list.
            Large.Images.Clear();
            
            GetFileInfos File_Infos = new GetFileInfos();
            // Get the names of logical drives on this computer.
            String[] drives = System.IO.Directory.GetLogicalDrives();

            int imgInd = 0;

            System.Drawing.Color COLOR;
            foreach (string driveName in drives)
            {
                System.IO.DriveInfo di = new System.IO.DriveInfo(driveName);

                // Drives that are not ready, such as an empty card reader, are skipped before
                // DriveFormat is read.
                if (di.IsReady)
                {
                   
                    // Only NTFS or exFAT (any case) qualifies, and network, CD, RAM and unknown
                    // drive types are then excluded; a FAT32 stick or an NTFS network share gets
                    // no button.
                    bool canWipe = false;
                    if (di.DriveFormat.ToLower() == "ntfs") canWipe = true;
                    if (di.DriveFormat.ToLower() == "exfat") canWipe = true;

                    if (di.DriveType == DriveType.Network) canWipe = false;

                    if (di.DriveType == DriveType.CDRom) canWipe = false;
                    if (di.DriveType == DriveType.Ram) canWipe = false;
                    if (di.DriveType == DriveType.Unknown) canWipe = false;
                    if (canWipe == true)
                    {
                        // A root file of this name from an earlier run turns the button blue and
                        // makes its size show in the caption.
                        System.IO.FileInfo fi = new System.IO.FileInfo(di.Name + "xShredder.$$$");
                        if (fi.Exists == true)
                        {
                            COLOR = Color.Blue;
                        }
                        else
                        {
                            COLOR = Color.Black;
                        }

                        ToolStripButton MyBut = new ToolStripButton();
                        MyBut.ForeColor = COLOR;
                        MyBut.BackColor = this.BackColor;
                        if (fi.Exists == true)
                        {
                            // Three lines: display name and format; file size with its share of
                            // TotalSize; free space. For a 5 GB file on a 100 GB drive the middle
                            // line shows 5 GB and the percentage from ProzentSatz.
                            MyBut.Text = File_Infos.DisplayName(driveName) + "  " + di.DriveFormat + "\n" + lang.Load_Language(DefaultLang, 894) + sh.Switch_to_fileSize(fi.Length) + ", " + sh.ProzentSatz(di.TotalSize, fi.Length) + "%\n" + lang.Load_Language(DefaultLang, 893) + sh.Switch_to_fileSize(di.AvailableFreeSpace);
                        }
                        else
                        {
                            MyBut.Text = File_Infos.DisplayName(driveName) + "  " + di.DriveFormat + "\n" + lang.Load_Language(DefaultLang, 894) + sh.Switch_to_fileSize(0) + ", 0% \n" + lang.Load_Language(DefaultLang, 893) + sh.Switch_to_fileSize(di.AvailableFreeSpace);
                        }

                        MyBut.Click += new EventHandler(Drive_Click);
                        // Holds the raw root path such as "D:\"; Drive_Click reads it back as the
                        // drive path, so it must not be changed to friendlier text.
                        MyBut.ToolTipText = driveName;
                        MyBut.TextImageRelation = TextImageRelation.ImageAboveText;

                        imgInd = imgLarge.IconIndex(driveName, true);
                        Large.Images.Add(imgLarge.Icon(imgInd));

                        // The icon was just appended, so the last entry belongs to this drive.
                        MyBut.Image = Large.Images[Large.Images.Count - 1];

                        this.toolStrip1.Items.Add(MyBut);

                    }
                }
            }//foreach
        }

        // Auslesen des Festplattenspeichers im Int64 format
        private Int64 GetDiskSize(System.IO.DriveInfo disk)
        {

            Int64 lResult;

            if (checkBox1.Checked == false)
            {
                try
                {
                    
                    Int64 sizeUsed = 0;
                    // Bisheriger Verbrauch ermitteln
                    if (System.IO.File.Exists(disk.Name + "xShredder.$$$"))
                    {
                        FileInfo fileInfo = new System.IO.FileInfo(disk.Name + "xShredder.$$$");
                        sizeUsed = fileInfo.Length;

                    }
                    // Multiplying before dividing keeps whole-byte precision; dividing first would
                    // round 10/100 down to 0 with integer math.
                    Int64 sizeMax = disk.AvailableFreeSpace * trackBar1.Value / 100;


                    lResult = sizeMax - sizeUsed;




                }
                catch (Exception ex)
                {

                    // On any error the target becomes 0 and the message is shown; the caller still
                    // calls the shredder with this value.
                    lResult = 0;
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                // Delete
                try
                {
                    // Eventuell ist das Laufwerk schon voll und es wurde zu vor xShredder gestartet -> Datei löschen
                    // Danach die volle freie Size ausgeben

                    if (System.IO.File.Exists(disk.Name + "xShredder.$$$"))
                    {
                        // Deleting first frees the file's space, so the free space read next
                        // includes it and the full share is the target.
                        FileInfo fileInfo = new System.IO.FileInfo(disk.Name + "xShredder.$$$");
                        // löschen   
                        fileInfo.Delete();
                    }

                    // Errechnet Freien Speicher da xShredder wieder gelöscht wird
                    DriveInfo disk_np = new System.IO.DriveInfo(disk.Name);

                    Int64 sizeMax = disk_np.AvailableFreeSpace * trackBar1.Value / 100;
                    
                    lResult = sizeMax;

                }
                catch (Exception ex)
                {
                    lResult = 0;
                    MessageBox.Show(ex.Message);
                }
            }

            return lResult;
        }
        // Laufwerkbuttons
        private void Drive_Click(object sender, EventArgs e)
        {
            ToolStripButton but = (ToolStripButton)sender;

            toolStrip1.Enabled = false;
            toolStrip1.Capture = false; // Windows frees the mouse of a disabled window, Mono does not: else Pause/Stop get no click
            button2.Enabled = true;
            radioButton1.Enabled = false;
            radioButton2.Enabled = false;
            button1.Enabled = true;
            trackBar1.Enabled = false;
            checkBox1.Enabled = false;
            
            // radioButton1 selects writing; radioButton2 selects clearing the root file.
            if (radioButton1.Checked == true)
            {
                but.ForeColor = Color.Blue;
             
                // Stop, Escape and closing leave the flag true, so it is reset before each new
                // run.
                sh.StopDiskShredder = false;

                notifyIcon1.Visible = true;
                notifyIcon1.Text = "xShredder -[Wipedisk] " + but.ToolTipText;

                DriveInfo disk_data = new System.IO.DriveInfo(but.ToolTipText);
                
                // GetDiskSize runs before the call; with checkBox1 ticked it has already deleted
                // the old root file. The remaining lines run only after this call returns.
                sh.shred_NTFS_Continued(but.ToolTipText, progressBar1, label1, GetDiskSize(disk_data), checkBox1.Checked);

                // Wenn del disk leer ist wird die xShredder Datei gelöscht.
                if (disk_data.AvailableFreeSpace == 0)
                {
                    FileInfo fi = new System.IO.FileInfo(but.ToolTipText + "xShredder.$$$");
                    if (fi.Exists == true)
                    {
                        fi.Delete();

                    }


                }

                SetDriveList();

                checkBox1.Enabled = true;
                trackBar1.Enabled = true;
                toolStrip1.Enabled = true;
                button2.Enabled = false;
                radioButton1.Enabled = true;
                radioButton2.Enabled = true;
                button1.Enabled = false;

            }
            else
            {
                // Datei mal vorher auf Existenz überprüfen damit der xShredder nicht mit einem Error bei Try nicht abbricht
                try
                {
                    // Failures are ignored, for example when the file is in use, so the reset
                    // below still happens.
                    System.IO.FileInfo fi = new System.IO.FileInfo(but.ToolTipText + "xShredder.$$$");
                    if (fi.Exists == true)
                    {
                        // Wird direkt gelöscht da es im ersten Durchlauf das höchste Laufwerk beleget
                        fi.Delete();
                    
                    }
                }
                catch (Exception)
                { 
                
                    // Wenn Datei in Benutzung ist oder xShredder gerade die Datei umbenennt.
                }


                // Reuses the Stop handler to set the stop flag, zero the progress bar and reset
                // the size label.
                button2_Click(sender, e);

                trackBar1.Enabled = true;
               
                checkBox1.Enabled = true;
                toolStrip1.Enabled = true;
                button2.Enabled = false;
                radioButton1.Enabled = true;
                radioButton2.Enabled = true;
                button1.Enabled = false;
                SetDriveList();

            }


        }


        /// <summary>
        /// Sets the stop flag and resets progress; the slider and checkbox stay locked until
        /// Drive_Click unlocks them.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            sh.StopDiskShredder = true;
            progressBar1.Value = 0;
            toolStrip1.Enabled = true;
            button2.Enabled = false;
            button1.Enabled = false;
            radioButton1.Enabled = true;
            radioButton2.Enabled = true;
            label1.Text = sh.Switch_to_fileSize(0);
        }

        private void notifyIcon1_Click(object sender, EventArgs e)
        {
            if (this.Visible == true)
            {
                this.Visible = false;
            }
            else
            {
                this.Visible = true;
            }

        }

        /// <summary>
        /// Pause toggle driven by the caption. The first click sets the paused caption and loops on
        /// DoEvents; a second click, handled inside that loop, takes the else branch and restores
        /// the caption, which ends the loop. Closing restores it too.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (button1.Text == lang.Load_Language(DefaultLang,887))
            {
                button1.Text = lang.Load_Language(DefaultLang, 889);
                button2.Enabled = false;
                while (button1.Text == lang.Load_Language(DefaultLang, 889))
                {
                    System.Windows.Forms.Application.DoEvents();
                    // Sleep(0) gives up the rest of the time slice so the wait loop does not hold
                    // the CPU between message checks.
                    System.Threading.Thread.Sleep(0);
                }
            }
            else
            {
                button2.Enabled = true;
                button1.Text = lang.Load_Language(DefaultLang, 887);
            }
        }

        /// <summary>
        /// Restoring the caption ends any pause loop in button1_Click, and the flag is set so a
        /// running shred is asked to stop.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            button1.Text = lang.Load_Language(DefaultLang, 887);
            sh.StopDiskShredder = true;
        }

        // Initialisation
        public Form1()
        {

            // The controls must exist before LoadReg writes captions, and DefaultLang must be set
            // before SetDriveList builds the drive texts.
            InitializeComponent();

            this.label1.Text = sh.Switch_to_fileSize(0);

            LoadReg();

            SetDriveList();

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
        /// Shows the help text as a balloon pointing at the slider, with title and body from the
        /// language table.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            // Anleitung
            toolTip1.IsBalloon = true;
            toolTip1.ToolTipTitle = lang.Load_Language(DefaultLang, 891);
            toolTip1.Show(lang.Load_Language(DefaultLang, 892), trackBar1);

        }

        private void trackBar1_Scroll(object sender, EventArgs e)
        {
            // The integer value is formatted with two decimals, so 25 shows as "25.00%".
            label2.Text = trackBar1.Value.ToString("0.00") + "%";

        }

        /// <summary>
        /// KeyPreview is set in InitializeComponent, so the form sees Escape even when a child
        /// control has focus.
        /// </summary>
        private void Form1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
            {
                sh.StopDiskShredder = true;
                this.Close();
            }
        }

        private void button4_Click(object sender, EventArgs e)
        {
            // Close
            this.Close();
        }

        /// <summary>
        /// The slider range is 1 to 99, so the GetDiskSize share is never 0% or 100% of free space.
        /// Large, notifyIcon1 and toolTip1 are added to components and freed by Dispose.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Form1));
            this.button2 = new Button();
            this.panel1 = new Panel();
            this.toolStrip1 = new ToolStrip();
            this.panel2 = new Panel();
            this.progressBar1 = new ProgressBar();
            this.label1 = new Label();
            this.Large = new ImageList(this.components);
            this.radioButton1 = new RadioButton();
            this.radioButton2 = new RadioButton();
            this.notifyIcon1 = new NotifyIcon(this.components);
            this.button1 = new Button();
            this.button3 = new Button();
            this.toolTip1 = new ToolTip(this.components);
            this.trackBar1 = new TrackBar();
            this.label2 = new Label();
            this.checkBox1 = new CheckBox();
            this.button4 = new Button();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((ISupportInitialize)this.trackBar1).BeginInit();
            this.SuspendLayout();
            // button2
            this.button2.Enabled = false;
            this.button2.Location = new Point(12, 263);
            this.button2.Name = "button2";
            this.button2.Size = new Size(156, 23);
            this.button2.TabIndex = 0;
            this.button2.Text = "Stop";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            // panel1
            this.panel1.Controls.Add(this.toolStrip1);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(413, 129);
            this.panel1.TabIndex = 2;
            // toolStrip1
            this.toolStrip1.AllowMerge = false;
            this.toolStrip1.BackColor = Color.FromArgb(192, 192, 255);
            this.toolStrip1.Dock = DockStyle.Fill;
            this.toolStrip1.Font = new Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new Size(40, 40);
            this.toolStrip1.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(413, 106);
            this.toolStrip1.Stretch = true;
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // panel2
            this.panel2.BorderStyle = BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.progressBar1);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Dock = DockStyle.Bottom;
            this.panel2.Location = new Point(0, 106);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(413, 23);
            this.panel2.TabIndex = 1;
            // progressBar1
            this.progressBar1.Dock = DockStyle.Fill;
            this.progressBar1.Location = new Point(227, 0);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new Size(184, 21);
            this.progressBar1.TabIndex = 2;
            // label1
            this.label1.Dock = DockStyle.Left;
            this.label1.Font = new Font("Microsoft Sans Serif", 6.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.label1.Location = new Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(227, 21);
            this.label1.TabIndex = 3;
            this.label1.Text = "0,00 Bytes";
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            // Large
            this.Large.ColorDepth = ColorDepth.Depth32Bit;
            this.Large.ImageSize = new Size(48, 48);
            this.Large.TransparentColor = Color.Transparent;
            // radioButton1
            this.radioButton1.AutoSize = true;
            this.radioButton1.Checked = true;
            this.radioButton1.Location = new Point(12, 145);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new Size(109, 17);
            this.radioButton1.TabIndex = 3;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "Speichern / Save";
            this.radioButton1.UseVisualStyleBackColor = true;
            // radioButton2
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new Point(195, 145);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new Size(101, 17);
            this.radioButton2.TabIndex = 4;
            this.radioButton2.Text = "Löschen / Clear";
            this.radioButton2.UseVisualStyleBackColor = true;
            // notifyIcon1
            this.notifyIcon1.Icon = (Icon)resources.GetObject("notifyIcon1.Icon");
            this.notifyIcon1.Text = "notifyIcon1";
            this.notifyIcon1.Click += new EventHandler(this.notifyIcon1_Click);
            // button1
            this.button1.Enabled = false;
            this.button1.Location = new Point(174, 265);
            this.button1.Name = "button1";
            this.button1.Size = new Size(155, 23);
            this.button1.TabIndex = 1;
            this.button1.Text = "Pause";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // button3
            this.button3.AutoSize = true;
            this.button3.BackColor = SystemColors.Info;
            this.button3.Cursor = Cursors.Hand;
            this.button3.FlatStyle = FlatStyle.Popup;
            this.button3.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.button3.Location = new Point(335, 265);
            this.button3.Name = "button3";
            this.button3.Size = new Size(26, 25);
            this.button3.TabIndex = 2;
            this.button3.Text = "?";
            this.button3.UseVisualStyleBackColor = false;
            this.button3.Click += new EventHandler(this.button3_Click);
            // toolTip1
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ToolTipIcon = ToolTipIcon.Info;
            // trackBar1
            this.trackBar1.LargeChange = 1;
            this.trackBar1.Location = new Point(13, 207);
            this.trackBar1.Maximum = 99;
            this.trackBar1.Minimum = 1;
            this.trackBar1.Name = "trackBar1";
            this.trackBar1.Size = new Size(353, 45);
            this.trackBar1.TabIndex = 3;
            this.trackBar1.Value = 1;
            this.trackBar1.Scroll += new EventHandler(this.trackBar1_Scroll);
            // label2
            this.label2.BorderStyle = BorderStyle.Fixed3D;
            this.label2.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.label2.Location = new Point(365, 222);
            this.label2.Name = "label2";
            this.label2.Size = new Size(36, 19);
            this.label2.TabIndex = 8;
            this.label2.Text = "1%";
            this.label2.TextAlign = ContentAlignment.MiddleCenter;
            // checkBox1
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new Point(13, 177);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new Size(80, 17);
            this.checkBox1.TabIndex = 9;
            this.checkBox1.Text = "checkBox1";
            this.checkBox1.UseVisualStyleBackColor = true;
            // button4
            this.button4.AutoSize = true;
            this.button4.BackColor = SystemColors.Info;
            this.button4.Cursor = Cursors.Hand;
            this.button4.FlatStyle = FlatStyle.Popup;
            this.button4.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.button4.Location = new Point(375, 265);
            this.button4.Name = "button4";
            this.button4.Size = new Size(26, 25);
            this.button4.TabIndex = 10;
            this.button4.Text = "X";
            this.button4.UseVisualStyleBackColor = false;
            this.button4.Click += new EventHandler(this.button4_Click);
            // Form1
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(192, 192, 255);
            this.ClientSize = new Size(413, 299);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.trackBar1);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.radioButton2);
            this.Controls.Add(this.radioButton1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.button2);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Wipe NTFS Disk";
            this.FormClosing += new FormClosingEventHandler(this.Form1_FormClosing);
            this.KeyDown += new KeyEventHandler(this.Form1_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((ISupportInitialize)this.trackBar1).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

}
