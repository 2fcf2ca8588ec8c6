/*
 * Shown by AddCrtl outside expert mode for the first selected entry. It turns that entry into a
 * deletion-list entry made of a source folder (textBox1) and a file name or file mask such as
 * *.* or *.bak (textBox2). A folder starts as the folder with "*.*", a file as its folder with its
 * name. OK needs both boxes filled and returns DialogResult.OK; Cancel adds nothing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace xShredder
{
    /// <summary>
    /// The result is read from the public textBox1 and textBox2 after ShowDialog returns OK.
    /// button1 and button2 carry DialogResult values, so both close the form without click
    /// handlers.
    /// </summary>
    public class dlgExperten : Form
    {
        private IContainer components;
        private PictureBox pictureBox1;
        private Label lblEntry1;
        private Label label1;
        public TextBox textBox1;
        private Label label2;
        public TextBox textBox2;
        private Label label3;
        private Button button1;
        private Button button2;

        private Class_Language.Language Lng = new Class_Language.Language();

        public dlgExperten(string sSprache, ImageList imgList, string sPath, string sImageKey)
        {
            this.InitializeComponent();
            this.SetLanguage(sSprache);

            // An ImageList returns null for an unknown key, which leaves the picture empty.
            this.pictureBox1.Image = imgList.Images[sImageKey];
            this.lblEntry1.Text = sPath;
            // A folder gives its full path with the mask "*.*". Anything else is treated as a
            // file, so "x\report.bak" gives the full path of its folder and the name "report.bak",
            // whether or not the file exists.
            if (Directory.Exists(sPath))
            {
                this.textBox1.Text = new DirectoryInfo(sPath).FullName;
                this.textBox2.Text = "*.*";
            }
            else
            {
                FileInfo fi = new FileInfo(sPath);
                this.textBox1.Text = fi.DirectoryName;
                this.textBox2.Text = fi.Name;
            }
        }

        private void SetLanguage(string sSprache)
        {
            // Window title, labels and button texts all come from numbered entries in the language
            // table.
            this.Text = Lng.Load_Language(sSprache, 86);
            this.label1.Text = Lng.Load_Language(sSprache, 110);
            this.label2.Text = Lng.Load_Language(sSprache, 113);
            this.label3.Text = Lng.Load_Language(sSprache, 115);
            this.button1.Text = Lng.Load_Language(sSprache, 4);
            this.button2.Text = Lng.Load_Language(sSprache, 2);
        }

        /// <summary>
        /// Shared by both boxes, and also run when the constructor fills them. OK is enabled only
        /// while each box holds something other than spaces, so "   " keeps it disabled.
        /// </summary>
        private void textBox_TextChanged(object sender, EventArgs e)
        {
            this.button1.Enabled = this.textBox1.Text.Trim().Length > 0 && this.textBox2.Text.Trim().Length > 0;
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
            this.pictureBox1 = new PictureBox();
            this.lblEntry1 = new Label();
            this.label1 = new Label();
            this.textBox1 = new TextBox();
            this.label2 = new Label();
            this.textBox2 = new TextBox();
            this.label3 = new Label();
            this.button1 = new Button();
            this.button2 = new Button();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new Point(12, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(16, 16);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            // 
            // lblEntry1
            // 
            this.lblEntry1.AutoEllipsis = true;
            this.lblEntry1.Location = new Point(34, 12);
            this.lblEntry1.Name = "lblEntry1";
            this.lblEntry1.Size = new Size(446, 18);
            // 
            // label1
            // 
            this.label1.Location = new Point(12, 40);
            this.label1.Name = "label1";
            this.label1.Size = new Size(468, 18);
            // 
            // textBox1
            // 
            this.textBox1.BackColor = SystemColors.Info;
            this.textBox1.Location = new Point(12, 60);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(468, 22);
            this.textBox1.TabIndex = 0;
            this.textBox1.TextChanged += new EventHandler(this.textBox_TextChanged);
            // 
            // label2
            // 
            this.label2.Location = new Point(12, 92);
            this.label2.Name = "label2";
            this.label2.Size = new Size(468, 18);
            // 
            // textBox2
            // 
            this.textBox2.BackColor = SystemColors.Info;
            this.textBox2.Location = new Point(12, 112);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new Size(468, 22);
            this.textBox2.TabIndex = 1;
            this.textBox2.TextChanged += new EventHandler(this.textBox_TextChanged);
            // 
            // label3
            // 
            this.label3.Location = new Point(12, 144);
            this.label3.Name = "label3";
            this.label3.Size = new Size(468, 150);
            // 
            // button1
            // 
            this.button1.DialogResult = DialogResult.OK;
            this.button1.Location = new Point(274, 304);
            this.button1.Name = "button1";
            this.button1.Size = new Size(100, 30);
            this.button1.TabIndex = 2;
            this.button1.UseVisualStyleBackColor = true;
            // 
            // button2
            // 
            this.button2.DialogResult = DialogResult.Cancel;
            this.button2.Location = new Point(380, 304);
            this.button2.Name = "button2";
            this.button2.Size = new Size(100, 30);
            this.button2.TabIndex = 3;
            this.button2.UseVisualStyleBackColor = true;
            // 
            // dlgExperten
            // 
            this.AcceptButton = this.button1;
            this.CancelButton = this.button2;
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Gold;
            this.ClientSize = new Size(492, 346);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.lblEntry1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "dlgExperten";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "dlgExperten";
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
