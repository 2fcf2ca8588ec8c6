using System;

namespace xShredder
{
    partial class AddCrtl
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {  
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddCrtl));
        this.statusStrip1 = new System.Windows.Forms.StatusStrip();
        this.Progressbar1 = new System.Windows.Forms.ToolStripProgressBar();
        this.lblFileCount1 = new System.Windows.Forms.ToolStripStatusLabel();
        this.lblPath1 = new System.Windows.Forms.ToolStripStatusLabel();
        this.toolStrip1 = new System.Windows.Forms.ToolStrip();
        this.addBtn1 = new System.Windows.Forms.ToolStripButton();
        this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
        this.lblInfoText1 = new System.Windows.Forms.ToolStripLabel();
        this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
        this.btnDrives1 = new System.Windows.Forms.ToolStripDropDownButton();
        this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
        this.btnHome1 = new System.Windows.Forms.ToolStripButton();
        this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
        this.WorrkSpace1 = new System.Windows.Forms.ToolStripDropDownButton();
        this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
        this.Programme1 = new System.Windows.Forms.ToolStripDropDownButton();
        this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
        this.SystemBtn1 = new System.Windows.Forms.ToolStripDropDownButton();
        this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
        this.btnIE1 = new System.Windows.Forms.ToolStripDropDownButton();
        this.menuStrip1 = new System.Windows.Forms.MenuStrip();
        this.Datei1 = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
        this.Add2 = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
        this.Close1 = new System.Windows.Forms.ToolStripMenuItem();
        this.ShellImg = new System.Windows.Forms.ImageList(this.components);
        this.listView1 = new System.Windows.Forms.ListView();
        this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
        this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
        this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
        this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
        this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
        this.mnu1 = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.Add3 = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
        this.Up1 = new System.Windows.Forms.ToolStripMenuItem();
        this.Close2 = new System.Windows.Forms.ToolStripMenuItem();
        this.panel1 = new System.Windows.Forms.Panel();
        this.toolStrip2 = new System.Windows.Forms.ToolStrip();
        this.btnUp1 = new System.Windows.Forms.ToolStripButton();
        this.toolStripButton2 = new System.Windows.Forms.ToolStripSeparator();
        this.btnOpen1 = new System.Windows.Forms.ToolStripButton();
        this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
        this.btnClose1 = new System.Windows.Forms.ToolStripButton();
        this.statusStrip1.SuspendLayout();
        this.toolStrip1.SuspendLayout();
        this.menuStrip1.SuspendLayout();
        this.mnu1.SuspendLayout();
        this.panel1.SuspendLayout();
        this.toolStrip2.SuspendLayout();
        this.SuspendLayout();
        // 
        // statusStrip1
        // 
        this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Progressbar1,
            this.lblFileCount1,
            this.lblPath1});
        this.statusStrip1.Location = new System.Drawing.Point(0, 573);
        this.statusStrip1.Name = "statusStrip1";
        this.statusStrip1.ShowItemToolTips = true;
        this.statusStrip1.Size = new System.Drawing.Size(798, 25);
        this.statusStrip1.TabIndex = 1;
        this.statusStrip1.Text = "statusStrip1";
        // 
        // Progressbar1
        // 
        this.Progressbar1.Name = "Progressbar1";
        this.Progressbar1.Size = new System.Drawing.Size(100, 19);
        // 
        // lblFileCount1
        // 
        this.lblFileCount1.AutoSize = false;
        this.lblFileCount1.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
        this.lblFileCount1.BorderStyle = System.Windows.Forms.Border3DStyle.Raised;
        this.lblFileCount1.Name = "lblFileCount1";
        this.lblFileCount1.Size = new System.Drawing.Size(151, 20);
        this.lblFileCount1.Text = "toolStripStatusLabel1";
        this.lblFileCount1.Visible = false;
        // 
        // lblPath1
        // 
        this.lblPath1.IsLink = true;
        this.lblPath1.Name = "lblPath1";
        this.lblPath1.Size = new System.Drawing.Size(63, 20);
        this.lblPath1.Text = "lblPath1";
        this.lblPath1.Click += new System.EventHandler(this.lblPath1_Click);
        // 
        // toolStrip1
        // 
        this.toolStrip1.Font = new System.Drawing.Font("Segoe UI", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

        this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
        this.toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
        this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addBtn1,
            this.toolStripSeparator1,
            this.lblInfoText1,
            this.toolStripSeparator11,
            this.btnDrives1,
            this.toolStripSeparator5,
            this.btnHome1,
            this.toolStripSeparator7,
            this.WorrkSpace1,
            this.toolStripSeparator8,
            this.Programme1,
            this.toolStripSeparator9,
            this.SystemBtn1,
            this.toolStripSeparator10,
            this.btnIE1});
        this.toolStrip1.Location = new System.Drawing.Point(0, 31);
        this.toolStrip1.Name = "toolStrip1";
        this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
        this.toolStrip1.Size = new System.Drawing.Size(798, 62);
        this.toolStrip1.TabIndex = 2;
        this.toolStrip1.Text = "toolStrip1";
        // 
        // addBtn1
        // 
        this.addBtn1.Image = global::xShredder.Properties.Resources.open;
        this.addBtn1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.addBtn1.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.addBtn1.Name = "addBtn1";
        this.addBtn1.Size = new System.Drawing.Size(45, 59);
        this.addBtn1.Text = "Add";
        this.addBtn1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.addBtn1.Click += new System.EventHandler(this.addBtn1_Click);
        // 
        // toolStripSeparator1
        // 
        this.toolStripSeparator1.Name = "toolStripSeparator1";
        this.toolStripSeparator1.Size = new System.Drawing.Size(6, 62);
        // 
        // lblInfoText1
        // 
        this.lblInfoText1.IsLink = true;
        this.lblInfoText1.Name = "lblInfoText1";
        this.lblInfoText1.Size = new System.Drawing.Size(124, 59);
        this.lblInfoText1.Text = "toolStripLabel1";
        this.lblInfoText1.Click += new System.EventHandler(this.lblInfoText1_Click);
        // 
        // toolStripSeparator11
        // 
        this.toolStripSeparator11.Name = "toolStripSeparator11";
        this.toolStripSeparator11.Size = new System.Drawing.Size(6, 62);
        // 
        // btnDrives1
        // 
        this.btnDrives1.Image = ((System.Drawing.Image)(resources.GetObject("btnDrives1.Image")));
        this.btnDrives1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.btnDrives1.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.btnDrives1.Name = "btnDrives1";
        this.btnDrives1.Size = new System.Drawing.Size(44, 59);
        this.btnDrives1.Text = "C:\\";
        this.btnDrives1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        // 
        // toolStripSeparator5
        // 
        this.toolStripSeparator5.Name = "toolStripSeparator5";
        this.toolStripSeparator5.Size = new System.Drawing.Size(6, 62);
        // 
        // btnHome1
        // 
        this.btnHome1.Image = global::xShredder.Properties.Resources.Home;
        this.btnHome1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.btnHome1.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.btnHome1.Name = "btnHome1";
        this.btnHome1.Size = new System.Drawing.Size(60, 59);
        this.btnHome1.Text = "Home";
        this.btnHome1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.btnHome1.Click += new System.EventHandler(this.btnHome1_Click);
        // 
        // toolStripSeparator7
        // 
        this.toolStripSeparator7.Name = "toolStripSeparator7";
        this.toolStripSeparator7.Size = new System.Drawing.Size(6, 62);
        // 
        // WorrkSpace1
        // 
        this.WorrkSpace1.Image = global::xShredder.Properties.Resources.Workspace;
        this.WorrkSpace1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.WorrkSpace1.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.WorrkSpace1.Name = "WorrkSpace1";
        this.WorrkSpace1.Size = new System.Drawing.Size(106, 59);
        this.WorrkSpace1.Text = "Workspace";
        this.WorrkSpace1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;

        // 
        // toolStripSeparator8
        // 
        this.toolStripSeparator8.Name = "toolStripSeparator8";
        this.toolStripSeparator8.Size = new System.Drawing.Size(6, 62);
        // 
        // Programme1
        // 
        this.Programme1.Image = global::xShredder.Properties.Resources.programme;
        this.Programme1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.Programme1.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.Programme1.Name = "Programme1";
        this.Programme1.Size = new System.Drawing.Size(113, 59);
        this.Programme1.Text = "Programme";
        this.Programme1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        // 
        // toolStripSeparator9
        // 
        this.toolStripSeparator9.Name = "toolStripSeparator9";
        this.toolStripSeparator9.Size = new System.Drawing.Size(6, 62);
        // 
        // SystemBtn1
        // 
        this.SystemBtn1.Image = global::xShredder.Properties.Resources.Systemfolder;
        this.SystemBtn1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.SystemBtn1.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.SystemBtn1.Name = "SystemBtn1";
        this.SystemBtn1.Size = new System.Drawing.Size(77, 59);
        this.SystemBtn1.Text = "System";
        this.SystemBtn1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        // 
        // toolStripSeparator10
        // 
        this.toolStripSeparator10.Name = "toolStripSeparator10";
        this.toolStripSeparator10.Size = new System.Drawing.Size(6, 62);
        // 
        // btnIE1
        // 
        this.btnIE1.Image = global::xShredder.Properties.Resources.ie;
        this.btnIE1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.btnIE1.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.btnIE1.Name = "btnIE1";
        this.btnIE1.Size = new System.Drawing.Size(84, 59);
        this.btnIE1.Text = "Internet";
        this.btnIE1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        // 
        // menuStrip1
        // 
        this.menuStrip1.Font = new System.Drawing.Font("Segoe UI", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Datei1});
        this.menuStrip1.Location = new System.Drawing.Point(0, 0);
        this.menuStrip1.Name = "menuStrip1";
        this.menuStrip1.Size = new System.Drawing.Size(798, 31);
        this.menuStrip1.TabIndex = 3;
        this.menuStrip1.Text = "menuStrip1";
        // 
        // Datei1
        // 
        this.Datei1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator3,
            this.Add2,
            this.toolStripSeparator2,
            this.Close1});
        this.Datei1.Name = "Datei1";
        this.Datei1.Size = new System.Drawing.Size(62, 27);
        this.Datei1.Text = "Datei";
        // 
        // toolStripSeparator3
        // 
        this.toolStripSeparator3.Name = "toolStripSeparator3";
        this.toolStripSeparator3.Size = new System.Drawing.Size(212, 6);
        // 
        // Add2
        // 
        this.Add2.Enabled = false;
        this.Add2.Image = global::xShredder.Properties.Resources.open;

        this.Add2.Name = "Add2";
        this.Add2.Size = new System.Drawing.Size(215, 28);
        this.Add2.Text = "Add2";
        this.Add2.Click += new System.EventHandler(this.addBtn1_Click);
        // 
        // toolStripSeparator2
        // 
        this.toolStripSeparator2.Name = "toolStripSeparator2";
        this.toolStripSeparator2.Size = new System.Drawing.Size(212, 6);
        // 
        // Close1
        // 
        this.Close1.Name = "Close1";
        this.Close1.ShortcutKeys = System.Windows.Forms.Keys.X | System.Windows.Forms.Keys.Control;
        this.Close1.Size = new System.Drawing.Size(215, 28);
        this.Close1.Text = "Schließen";
        this.Close1.Click += new System.EventHandler(this.Close1_Click);
        // 
        // ShellImg
        // 
        this.ShellImg.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ShellImg.ImageStream")));
        this.ShellImg.TransparentColor = System.Drawing.Color.Transparent;
        this.ShellImg.Images.SetKeyName(0, "Property.png");
        this.ShellImg.Images.SetKeyName(1, "button1.Image.png");

        // 
        // listView1
        // 
        this.listView1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5});
        this.listView1.ContextMenuStrip = this.mnu1;
        this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.listView1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.listView1.FullRowSelect = true;
        this.listView1.GridLines = true;
        this.listView1.Location = new System.Drawing.Point(129, 93);
        this.listView1.Name = "listView1";
        this.listView1.Size = new System.Drawing.Size(669, 480);
        this.listView1.SmallImageList = this.ShellImg;
        this.listView1.TabIndex = 5;
        this.listView1.UseCompatibleStateImageBehavior = false;
        this.listView1.View = System.Windows.Forms.View.Details;
        this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
        this.listView1.DoubleClick += new System.EventHandler(this.listView1_DoubleClick);
        this.listView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listView1_KeyDown);
        this.listView1.Resize += new System.EventHandler(this.listView1_Resize);
        // 
        // columnHeader1
        // 
        this.columnHeader1.Text = "Dateiname";
        this.columnHeader1.Width = 123;
        // 
        // columnHeader2
        // 
        this.columnHeader2.Text = "Dateityp";
        this.columnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.columnHeader2.Width = 160;
        // 
        // columnHeader3
        // 
        this.columnHeader3.Text = "Dateigröße";
        this.columnHeader3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.columnHeader3.Width = 108;
        // 
        // columnHeader4
        // 
        this.columnHeader4.Text = "Attribute";
        this.columnHeader4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        this.columnHeader4.Width = 137;
        // 
        // columnHeader5
        // 
        this.columnHeader5.Text = "Datum /Uhrzeit";
        this.columnHeader5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        this.columnHeader5.Width = 171;
        // 
        // mnu1
        // 
        this.mnu1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Add3,
            this.toolStripMenuItem1,
            this.Up1,
            this.Close2});
        this.mnu1.Name = "mnu1";
        this.mnu1.Size = new System.Drawing.Size(194, 130);
        this.mnu1.Opening += new System.ComponentModel.CancelEventHandler(this.mnu1_Opening);
        // 
        // Add3
        // 
        this.Add3.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.Add3.Image = global::xShredder.Properties.Resources.open;
        this.Add3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.Add3.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;

        this.Add3.Name = "Add3";
        this.Add3.Size = new System.Drawing.Size(193, 40);
        this.Add3.Text = "Add3";
        this.Add3.Click += new System.EventHandler(this.addBtn1_Click);
        // 
        // toolStripMenuItem1
        // 
        this.toolStripMenuItem1.Name = "toolStripMenuItem1";
        this.toolStripMenuItem1.Size = new System.Drawing.Size(190, 6);
        // 
        // Up1
        // 
        this.Up1.Image = global::xShredder.Properties.Resources.folder_up;
        this.Up1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.Up1.Name = "Up1";
        this.Up1.Size = new System.Drawing.Size(193, 40);
        this.Up1.Text = "Zurück";
        this.Up1.Click += new System.EventHandler(this.btnUp1_Click);
        // 
        // Close2
        // 
        this.Close2.Name = "Close2";
        this.Close2.ShortcutKeys = System.Windows.Forms.Keys.X | System.Windows.Forms.Keys.Control;
        this.Close2.Size = new System.Drawing.Size(193, 40);
        this.Close2.Text = "Close2";
        this.Close2.Click += new System.EventHandler(this.Close1_Click);
        // 
        // panel1
        // 
        this.panel1.Controls.Add(this.toolStrip2);
        this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
        this.panel1.Location = new System.Drawing.Point(0, 93);
        this.panel1.Name = "panel1";
        this.panel1.Size = new System.Drawing.Size(129, 480);
        this.panel1.TabIndex = 7;
        // 
        // toolStrip2
        // 
        this.toolStrip2.AutoSize = false;
        this.toolStrip2.Dock = System.Windows.Forms.DockStyle.Left;
        this.toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
        this.toolStrip2.ImageScalingSize = new System.Drawing.Size(32, 32);
        this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnUp1,
            this.toolStripButton2,
            this.btnOpen1,
            this.toolStripSeparator6,
            this.btnClose1});
        this.toolStrip2.Location = new System.Drawing.Point(0, 0);
        this.toolStrip2.Name = "toolStrip2";
        this.toolStrip2.Size = new System.Drawing.Size(130, 480);
        this.toolStrip2.TabIndex = 5;
        this.toolStrip2.Text = "toolStrip2";
        // 
        // btnUp1
        // 
        this.btnUp1.AutoSize = false;
        this.btnUp1.Image = global::xShredder.Properties.Resources.folder_up;
        this.btnUp1.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
        this.btnUp1.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.btnUp1.Name = "btnUp1";
        this.btnUp1.Size = new System.Drawing.Size(82, 56);
        this.btnUp1.Text = "Zurück";
        this.btnUp1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.btnUp1.Click += new System.EventHandler(this.btnUp1_Click);
        // 
        // toolStripButton2
        // 
        this.toolStripButton2.Name = "toolStripButton2";
        this.toolStripButton2.Size = new System.Drawing.Size(128, 6);
        // 
        // btnOpen1
        // 
        this.btnOpen1.Enabled = false;
        this.btnOpen1.Image = global::xShredder.Properties.Resources.temporary_files;
        this.btnOpen1.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.btnOpen1.Name = "btnOpen1";
        this.btnOpen1.Size = new System.Drawing.Size(128, 56);
        this.btnOpen1.Text = "Open1";
        this.btnOpen1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
        this.btnOpen1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.btnOpen1.Click += new System.EventHandler(this.btnOpen1_Click);
        // 
        // toolStripSeparator6
        // 
        this.toolStripSeparator6.Name = "toolStripSeparator6";
        this.toolStripSeparator6.Size = new System.Drawing.Size(128, 6);
        // 
        // btnClose1
        // 
        this.btnClose1.Image = global::xShredder.Properties.Resources.close;
        this.btnClose1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.btnClose1.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.btnClose1.Name = "btnClose1";
        this.btnClose1.Size = new System.Drawing.Size(128, 40);
        this.btnClose1.Text = "Close";
        this.btnClose1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.btnClose1.Click += new System.EventHandler(this.Close1_Click);
        // 
        // AddCrtl
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.Controls.Add(this.listView1);
        this.Controls.Add(this.panel1);
        this.Controls.Add(this.toolStrip1);
        this.Controls.Add(this.statusStrip1);
        this.Controls.Add(this.menuStrip1);
        this.Name = "AddCrtl";
        this.Size = new System.Drawing.Size(798, 598);
        this.Load += new System.EventHandler(this.AddCrtl_Load);
        this.statusStrip1.ResumeLayout(false);
        this.statusStrip1.PerformLayout();
        this.toolStrip1.ResumeLayout(false);
        this.toolStrip1.PerformLayout();
        this.menuStrip1.ResumeLayout(false);
        this.menuStrip1.PerformLayout();
        this.mnu1.ResumeLayout(false);
        this.panel1.ResumeLayout(false);
        this.toolStrip2.ResumeLayout(false);
        this.toolStrip2.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem Datei1;
        private System.Windows.Forms.ToolStripMenuItem Close1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem Add2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripDropDownButton btnDrives1;
     
        private System.Windows.Forms.ImageList ShellImg;
        private System.Windows.Forms.ToolStripStatusLabel lblPath1;
        private System.Windows.Forms.ToolStripLabel lblInfoText1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ToolStripProgressBar Progressbar1;
        private System.Windows.Forms.ContextMenuStrip mnu1;
        private System.Windows.Forms.ToolStripMenuItem Add3;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem Close2;
        private System.Windows.Forms.ToolStripButton btnHome1;
        private System.Windows.Forms.ToolStripMenuItem Up1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripDropDownButton Programme1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripDropDownButton WorrkSpace1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripDropDownButton SystemBtn1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripStatusLabel lblFileCount1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton btnUp1;
        private System.Windows.Forms.ToolStripSeparator toolStripButton2;
        private System.Windows.Forms.ToolStripButton btnOpen1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripButton btnClose1;
        private System.Windows.Forms.ToolStripButton addBtn1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripDropDownButton btnIE1;

    }
}
