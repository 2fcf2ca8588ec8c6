/*
 * "New Folder" dialog of the xExplorer window (Form1.mnuFolder1..3_Click): asks for a name and creates
 * that folder in the given parent folder. A name that already exists there is refused (text 158) and
 * the dialog stays open; the pane picks the new folder up through its FileSystemWatcher.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace xShredder
{
    public class dlgCreateFolder : Form
    {
        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;

        private string Sprache = "English";
        private Class_Language.Language Lng = new Class_Language.Language();
        /// <summary>Folder the new folder is created in.</summary>
        private string ParentPath = "";

        public dlgCreateFolder(string sCaption, string sSprache, string sParentPath)
        {
            this.InitializeComponent();
            this.Sprache = sSprache;
            this.ParentPath = sParentPath;
            this.Text = sCaption;
            if (this.Text.Length == 0)
            {
                this.Text = sParentPath + " [" + Lng.Load_Language(sSprache, 157) + "]";
            }
            this.button1.Text = Lng.Load_Language(sSprache, 4);
            this.button2.Text = Lng.Load_Language(sSprache, 2);
            this.textBox1.Text = Lng.Load_Language(sSprache, 157);
            this.textBox1.SelectAll();
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            this.button1.Enabled = this.textBox1.Text.Trim().Length > 0;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            string sPath = this.ParentPath;
            if (!sPath.EndsWith("\\"))
            {
                sPath = sPath + "\\";
            }
            string sNew = sPath + this.textBox1.Text.Trim();
            if (Directory.Exists(sNew) || File.Exists(sNew))
            {
                MessageBox.Show(this, this.textBox1.Text.Trim() + Lng.Load_Language(this.Sprache, 158), "xExplorer", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.textBox1.SelectAll();
                this.textBox1.Focus();
                return;
            }
            try
            {
                Directory.CreateDirectory(sNew);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "xExplorer", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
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
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox1.BackColor = System.Drawing.SystemColors.Info;
            this.textBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox1.Location = new System.Drawing.Point(12, 15);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(300, 27);
            this.textBox1.TabIndex = 0;
            this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button1.Location = new System.Drawing.Point(324, 12);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(100, 32);
            this.button1.TabIndex = 1;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button2.Location = new System.Drawing.Point(430, 12);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(100, 32);
            this.button2.TabIndex = 2;
            this.button2.Text = "button2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // dlgCreateFolder
            // 
            this.AcceptButton = this.button1;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gold;
            this.CancelButton = this.button2;
            this.ClientSize = new System.Drawing.Size(542, 58);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "dlgCreateFolder";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "dlgCreateFolder";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
