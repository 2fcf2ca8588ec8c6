using System;
using System.Collections.Generic;

namespace xShredder_win
{
    public partial class dlg_Wizard
    {
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnShredd;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panelInfo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panelSelect;
        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.GroupBox propShredder;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox CBMethode1;
        private System.Windows.Forms.ComboBox cbFblock1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.CheckBox Shredd3;
        private System.Windows.Forms.CheckBox Shredd2;
        private System.Windows.Forms.CheckBox Shredd1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.ProgressBar progressBar2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ListBox lsbSfiles;
        private System.Windows.Forms.ListBox lsbRecyler;
        private System.ComponentModel.IContainer components;

        /// <summary>
        ///  MyDispose
        /// </summary>
        /// <param name="disposing"> MyDispose</param>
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(dlg_Wizard));
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelSelect = new System.Windows.Forms.Panel();
            this.propShredder = new System.Windows.Forms.GroupBox();
            this.lsbRecyler = new System.Windows.Forms.ListBox();
            this.lsbSfiles = new System.Windows.Forms.ListBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.progressBar2 = new System.Windows.Forms.ProgressBar();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.Shredd3 = new System.Windows.Forms.CheckBox();
            this.Shredd2 = new System.Windows.Forms.CheckBox();
            this.Shredd1 = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cbFblock1 = new System.Windows.Forms.ComboBox();
            this.CBMethode1 = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.panelInfo = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnShredd = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.panelSelect.SuspendLayout();
            this.propShredder.SuspendLayout();
            this.panelInfo.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.panelSelect);
            this.panel1.Controls.Add(this.panelInfo);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(632, 399);
            this.panel1.TabIndex = 0;
            // 
            // panelSelect
            // 
            this.panelSelect.Controls.Add(this.propShredder);
            this.panelSelect.Controls.Add(this.treeView1);
            this.panelSelect.Controls.Add(this.progressBar1);
            this.panelSelect.Location = new System.Drawing.Point(135, 26);
            this.panelSelect.Name = "panelSelect";
            this.panelSelect.Size = new System.Drawing.Size(497, 373);
            this.panelSelect.TabIndex = 1;
            this.panelSelect.Visible = false;
            // 
            // propShredder
            // 
            this.propShredder.Controls.Add(this.lsbRecyler);
            this.propShredder.Controls.Add(this.lsbSfiles);
            this.propShredder.Controls.Add(this.label10);
            this.propShredder.Controls.Add(this.label9);
            this.propShredder.Controls.Add(this.label8);
            this.propShredder.Controls.Add(this.progressBar2);
            this.propShredder.Controls.Add(this.button2);
            this.propShredder.Controls.Add(this.button1);
            this.propShredder.Controls.Add(this.Shredd3);
            this.propShredder.Controls.Add(this.Shredd2);
            this.propShredder.Controls.Add(this.Shredd1);
            this.propShredder.Controls.Add(this.label7);
            this.propShredder.Controls.Add(this.cbFblock1);
            this.propShredder.Controls.Add(this.CBMethode1);
            this.propShredder.Controls.Add(this.label6);
            this.propShredder.Location = new System.Drawing.Point(3, 2);
            this.propShredder.Name = "propShredder";
            this.propShredder.Size = new System.Drawing.Size(474, 350);
            this.propShredder.TabIndex = 2;
            this.propShredder.TabStop = false;
            this.propShredder.Text = "groupBox1";
            this.propShredder.Visible = false;
            // 
            // lsbRecyler
            // 
            this.lsbRecyler.FormattingEnabled = true;
            this.lsbRecyler.Location = new System.Drawing.Point(97, 125);
            this.lsbRecyler.Name = "lsbRecyler";
            this.lsbRecyler.Size = new System.Drawing.Size(355, 95);
            this.lsbRecyler.TabIndex = 15;
            this.lsbRecyler.Visible = false;
            // 
            // lsbSfiles
            // 
            this.lsbSfiles.FormattingEnabled = true;
            this.lsbSfiles.Location = new System.Drawing.Point(70, 29);
            this.lsbSfiles.Name = "lsbSfiles";
            this.lsbSfiles.Size = new System.Drawing.Size(382, 95);
            this.lsbSfiles.TabIndex = 14;
            this.lsbSfiles.Visible = false;
            // 
            // label10
            // 
            this.label10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label10.Location = new System.Drawing.Point(238, 223);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(236, 22);
            this.label10.TabIndex = 13;
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label9
            // 
            this.label9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label9.Location = new System.Drawing.Point(126, 223);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(107, 22);
            this.label9.TabIndex = 12;
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label8
            // 
            this.label8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label8.Location = new System.Drawing.Point(14, 223);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(107, 22);
            this.label8.TabIndex = 11;
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // progressBar2
            // 
            this.progressBar2.Location = new System.Drawing.Point(12, 253);
            this.progressBar2.Name = "progressBar2";
            this.progressBar2.Size = new System.Drawing.Size(462, 23);
            this.progressBar2.TabIndex = 10;
            // 
            // button2
            // 
            this.button2.Enabled = false;
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button2.Image = ((System.Drawing.Image)(resources.GetObject("button2.Image")));
            this.button2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button2.Location = new System.Drawing.Point(253, 286);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(221, 55);
            this.button2.TabIndex = 8;
            this.button2.Text = "button2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Image = ((System.Drawing.Image)(resources.GetObject("button1.Image")));
            this.button1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button1.Location = new System.Drawing.Point(11, 286);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(237, 55);
            this.button1.TabIndex = 7;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // Shredd3
            // 
            this.Shredd3.AutoSize = true;
            this.Shredd3.Location = new System.Drawing.Point(11, 188);
            this.Shredd3.Name = "Shredd3";
            this.Shredd3.Size = new System.Drawing.Size(80, 17);
            this.Shredd3.TabIndex = 6;
            this.Shredd3.Text = "checkBox1";
            this.Shredd3.UseVisualStyleBackColor = true;
            // 
            // Shredd2
            // 
            this.Shredd2.AutoSize = true;
            this.Shredd2.Location = new System.Drawing.Point(11, 152);
            this.Shredd2.Name = "Shredd2";
            this.Shredd2.Size = new System.Drawing.Size(80, 17);
            this.Shredd2.TabIndex = 5;
            this.Shredd2.Text = "checkBox1";
            this.Shredd2.UseVisualStyleBackColor = true;
            // 
            // Shredd1
            // 
            this.Shredd1.AutoSize = true;
            this.Shredd1.Location = new System.Drawing.Point(11, 119);
            this.Shredd1.Name = "Shredd1";
            this.Shredd1.Size = new System.Drawing.Size(80, 17);
            this.Shredd1.TabIndex = 4;
            this.Shredd1.Text = "checkBox1";
            this.Shredd1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Shredd1.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Location = new System.Drawing.Point(8, 64);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(224, 23);
            this.label7.TabIndex = 3;
            this.label7.Text = "label7";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbFblock1
            // 
            this.cbFblock1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFblock1.FormattingEnabled = true;
            this.cbFblock1.Items.AddRange(new object[] {
            "512 byte",
            "1024 byte",
            "2048 byte",
            "4096 byte",
            "8192 byte",
            "16384 byte",
            "32768 byte",
            "65536 byte",
            "Auto"});
            this.cbFblock1.Location = new System.Drawing.Point(238, 66);
            this.cbFblock1.Name = "cbFblock1";
            this.cbFblock1.Size = new System.Drawing.Size(236, 21);
            this.cbFblock1.TabIndex = 2;
            this.cbFblock1.SelectedIndexChanged += new System.EventHandler(this.cbFblock1_SelectedIndexChanged);
            // 
            // CBMethode1
            // 
            this.CBMethode1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBMethode1.FormattingEnabled = true;
            this.CBMethode1.Items.AddRange(new object[] {
            "1     x   - Simple, (Default)",
            "1     x   - British HMG IS5 Base Line",
            "2     x   - Russian GOST P50739",
            "3     x   - US Air Force 5020",
            "3     x   - British HMG IS5 Enhanced",
            "3     x   - US DOD 5220 22 M",
            "3     x   - US Army AR380 19",
            "7     x   - German VSITR",
            "7     x   - Canadian RCMP TSSIT OPS II",
            "7     x   - USDOD 5220 22 M E C E",
            "7     x   - Bruce Schneier",
            "10   x  - Peter Gutmann Lite",
            "35   x  - Peter Gutmann"});
            this.CBMethode1.Location = new System.Drawing.Point(238, 29);
            this.CBMethode1.Name = "CBMethode1";
            this.CBMethode1.Size = new System.Drawing.Size(236, 21);
            this.CBMethode1.TabIndex = 1;
            this.CBMethode1.SelectedIndexChanged += new System.EventHandler(this.CBMethode1_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Location = new System.Drawing.Point(8, 29);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(224, 23);
            this.label6.TabIndex = 0;
            this.label6.Text = "label6";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // treeView1
            // 
            this.treeView1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.treeView1.CheckBoxes = true;
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.ImageIndex = 0;
            this.treeView1.ImageList = this.imageList1;
            this.treeView1.Location = new System.Drawing.Point(0, 0);
            this.treeView1.Name = "treeView1";
            this.treeView1.SelectedImageIndex = 0;
            this.treeView1.ShowNodeToolTips = true;
            this.treeView1.Size = new System.Drawing.Size(497, 350);
            this.treeView1.TabIndex = 0;
            this.treeView1.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView1_NodeMouseClick);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "wizard.png");
            this.imageList1.Images.SetKeyName(1, "delete.png");
            this.imageList1.Images.SetKeyName(2, "Ram.png");
            this.imageList1.Images.SetKeyName(3, "temporary_files.png");
            this.imageList1.Images.SetKeyName(4, "recent.png");
            this.imageList1.Images.SetKeyName(5, "internet_explorer_8.png");
            // 
            // progressBar1
            // 
            this.progressBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.progressBar1.Location = new System.Drawing.Point(0, 350);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(497, 23);
            this.progressBar1.TabIndex = 1;
            // 
            // panelInfo
            // 
            this.panelInfo.BackColor = System.Drawing.Color.Transparent;
            this.panelInfo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelInfo.Controls.Add(this.label2);
            this.panelInfo.Location = new System.Drawing.Point(141, 26);
            this.panelInfo.Name = "panelInfo";
            this.panelInfo.Size = new System.Drawing.Size(488, 370);
            this.panelInfo.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(484, 366);
            this.label2.TabIndex = 0;
            this.label2.Text = "label2";
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label1.Location = new System.Drawing.Point(135, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(497, 23);
            this.label1.TabIndex = 1;
            this.label1.Text = "label1";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Navy;
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.pictureBox1);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(135, 399);
            this.panel2.TabIndex = 0;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Location = new System.Drawing.Point(3, 140);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(132, 23);
            this.label5.TabIndex = 3;
            this.label5.Text = "label5";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(3, 108);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(132, 23);
            this.label4.TabIndex = 2;
            this.label4.Text = "label4";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox1.ErrorImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.ErrorImage")));
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(40, 14);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(54, 50);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(0, 72);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(132, 23);
            this.label3.TabIndex = 0;
            this.label3.Text = "label3";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(134, 407);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(143, 23);
            this.btnNext.TabIndex = 1;
            this.btnNext.Text = "button1";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnBack
            // 
            this.btnBack.Enabled = false;
            this.btnBack.Location = new System.Drawing.Point(308, 407);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(143, 23);
            this.btnBack.TabIndex = 2;
            this.btnBack.Text = "button1";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnShredd
            // 
            this.btnShredd.Enabled = false;
            this.btnShredd.Location = new System.Drawing.Point(477, 407);
            this.btnShredd.Name = "btnShredd";
            this.btnShredd.Size = new System.Drawing.Size(143, 23);
            this.btnShredd.TabIndex = 3;
            this.btnShredd.Text = "button1";
            this.btnShredd.UseVisualStyleBackColor = true;
            this.btnShredd.Click += new System.EventHandler(this.btnShredd_Click);
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(3, 407);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(125, 23);
            this.btnExit.TabIndex = 4;
            this.btnExit.Text = "button1";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // dlg_Wizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(632, 446);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnShredd);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(640, 480);
            this.MinimumSize = new System.Drawing.Size(640, 480);
            this.Name = "dlg_Wizard";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "dlg_Wizard";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.dlg_Wizard_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.dlg_Wizard_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dlg_Wizard_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panelSelect.ResumeLayout(false);
            this.propShredder.ResumeLayout(false);
            this.propShredder.PerformLayout();
            this.panelInfo.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }



    }
}
