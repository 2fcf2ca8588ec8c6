/*
 * Lets the user shred the contents of every drive's recycle folders. The start button walks all
 * drives and calls ShredRecycler for each of four folder names found at a drive root.
 * ShredRecycler lists every file below that folder and overwrites each one through the shared
 * Shredder instance, updating the status strip as it goes. It then removes the leftover
 * directories and calls ClearRecycler for that root. The stop button only sets StopShredder on the
 * same instance, which both loops check, and the dialog closes itself when the drive loop ends.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ShellExtension;
using Fileutils.Security;
using System.IO;

namespace xShredder
{
    public class dlgRecycler : Form
    {
        private IContainer components;
        private PictureBox pictureBox1;
        private Label label1;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel lblPath1;
        private Button button1;
        private ToolStripProgressBar Progress1;
        private ToolStripStatusLabel lblFile1;
        private ProgressBar progressBar1;
        private Button button2;
        private Label label2;
        private ToolStripStatusLabel lblMB1;
        private Button button3;

        Class_Language.Language Lng = new Class_Language.Language();
        /// <summary>
        /// One Shredder serves every folder and both buttons, so a StopShredder set by button3 ends
        /// the current file loop and the drive loop alike; nothing here resets it.
        /// </summary>
        Shredder fShredder = new Shredder();

        private string Sprache = "English";
        /// <summary>
        /// Set once from the constructor and passed unchanged to every ShredFile call.
        /// </summary>
        private bool DeleteNTFStreams = false;

        public dlgRecycler(string ssPrache, Boolean deleteNTFstreams)
        {
            InitializeComponent();
            DeleteNTFStreams = deleteNTFstreams;
            
            this.Sprache = ssPrache;

            this.SetLanguage(this.Sprache);

            // Cleared so the status strip shows no placeholder text until a drive is being
            // processed.
            this.lblPath1.Text = "";
        }

        private void SetLanguage(string sSprache)
        {
            this.Text = Lng.Load_Language(sSprache, 214);
            this.label2.Text = Lng.Load_Language(sSprache, 214);

            this.button1.Text = Lng.Load_Language(sSprache, 213);
            this.label1.Text = Lng.Load_Language(sSprache, 215);

            // Starts the size label at the formatted value for zero bytes.
            this.lblMB1.Text = fShredder.Switch_to_fileSize(0);

            this.button3.Text = Lng.Load_Language(sSprache, 2);

        }
        
         private void ShredRecycler(string SourceDir)
         {
             Recycler Recyclex = new Recycler();

             this.lblFile1.Text = "*";
             this.lblFile1.Visible = true;
             this.lblPath1.Text = SourceDir;

             long ivalue1 = 0;
             long isLen = 0;

             try
             {                 
                 DirectoryInfo sourceInfo = new DirectoryInfo(SourceDir);

                 // All files in every subdirectory are gathered before any is shredded, so the
                 // total used for percentages stays fixed during the loop.
                 string[] deletepaths = fShredder.GetFiles(sourceInfo, "*.*", SearchOption.AllDirectories);
                 

                 foreach (string file in deletepaths)
                 {
                     if (fShredder.StopShredder == true) break;

                     // Pumps pending window messages so a stop click and the label updates are
                     // handled between files, since the work runs on the UI thread.
                     Application.DoEvents();

                     ivalue1 += 1;
                     // With 40 files, the call after the tenth file passes (40, 10), and its
                     // result becomes the status-strip bar value.
                     Progress1.Value = fShredder.ProzentSatz(deletepaths.LongLength, ivalue1);

                     FileInfo fileDesc = new FileInfo(file);

                     this.lblFile1.Text = fileDesc.Name;

                     // Length is read before the file is shredded. The total restarts for each
                     // folder: files of 1,000 and 3,000 bytes show 4,000 after the second.
                     isLen += fileDesc.Length;
                     lblMB1.Text = fShredder.Switch_to_fileSize(isLen);

                    // Uses the fast method, passes 3 as the count argument, and reports to
                    // progressBar1, which stays hidden.
                    fShredder.ShredFile(fileDesc, Shredder.ShredMethod.FAST_METHOD,
                         this.progressBar1, Shredder.File_Block.GREAT_FILE,
                         Shredder.Is_Disk_shredder.No, 3, this.DeleteNTFStreams);



                 }

                 // Runs after the loop, including when a stop ended it early.
                 fShredder.ShredEmptyDirectory(sourceInfo,true);

                 // The root comes from the folder, e.g. C:\ for C:\$RECYCLE.BIN.
                 Recyclex.ClearRecycler(sourceInfo.Root.Name, Recycler.RemptyFlags.RECYCLE_SILENT);


             }
             catch (Exception ) { }
         }

        private void button1_Click(object sender, EventArgs e)
        {
            // button3 occupies button1's position, so the start button is swapped for the stop
            // button, and the close button stays disabled while work runs.
            this.button1.Visible = false;
            this.button2.Enabled = false;
            this.button3.Visible = true;

            // Each name is appended straight to a drive name such as C:\, giving C:\RECYCLER.
            // Every one that exists on a drive is processed in turn.
            string sRecycler = "RECYCLER";            
            string sRecycled = "Recycled";
            string sRecycle = "Recycle.bin";
            string sRecycleBin = "$RECYCLE.BIN";

            this.UseWaitCursor = true;
            this.TopMost = false;

            try
            {
                foreach (DriveInfo drv in DriveInfo.GetDrives())
                {
                    // The flag is checked once per drive, so a stop also skips the remaining
                    // drives.
                    if (fShredder.StopShredder == true) break; 

                    this.lblPath1.Text = drv.Name;

                    if (Directory.Exists(drv.Name + sRecycler))
                    {
                        this.ShredRecycler(drv.Name + sRecycler);
                    }

                    if (Directory.Exists(drv.Name + sRecycled))
                    {
                        this.ShredRecycler(drv.Name + sRecycled);
                    }

                    if (Directory.Exists(drv.Name + sRecycle))
                    {
                        this.ShredRecycler(drv.Name + sRecycle);
                    }

                    if (Directory.Exists(drv.Name + sRecycleBin))
                    {
                        this.ShredRecycler(drv.Name + sRecycleBin);
                    }

                }

            }
            catch (Exception) { }

            // Reached when all drives are done, after a stop, or after an exception ends the loop.
            this.Close();
        }

        private void dlgRecycler_FormClosing(object sender, FormClosingEventArgs e)
        {
            

        }

        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            // Only raises the flag, so the file being shredded finishes before the loops see it.
            fShredder.StopShredder = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(dlgRecycler));
            this.pictureBox1 = new PictureBox();
            this.label1 = new Label();
            this.statusStrip1 = new StatusStrip();
            this.Progress1 = new ToolStripProgressBar();
            this.lblMB1 = new ToolStripStatusLabel();
            this.lblPath1 = new ToolStripStatusLabel();
            this.lblFile1 = new ToolStripStatusLabel();
            this.button1 = new Button();
            this.progressBar1 = new ProgressBar();
            this.button2 = new Button();
            this.label2 = new Label();
            this.button3 = new Button();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = xShredder.Properties.Resources.RecycleBinRed;
            this.pictureBox1.Location = new Point(11, 49);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(38, 38);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // label1
            // 
            this.label1.ImageAlign = ContentAlignment.MiddleLeft;
            this.label1.Location = new Point(55, 49);
            this.label1.Name = "label1";
            this.label1.Size = new Size(357, 38);
            this.label1.TabIndex = 1;
            this.label1.Text = "label1";
            this.label1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new ToolStripItem[] {
            this.Progress1,
            this.lblMB1,
            this.lblPath1,
            this.lblFile1});
            this.statusStrip1.Location = new Point(0, 102);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new Size(603, 29);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 2;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // Progress1
            // 
            this.Progress1.Name = "Progress1";
            this.Progress1.Size = new Size(100, 23);
            // 
            // lblMB1
            // 
            this.lblMB1.AutoSize = false;
            this.lblMB1.BackColor = SystemColors.Control;
            this.lblMB1.Name = "lblMB1";
            this.lblMB1.Size = new Size(111, 24);
            this.lblMB1.Text = "0,00 Bytes";
            // 
            // lblPath1
            // 
            this.lblPath1.BackColor = SystemColors.Control;
            this.lblPath1.BorderSides = ToolStripStatusLabelBorderSides.All;
            this.lblPath1.Name = "lblPath1";
            this.lblPath1.Size = new Size(155, 24);
            this.lblPath1.Text = "toolStripStatusLabel1";
            // 
            // lblFile1
            // 
            this.lblFile1.BackColor = SystemColors.Control;
            this.lblFile1.BorderSides = ToolStripStatusLabelBorderSides.All;
            this.lblFile1.Name = "lblFile1";
            this.lblFile1.Size = new Size(155, 24);
            this.lblFile1.Text = "toolStripStatusLabel1";
            this.lblFile1.Visible = false;
            // 
            // button1
            // 
            this.button1.Cursor = Cursors.Hand;
            this.button1.FlatStyle = FlatStyle.Popup;
            this.button1.Image = xShredder.Properties.Resources.button1_Image;
            this.button1.ImageAlign = ContentAlignment.MiddleLeft;
            this.button1.Location = new Point(418, 45);
            this.button1.Name = "button1";
            this.button1.Size = new Size(176, 47);
            this.button1.TabIndex = 3;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new Point(197, 56);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new Size(100, 23);
            this.progressBar1.TabIndex = 4;
            this.progressBar1.Visible = false;
            // 
            // button2
            // 
            this.button2.FlatStyle = FlatStyle.Popup;
            this.button2.Location = new Point(562, 8);
            this.button2.Name = "button2";
            this.button2.Size = new Size(26, 26);
            this.button2.TabIndex = 5;
            this.button2.Text = "x";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // label2
            // 
            this.label2.BackColor = Color.FromArgb(192, 0, 0);
            this.label2.BorderStyle = BorderStyle.Fixed3D;
            this.label2.ForeColor = Color.Yellow;
            this.label2.Location = new Point(13, 7);
            this.label2.Name = "label2";
            this.label2.Size = new Size(543, 23);
            this.label2.TabIndex = 6;
            this.label2.Text = "label2";
            this.label2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // button3
            // 
            this.button3.FlatStyle = FlatStyle.Popup;
            this.button3.Image = xShredder.Properties.Resources.Stop;
            this.button3.ImageAlign = ContentAlignment.MiddleLeft;
            this.button3.Location = new Point(418, 45);
            this.button3.Name = "button3";
            this.button3.Size = new Size(176, 47);
            this.button3.TabIndex = 7;
            this.button3.Text = "button3";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Visible = false;
            this.button3.Click += new EventHandler(this.button3_Click);
            // 
            // dlgRecycler
            // 
            this.AutoScaleDimensions = new SizeF(9F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Gold;
            this.ClientSize = new Size(603, 131);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pictureBox1);
            this.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dlgRecycler";
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "dlgRecycler";
            this.TopMost = true;
            this.FormClosing += new FormClosingEventHandler(this.dlgRecycler_FormClosing);
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
