using System;

namespace xShredder
{
    partial class Form1
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
        this.menuStrip1 = new System.Windows.Forms.MenuStrip();
        this.File1 = new System.Windows.Forms.ToolStripMenuItem();
        this.new1 = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
        this.mnuExit1 = new System.Windows.Forms.ToolStripMenuItem();
        this.mnuEdit1 = new System.Windows.Forms.ToolStripMenuItem();
        this.mnuFolder1 = new System.Windows.Forms.ToolStripMenuItem();
        this.Favoriten1 = new System.Windows.Forms.ToolStripMenuItem();
        this.FavoOpen1 = new System.Windows.Forms.ToolStripMenuItem();
        this.FavoSave1 = new System.Windows.Forms.ToolStripMenuItem();
        this.FavoRemove1 = new System.Windows.Forms.ToolStripMenuItem();
        this.Select1 = new System.Windows.Forms.ToolStripMenuItem();
        this.SelLinks1 = new System.Windows.Forms.ToolStripMenuItem();
        this.AllFolder1 = new System.Windows.Forms.ToolStripMenuItem();
        this.AllFiles1 = new System.Windows.Forms.ToolStripMenuItem();
        this.FileExt1 = new System.Windows.Forms.ToolStripMenuItem();
        this.FeExtLinks1 = new System.Windows.Forms.ToolStripComboBox();
        this.InvertSelection1 = new System.Windows.Forms.ToolStripMenuItem();
        this.FileFilter1 = new System.Windows.Forms.ToolStripMenuItem();
        this.cbFilter1 = new System.Windows.Forms.ToolStripComboBox();
        this.RemoveFilter1 = new System.Windows.Forms.ToolStripMenuItem();
        this.SelRechts1 = new System.Windows.Forms.ToolStripMenuItem();
        this.AllFolder2 = new System.Windows.Forms.ToolStripMenuItem();
        this.AllFiles2 = new System.Windows.Forms.ToolStripMenuItem();
        this.FileExt2 = new System.Windows.Forms.ToolStripMenuItem();
        this.FExtRechts1 = new System.Windows.Forms.ToolStripComboBox();
        this.InvertSelection2 = new System.Windows.Forms.ToolStripMenuItem();
        this.FileFilter2 = new System.Windows.Forms.ToolStripMenuItem();
        this.cbFilter2 = new System.Windows.Forms.ToolStripComboBox();
        this.RemoveFilter2 = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
        this.mnuSpwap1 = new System.Windows.Forms.ToolStripMenuItem();
        this.View1 = new System.Windows.Forms.ToolStripMenuItem();
        this.Icon1 = new System.Windows.Forms.ToolStripMenuItem();
        this.Icon2 = new System.Windows.Forms.ToolStripMenuItem();
        this.Icon3 = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
        this.ShowSysfile1 = new System.Windows.Forms.ToolStripMenuItem();
        this.thumbView1 = new System.Windows.Forms.ToolStripMenuItem();
        this.Info1 = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStrip1 = new System.Windows.Forms.ToolStrip();
        this.btnHome1 = new System.Windows.Forms.ToolStripButton();
        this.Programme1 = new System.Windows.Forms.ToolStripDropDownButton();
        this.WorrkSpace1 = new System.Windows.Forms.ToolStripDropDownButton();
        this.SystemBtn1 = new System.Windows.Forms.ToolStripDropDownButton();
        this.btnIE1 = new System.Windows.Forms.ToolStripDropDownButton();
        this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
        this.lblInfoText1 = new System.Windows.Forms.ToolStripLabel();
        this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
        this.cbLang1 = new System.Windows.Forms.ToolStripComboBox();
        this.ToolDrv1 = new System.Windows.Forms.ToolStrip();
        this.splitContainer1 = new System.Windows.Forms.SplitContainer();
        this.lvLinks1 = new System.Windows.Forms.ListView();
        this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
        this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
        this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
        this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
        this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
        this.mnuLinks1 = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.mnuOpenLinks1 = new System.Windows.Forms.ToolStripMenuItem();
        this.mnuCopyLinks1 = new System.Windows.Forms.ToolStripMenuItem();
        this.Cut1 = new System.Windows.Forms.ToolStripMenuItem();
        this.mnuRename1 = new System.Windows.Forms.ToolStripMenuItem();
        this.mnuDelet1 = new System.Windows.Forms.ToolStripMenuItem();
        this.mnuxShredder1 = new System.Windows.Forms.ToolStripMenuItem();
        this.mnuDel1 = new System.Windows.Forms.ToolStripMenuItem();
        this.mnuTrash1 = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
        this.mnuFolder2 = new System.Windows.Forms.ToolStripMenuItem();
        this.mnuZip1 = new System.Windows.Forms.ToolStripMenuItem();
        this.FileProperty1 = new System.Windows.Forms.ToolStripMenuItem();
        this.ShellLinks1 = new System.Windows.Forms.ImageList(this.components);
        this.ShellLinks2 = new System.Windows.Forms.ImageList(this.components);
        this.toolStrip3 = new System.Windows.Forms.ToolStrip();
        this.UpLeft1 = new System.Windows.Forms.ToolStripButton();
        this.btnopenLinks1 = new System.Windows.Forms.ToolStripButton();
        this.btnCopyLeft1 = new System.Windows.Forms.ToolStripButton();
        this.btnCut1 = new System.Windows.Forms.ToolStripButton();
        this.btnRename1 = new System.Windows.Forms.ToolStripButton();
        this.btnDel1 = new System.Windows.Forms.ToolStripDropDownButton();
        this.mnuxShredder3 = new System.Windows.Forms.ToolStripMenuItem();
        this.mnuDel3 = new System.Windows.Forms.ToolStripMenuItem();
        this.mnuTrash3 = new System.Windows.Forms.ToolStripMenuItem();
        this.statusStrip1 = new System.Windows.Forms.StatusStrip();
        this.lblleft1 = new System.Windows.Forms.ToolStripStatusLabel();
        this.lblMb1 = new System.Windows.Forms.ToolStripStatusLabel();
        this.lblFiles1 = new System.Windows.Forms.ToolStripStatusLabel();
        this.ProgressLeft1 = new System.Windows.Forms.ToolStripProgressBar();
        this.pnlThumb1 = new System.Windows.Forms.Panel();
        this.pictureBox2 = new System.Windows.Forms.PictureBox();
        this.pnlFiles1 = new System.Windows.Forms.Panel();
        this.label6 = new System.Windows.Forms.Label();
        this.button2 = new System.Windows.Forms.Button();
        this.pictureBox1 = new System.Windows.Forms.PictureBox();
        this.lvRechts1 = new System.Windows.Forms.ListView();
        this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
        this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
        this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
        this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
        this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
        this.mnuRechts1 = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.mnuopenRechts1 = new System.Windows.Forms.ToolStripMenuItem();
        this.mnuCopyRight1 = new System.Windows.Forms.ToolStripMenuItem();
        this.Cut2 = new System.Windows.Forms.ToolStripMenuItem();
        this.mnuRename2 = new System.Windows.Forms.ToolStripMenuItem();
        this.mnuDelete2 = new System.Windows.Forms.ToolStripMenuItem();
        this.mnuxShredder2 = new System.Windows.Forms.ToolStripMenuItem();
        this.mnuDel2 = new System.Windows.Forms.ToolStripMenuItem();
        this.mnuTrash2 = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
        this.mnuFolder3 = new System.Windows.Forms.ToolStripMenuItem();
        this.mnuZip2 = new System.Windows.Forms.ToolStripMenuItem();
        this.FileProperty2 = new System.Windows.Forms.ToolStripMenuItem();
        this.ShellRechts1 = new System.Windows.Forms.ImageList(this.components);
        this.ShellRechts2 = new System.Windows.Forms.ImageList(this.components);
        this.toolStrip2 = new System.Windows.Forms.ToolStrip();
        this.UpRight1 = new System.Windows.Forms.ToolStripButton();
        this.btnOpenRechts1 = new System.Windows.Forms.ToolStripButton();
        this.btnCopyRight1 = new System.Windows.Forms.ToolStripButton();
        this.btnCut2 = new System.Windows.Forms.ToolStripButton();
        this.btnRename2 = new System.Windows.Forms.ToolStripButton();
        this.btndel2 = new System.Windows.Forms.ToolStripDropDownButton();
        this.mnuxShredder4 = new System.Windows.Forms.ToolStripMenuItem();
        this.mnuDel4 = new System.Windows.Forms.ToolStripMenuItem();
        this.mnuTrash4 = new System.Windows.Forms.ToolStripMenuItem();
        this.statusStrip2 = new System.Windows.Forms.StatusStrip();
        this.lblRight1 = new System.Windows.Forms.ToolStripStatusLabel();
        this.lblMb2 = new System.Windows.Forms.ToolStripStatusLabel();
        this.lblFile2 = new System.Windows.Forms.ToolStripStatusLabel();
        this.ProgressRight1 = new System.Windows.Forms.ToolStripProgressBar();
        this.panel2 = new System.Windows.Forms.Panel();
        this.label1 = new System.Windows.Forms.Label();
        this.label2 = new System.Windows.Forms.Label();
        this.label3 = new System.Windows.Forms.Label();
        this.label4 = new System.Windows.Forms.Label();
        this.label5 = new System.Windows.Forms.Label();
        this.ZipProgress1 = new System.Windows.Forms.ProgressBar();
        this.button1 = new System.Windows.Forms.Button();
        this.FileWatchLinks1 = new System.IO.FileSystemWatcher();
        this.FileWatchRechts1 = new System.IO.FileSystemWatcher();
        this.DriveWatcher1 = new System.Windows.Forms.Timer(this.components);
        this.Zip = new ComponentAce.Compression.ZipForge.ZipForge();
        this.menuStrip1.SuspendLayout();
        this.toolStrip1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
        this.splitContainer1.Panel1.SuspendLayout();
        this.splitContainer1.Panel2.SuspendLayout();
        this.splitContainer1.SuspendLayout();
        this.mnuLinks1.SuspendLayout();
        this.toolStrip3.SuspendLayout();
        this.statusStrip1.SuspendLayout();
        this.pnlThumb1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
        this.mnuRechts1.SuspendLayout();
        this.toolStrip2.SuspendLayout();
        this.statusStrip2.SuspendLayout();
        this.panel2.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.FileWatchLinks1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.FileWatchRechts1)).BeginInit();
        this.SuspendLayout();
        // 
        // menuStrip1
        // 
        this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.File1,
            this.mnuEdit1,
            this.View1,
            this.Info1});
        this.menuStrip1.Location = new System.Drawing.Point(0, 0);
        this.menuStrip1.Name = "menuStrip1";
        this.menuStrip1.Size = new System.Drawing.Size(800, 24);
        this.menuStrip1.TabIndex = 0;
        this.menuStrip1.Text = "menuStrip1";
        // 
        // File1
        // 
        this.File1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.new1,
            this.toolStripSeparator1,
            this.mnuExit1});
        this.File1.Name = "File1";
        this.File1.Text = "File";
        // 
        // new1
        // 
        this.new1.Name = "new1";
        this.new1.Text = "Create a new window...";
        this.new1.Click += new System.EventHandler(this.new1_Click);
        // 
        // mnuExit1
        // 
        this.mnuExit1.Name = "mnuExit1";
        this.mnuExit1.Text = "Close";
        this.mnuExit1.Click += new System.EventHandler(this.mnuExit1_Click);
        // 
        // mnuEdit1
        // 
        this.mnuEdit1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFolder1,
            this.Favoriten1,
            this.Select1,
            this.toolStripSeparator2,
            this.mnuSpwap1});
        this.mnuEdit1.Name = "mnuEdit1";
        this.mnuEdit1.Text = "Edit";
        this.mnuEdit1.DropDownOpening += new System.EventHandler(this.mnuEdit1_DropDownOpening);
        // 
        // mnuFolder1
        // 
        this.mnuFolder1.Name = "mnuFolder1";
        this.mnuFolder1.Text = "New Folder";
        this.mnuFolder1.Click += new System.EventHandler(this.mnuFolder1_Click);
        // 
        // Favoriten1
        // 
        this.Favoriten1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FavoOpen1,
            this.FavoSave1,
            this.FavoRemove1});
        this.Favoriten1.Name = "Favoriten1";
        this.Favoriten1.Text = "Folder Favorites ...";
        // 
        // FavoOpen1
        // 
        this.FavoOpen1.Name = "FavoOpen1";
        this.FavoOpen1.Text = "Open";
        // 
        // FavoSave1
        // 
        this.FavoSave1.Name = "FavoSave1";
        this.FavoSave1.Text = "Save";
        this.FavoSave1.Click += new System.EventHandler(this.FavoSave1_Click);
        // 
        // FavoRemove1
        // 
        this.FavoRemove1.Name = "FavoRemove1";
        this.FavoRemove1.Text = "Remove";
        // 
        // Select1
        // 
        this.Select1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SelLinks1,
            this.SelRechts1});
        this.Select1.Name = "Select1";
        this.Select1.Text = "Select ...";
        // 
        // SelLinks1
        // 
        this.SelLinks1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AllFolder1,
            this.AllFiles1,
            this.FileExt1,
            this.InvertSelection1,
            this.FileFilter1,
            this.RemoveFilter1});
        this.SelLinks1.Name = "SelLinks1";
        this.SelLinks1.Text = "Left ...";
        this.SelLinks1.Click += new System.EventHandler(this.SelLinks1_Click);
        // 
        // AllFolder1
        // 
        this.AllFolder1.Name = "AllFolder1";
        this.AllFolder1.Text = "All folders";
        this.AllFolder1.Click += new System.EventHandler(this.AllFolder1_Click);
        // 
        // AllFiles1
        // 
        this.AllFiles1.Name = "AllFiles1";
        this.AllFiles1.Text = "All files";
        this.AllFiles1.Click += new System.EventHandler(this.AllFiles1_Click);
        // 
        // FileExt1
        // 
        this.FileExt1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FeExtLinks1});
        this.FileExt1.Name = "FileExt1";
        this.FileExt1.Text = "File extension";
        // 
        // FeExtLinks1
        // 
        this.FeExtLinks1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.FeExtLinks1.Name = "FeExtLinks1";
        this.FeExtLinks1.Size = new System.Drawing.Size(160, 23);
        this.FeExtLinks1.SelectedIndexChanged += new System.EventHandler(this.FeExtLinks1_SelectedIndexChanged);
        // 
        // InvertSelection1
        // 
        this.InvertSelection1.Name = "InvertSelection1";
        this.InvertSelection1.Text = "Invert selection";
        this.InvertSelection1.Click += new System.EventHandler(this.InvertSelection1_Click);
        // 
        // FileFilter1
        // 
        this.FileFilter1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cbFilter1});
        this.FileFilter1.Name = "FileFilter1";
        this.FileFilter1.Text = "Filter";
        // 
        // cbFilter1
        // 
        this.cbFilter1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cbFilter1.Name = "cbFilter1";
        this.cbFilter1.Size = new System.Drawing.Size(160, 23);
        this.cbFilter1.SelectedIndexChanged += new System.EventHandler(this.cbFilter1_SelectedIndexChanged);
        // 
        // RemoveFilter1
        // 
        this.RemoveFilter1.Enabled = false;
        this.RemoveFilter1.Name = "RemoveFilter1";
        this.RemoveFilter1.Text = "Remove filter";
        this.RemoveFilter1.Click += new System.EventHandler(this.RemoveFilter1_Click);
        // 
        // SelRechts1
        // 
        this.SelRechts1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AllFolder2,
            this.AllFiles2,
            this.FileExt2,
            this.InvertSelection2,
            this.FileFilter2,
            this.RemoveFilter2});
        this.SelRechts1.Name = "SelRechts1";
        this.SelRechts1.Text = "Right ...";
        // 
        // AllFolder2
        // 
        this.AllFolder2.Name = "AllFolder2";
        this.AllFolder2.Text = "All folders";
        this.AllFolder2.Click += new System.EventHandler(this.AllFolder2_Click);
        // 
        // AllFiles2
        // 
        this.AllFiles2.Name = "AllFiles2";
        this.AllFiles2.Text = "All files";
        this.AllFiles2.Click += new System.EventHandler(this.AllFiles2_Click);
        // 
        // FileExt2
        // 
        this.FileExt2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FExtRechts1});
        this.FileExt2.Name = "FileExt2";
        this.FileExt2.Text = "File extension";
        // 
        // FExtRechts1
        // 
        this.FExtRechts1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.FExtRechts1.Name = "FExtRechts1";
        this.FExtRechts1.Size = new System.Drawing.Size(160, 23);
        this.FExtRechts1.SelectedIndexChanged += new System.EventHandler(this.FExtRechts1_SelectedIndexChanged);
        // 
        // InvertSelection2
        // 
        this.InvertSelection2.Name = "InvertSelection2";
        this.InvertSelection2.Text = "Invert selection";
        this.InvertSelection2.Click += new System.EventHandler(this.InvertSelection2_Click);
        // 
        // FileFilter2
        // 
        this.FileFilter2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cbFilter2});
        this.FileFilter2.Name = "FileFilter2";
        this.FileFilter2.Text = "Filter";
        // 
        // cbFilter2
        // 
        this.cbFilter2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cbFilter2.Name = "cbFilter2";
        this.cbFilter2.Size = new System.Drawing.Size(160, 23);
        this.cbFilter2.SelectedIndexChanged += new System.EventHandler(this.cbFilter2_SelectedIndexChanged);
        // 
        // RemoveFilter2
        // 
        this.RemoveFilter2.Enabled = false;
        this.RemoveFilter2.Name = "RemoveFilter2";
        this.RemoveFilter2.Text = "Remove filter";
        this.RemoveFilter2.Click += new System.EventHandler(this.RemoveFilter2_Click);
        // 
        // mnuSpwap1
        // 
        this.mnuSpwap1.Name = "mnuSpwap1";
        this.mnuSpwap1.Text = "Swap pages";
        this.mnuSpwap1.Click += new System.EventHandler(this.mnuSpwap1_Click);
        // 
        // View1
        // 
        this.View1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Icon1,
            this.Icon2,
            this.Icon3,
            this.toolStripSeparator3,
            this.ShowSysfile1,
            this.thumbView1});
        this.View1.Name = "View1";
        this.View1.Text = "View";
        // 
        // Icon1
        // 
        this.Icon1.Name = "Icon1";
        this.Icon1.Text = "Large Icons";
        this.Icon1.Click += new System.EventHandler(this.Icon1_Click);
        // 
        // Icon2
        // 
        this.Icon2.Name = "Icon2";
        this.Icon2.Text = "Small Icons";
        this.Icon2.Click += new System.EventHandler(this.Icon2_Click);
        // 
        // Icon3
        // 
        this.Icon3.Name = "Icon3";
        this.Icon3.Text = "Details";
        this.Icon3.Click += new System.EventHandler(this.Icon3_Click);
        // 
        // ShowSysfile1
        // 
        this.ShowSysfile1.CheckOnClick = true;
        this.ShowSysfile1.Name = "ShowSysfile1";
        this.ShowSysfile1.Text = "Hide system files";
        this.ShowSysfile1.Click += new System.EventHandler(this.ShowSysfile1_Click);
        // 
        // thumbView1
        // 
        this.thumbView1.CheckOnClick = true;
        this.thumbView1.Name = "thumbView1";
        this.thumbView1.Text = "Show Thumbnails";
        this.thumbView1.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
        // 
        // Info1
        // 
        this.Info1.Name = "Info1";
        this.Info1.Text = "About xShredder";
        this.Info1.Click += new System.EventHandler(this.Info1_Click);
        // 
        // toolStrip1
        // 
        this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
        this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
        this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnHome1,
            this.Programme1,
            this.WorrkSpace1,
            this.SystemBtn1,
            this.btnIE1,
            this.toolStripSeparator4,
            this.lblInfoText1,
            this.toolStripSeparator5,
            this.cbLang1});
        this.toolStrip1.Location = new System.Drawing.Point(0, 24);
        this.toolStrip1.Name = "toolStrip1";
        this.toolStrip1.Size = new System.Drawing.Size(800, 25);
        this.toolStrip1.TabIndex = 1;
        this.toolStrip1.Text = "toolStrip1";
        // 
        // btnHome1
        // 
        this.btnHome1.Image = ((System.Drawing.Image)(resources.GetObject("btnHome1.Image")));
        this.btnHome1.Name = "btnHome1";
        this.btnHome1.Text = "Home";
        this.btnHome1.Click += new System.EventHandler(this.btnHome1_Click);
        // 
        // Programme1
        // 
        this.Programme1.Image = ((System.Drawing.Image)(resources.GetObject("Programme1.Image")));
        this.Programme1.Name = "Programme1";
        this.Programme1.Text = "Programs";
        // 
        // WorrkSpace1
        // 
        this.WorrkSpace1.Image = ((System.Drawing.Image)(resources.GetObject("WorrkSpace1.Image")));
        this.WorrkSpace1.Name = "WorrkSpace1";
        this.WorrkSpace1.Text = "Workspace";
        // 
        // SystemBtn1
        // 
        this.SystemBtn1.Image = ((System.Drawing.Image)(resources.GetObject("SystemBtn1.Image")));
        this.SystemBtn1.Name = "SystemBtn1";
        this.SystemBtn1.Text = "System";
        // 
        // btnIE1
        // 
        this.btnIE1.Image = ((System.Drawing.Image)(resources.GetObject("btnIE1.Image")));
        this.btnIE1.Name = "btnIE1";
        this.btnIE1.Text = "Internet";
        // 
        // lblInfoText1
        // 
        this.lblInfoText1.IsLink = true;
        this.lblInfoText1.Name = "lblInfoText1";
        this.lblInfoText1.Text = "Go to ...";
        this.lblInfoText1.Click += new System.EventHandler(this.lblInfoText1_Click);
        // 
        // cbLang1
        // 
        this.cbLang1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cbLang1.Name = "cbLang1";
        this.cbLang1.Size = new System.Drawing.Size(121, 25);
        this.cbLang1.SelectedIndexChanged += new System.EventHandler(this.cbLang1_SelectedIndexChanged);
        // 
        // ToolDrv1
        // 
        this.ToolDrv1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
        this.ToolDrv1.Location = new System.Drawing.Point(0, 49);
        this.ToolDrv1.Name = "ToolDrv1";
        this.ToolDrv1.Size = new System.Drawing.Size(800, 25);
        this.ToolDrv1.TabIndex = 2;
        this.ToolDrv1.Text = "ToolDrv1";
        // 
        // splitContainer1
        // 
        this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.splitContainer1.Location = new System.Drawing.Point(0, 74);
        this.splitContainer1.Name = "splitContainer1";
        // 
        // splitContainer1.Panel1
        // 
        this.splitContainer1.Panel1.Controls.Add(this.lvLinks1);
        this.splitContainer1.Panel1.Controls.Add(this.pnlThumb1);
        this.splitContainer1.Panel1.Controls.Add(this.toolStrip3);
        this.splitContainer1.Panel1.Controls.Add(this.statusStrip1);
        // 
        // splitContainer1.Panel2
        // 
        this.splitContainer1.Panel2.Controls.Add(this.lvRechts1);
        this.splitContainer1.Panel2.Controls.Add(this.toolStrip2);
        this.splitContainer1.Panel2.Controls.Add(this.statusStrip2);
        this.splitContainer1.Size = new System.Drawing.Size(800, 526);
        this.splitContainer1.SplitterDistance = 400;
        this.splitContainer1.TabIndex = 3;
        this.splitContainer1.Resize += new System.EventHandler(this.splitContainer1_Resize);
        // 
        // lvLinks1
        // 
        this.lvLinks1.AllowDrop = true;
        this.lvLinks1.BackColor = System.Drawing.Color.White;
        this.lvLinks1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5});
        this.lvLinks1.ContextMenuStrip = this.mnuLinks1;
        this.lvLinks1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lvLinks1.FullRowSelect = true;
        this.lvLinks1.HideSelection = false;
        this.lvLinks1.LargeImageList = this.ShellLinks2;
        this.lvLinks1.Name = "lvLinks1";
        this.lvLinks1.SmallImageList = this.ShellLinks1;
        this.lvLinks1.TabIndex = 0;
        this.lvLinks1.UseCompatibleStateImageBehavior = false;
        this.lvLinks1.Click += new System.EventHandler(this.lvLinks1_Click);
        this.lvLinks1.DoubleClick += new System.EventHandler(this.lvLinks1_DoubleClick);
        this.lvLinks1.SelectedIndexChanged += new System.EventHandler(this.lvLinks1_SelectedIndexChanged);
        this.lvLinks1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.lvLinks1_KeyUp);
        this.lvLinks1.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.lvLinks1_ItemDrag);
        this.lvLinks1.DragOver += new System.Windows.Forms.DragEventHandler(this.lvLinks1_DragOver);
        this.lvLinks1.DragDrop += new System.Windows.Forms.DragEventHandler(this.lvLinks1_DragDrop);
        this.lvLinks1.MouseEnter += new System.EventHandler(this.lvLinks1_MouseEnter);
        this.lvLinks1.MouseHover += new System.EventHandler(this.lvLinks1_MouseHover);
        this.lvLinks1.Resize += new System.EventHandler(this.lvLinks1_Resize);
        // 
        // mnuLinks1
        // 
        this.mnuLinks1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuOpenLinks1,
            this.mnuCopyLinks1,
            this.Cut1,
            this.mnuRename1,
            this.mnuDelet1,
            this.toolStripSeparator6,
            this.mnuFolder2,
            this.mnuZip1,
            this.FileProperty1});
        this.mnuLinks1.Name = "mnuLinks1";
        // 
        // mnuOpenLinks1
        // 
        this.mnuOpenLinks1.Name = "mnuOpenLinks1";
        this.mnuOpenLinks1.Text = "Open";
        this.mnuOpenLinks1.Click += new System.EventHandler(this.btnopenLinks1_Click);
        // 
        // mnuCopyLinks1
        // 
        this.mnuCopyLinks1.Name = "mnuCopyLinks1";
        this.mnuCopyLinks1.Text = "Copy";
        this.mnuCopyLinks1.Click += new System.EventHandler(this.btnCopyLeft1_Click);
        // 
        // Cut1
        // 
        this.Cut1.Name = "Cut1";
        this.Cut1.Text = "Move";
        this.Cut1.Click += new System.EventHandler(this.btnCut1_Click);
        // 
        // mnuRename1
        // 
        this.mnuRename1.Name = "mnuRename1";
        this.mnuRename1.Text = "Rename";
        this.mnuRename1.Click += new System.EventHandler(this.btnRename1_Click);
        // 
        // mnuDelet1
        // 
        this.mnuDelet1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuxShredder1,
            this.mnuDel1,
            this.mnuTrash1});
        this.mnuDelet1.Name = "mnuDelet1";
        this.mnuDelet1.Text = "Delete...";
        // 
        // mnuxShredder1
        // 
        this.mnuxShredder1.Name = "mnuxShredder1";
        this.mnuxShredder1.Text = "xShredder";
        this.mnuxShredder1.Click += new System.EventHandler(this.mnuxShredder1_Click);
        // 
        // mnuDel1
        // 
        this.mnuDel1.Name = "mnuDel1";
        this.mnuDel1.Text = "Only delete";
        this.mnuDel1.Click += new System.EventHandler(this.mnuDel1_Click);
        // 
        // mnuTrash1
        // 
        this.mnuTrash1.Name = "mnuTrash1";
        this.mnuTrash1.Text = "Recycle Bin";
        this.mnuTrash1.Click += new System.EventHandler(this.mnuTrash1_Click);
        // 
        // mnuFolder2
        // 
        this.mnuFolder2.Name = "mnuFolder2";
        this.mnuFolder2.Text = "New Folder";
        this.mnuFolder2.Click += new System.EventHandler(this.mnuFolder2_Click);
        // 
        // mnuZip1
        // 
        this.mnuZip1.Name = "mnuZip1";
        this.mnuZip1.Text = "Create Zip Archive";
        this.mnuZip1.Click += new System.EventHandler(this.mnuZip1_Click);
        // 
        // FileProperty1
        // 
        this.FileProperty1.Name = "FileProperty1";
        this.FileProperty1.Text = "Properties";
        this.FileProperty1.Click += new System.EventHandler(this.FileProperty1_Click);
        // 
        // ShellLinks1
        // 
        this.ShellLinks1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
        this.ShellLinks1.ImageSize = new System.Drawing.Size(16, 16);
        this.ShellLinks1.TransparentColor = System.Drawing.Color.Transparent;
        // 
        // ShellLinks2
        // 
        this.ShellLinks2.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
        this.ShellLinks2.ImageSize = new System.Drawing.Size(48, 48);
        this.ShellLinks2.TransparentColor = System.Drawing.Color.Transparent;
        // 
        // toolStrip3
        // 
        this.toolStrip3.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
        this.toolStrip3.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
        this.toolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.UpLeft1,
            this.btnopenLinks1,
            this.btnCopyLeft1,
            this.btnCut1,
            this.btnRename1,
            this.btnDel1});
        this.toolStrip3.Location = new System.Drawing.Point(0, 0);
        this.toolStrip3.Name = "toolStrip3";
        this.toolStrip3.Size = new System.Drawing.Size(400, 25);
        this.toolStrip3.TabIndex = 1;
        this.toolStrip3.Text = "toolStrip3";
        // 
        // UpLeft1
        // 
        this.UpLeft1.Image = ((System.Drawing.Image)(resources.GetObject("UpLeft1.Image")));
        this.UpLeft1.Name = "UpLeft1";
        this.UpLeft1.Text = "Up";
        this.UpLeft1.Click += new System.EventHandler(this.UpLeft1_Click);
        // 
        // btnopenLinks1
        // 
        this.btnopenLinks1.Image = ((System.Drawing.Image)(resources.GetObject("btnopenLinks1.Image")));
        this.btnopenLinks1.Name = "btnopenLinks1";
        this.btnopenLinks1.Text = "Open";
        this.btnopenLinks1.Click += new System.EventHandler(this.btnopenLinks1_Click);
        // 
        // btnCopyLeft1
        // 
        this.btnCopyLeft1.Image = ((System.Drawing.Image)(resources.GetObject("btnCopyLeft1.Image")));
        this.btnCopyLeft1.Name = "btnCopyLeft1";
        this.btnCopyLeft1.Text = "Copy";
        this.btnCopyLeft1.Click += new System.EventHandler(this.btnCopyLeft1_Click);
        // 
        // btnCut1
        // 
        this.btnCut1.Image = ((System.Drawing.Image)(resources.GetObject("btnCut1.Image")));
        this.btnCut1.Name = "btnCut1";
        this.btnCut1.Text = "Move";
        this.btnCut1.Click += new System.EventHandler(this.btnCut1_Click);
        // 
        // btnRename1
        // 
        this.btnRename1.Image = ((System.Drawing.Image)(resources.GetObject("btnRename1.Image")));
        this.btnRename1.Name = "btnRename1";
        this.btnRename1.Text = "Rename";
        this.btnRename1.Click += new System.EventHandler(this.btnRename1_Click);
        // 
        // btnDel1
        // 
        this.btnDel1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuxShredder3,
            this.mnuDel3,
            this.mnuTrash3});
        this.btnDel1.Image = ((System.Drawing.Image)(resources.GetObject("btnDel1.Image")));
        this.btnDel1.Name = "btnDel1";
        this.btnDel1.Text = "Delete...";
        // 
        // mnuxShredder3
        // 
        this.mnuxShredder3.Name = "mnuxShredder3";
        this.mnuxShredder3.Text = "xShredder";
        this.mnuxShredder3.Click += new System.EventHandler(this.mnuxShredder1_Click);
        // 
        // mnuDel3
        // 
        this.mnuDel3.Name = "mnuDel3";
        this.mnuDel3.Text = "Only delete";
        this.mnuDel3.Click += new System.EventHandler(this.mnuDel1_Click);
        // 
        // mnuTrash3
        // 
        this.mnuTrash3.Name = "mnuTrash3";
        this.mnuTrash3.Text = "Recycle Bin";
        this.mnuTrash3.Click += new System.EventHandler(this.mnuTrash1_Click);
        // 
        // statusStrip1
        // 
        this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblleft1,
            this.lblMb1,
            this.lblFiles1,
            this.ProgressLeft1});
        this.statusStrip1.Location = new System.Drawing.Point(0, 504);
        this.statusStrip1.Name = "statusStrip1";
        this.statusStrip1.ShowItemToolTips = true;
        this.statusStrip1.SizingGrip = false;
        this.statusStrip1.Size = new System.Drawing.Size(400, 22);
        this.statusStrip1.TabIndex = 2;
        this.statusStrip1.Text = "statusStrip1";
        // 
        // lblleft1
        // 
        this.lblleft1.IsLink = true;
        this.lblleft1.Name = "lblleft1";
        this.lblleft1.Spring = true;
        this.lblleft1.Text = "";
        this.lblleft1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.lblleft1.Click += new System.EventHandler(this.lblleft1_Click);
        // 
        // lblMb1
        // 
        this.lblMb1.Name = "lblMb1";
        this.lblMb1.Text = "";
        // 
        // lblFiles1
        // 
        this.lblFiles1.Name = "lblFiles1";
        this.lblFiles1.Text = "";
        // 
        // ProgressLeft1
        // 
        this.ProgressLeft1.Name = "ProgressLeft1";
        this.ProgressLeft1.Size = new System.Drawing.Size(100, 16);
        this.ProgressLeft1.Visible = false;
        // 
        // pnlThumb1
        // 
        this.pnlThumb1.Controls.Add(this.button2);
        this.pnlThumb1.Controls.Add(this.pictureBox2);
        this.pnlThumb1.Controls.Add(this.pnlFiles1);
        this.pnlThumb1.Controls.Add(this.label6);
        this.pnlThumb1.Controls.Add(this.pictureBox1);
        this.pnlThumb1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.pnlThumb1.Name = "pnlThumb1";
        this.pnlThumb1.Size = new System.Drawing.Size(400, 457);
        this.pnlThumb1.TabIndex = 3;
        this.pnlThumb1.Visible = false;
        // 
        // pictureBox2
        // 
        this.pictureBox2.Dock = System.Windows.Forms.DockStyle.Fill;
        this.pictureBox2.Name = "pictureBox2";
        this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
        this.pictureBox2.TabStop = false;
        // 
        // pnlFiles1
        // 
        this.pnlFiles1.AutoScroll = true;
        this.pnlFiles1.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.pnlFiles1.Name = "pnlFiles1";
        this.pnlFiles1.Size = new System.Drawing.Size(400, 130);
        this.pnlFiles1.TabIndex = 1;
        // 
        // label6
        // 
        this.label6.Dock = System.Windows.Forms.DockStyle.Top;
        this.label6.Name = "label6";
        this.label6.Size = new System.Drawing.Size(400, 23);
        this.label6.Text = "Photoview";
        this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // button2
        // 
        this.button2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.button2.Location = new System.Drawing.Point(374, 0);
        this.button2.Name = "button2";
        this.button2.Size = new System.Drawing.Size(23, 23);
        this.button2.TabIndex = 2;
        this.button2.Text = "X";
        this.button2.UseVisualStyleBackColor = true;
        this.button2.Click += new System.EventHandler(this.button2_Click);
        // 
        // pictureBox1
        // 
        this.pictureBox1.Name = "pictureBox1";
        this.pictureBox1.Size = new System.Drawing.Size(16, 16);
        this.pictureBox1.TabStop = false;
        this.pictureBox1.Visible = false;
        // 
        // lvRechts1
        // 
        this.lvRechts1.AllowDrop = true;
        this.lvRechts1.BackColor = System.Drawing.Color.White;
        this.lvRechts1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader8,
            this.columnHeader9,
            this.columnHeader10});
        this.lvRechts1.ContextMenuStrip = this.mnuRechts1;
        this.lvRechts1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lvRechts1.FullRowSelect = true;
        this.lvRechts1.HideSelection = false;
        this.lvRechts1.LargeImageList = this.ShellRechts2;
        this.lvRechts1.Name = "lvRechts1";
        this.lvRechts1.SmallImageList = this.ShellRechts1;
        this.lvRechts1.TabIndex = 0;
        this.lvRechts1.UseCompatibleStateImageBehavior = false;
        this.lvRechts1.DoubleClick += new System.EventHandler(this.lvRechts1_DoubleClick);
        this.lvRechts1.SelectedIndexChanged += new System.EventHandler(this.lvRechts1_SelectedIndexChanged);
        this.lvRechts1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.lvRechts1_KeyUp);
        this.lvRechts1.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.lvRechts1_ItemDrag);
        this.lvRechts1.DragOver += new System.Windows.Forms.DragEventHandler(this.lvRechts1_DragOver);
        this.lvRechts1.DragDrop += new System.Windows.Forms.DragEventHandler(this.lvRechts1_DragDrop);
        this.lvRechts1.MouseEnter += new System.EventHandler(this.lvRechts1_MouseEnter);
        this.lvRechts1.MouseHover += new System.EventHandler(this.lvRechts1_MouseHover);
        this.lvRechts1.Resize += new System.EventHandler(this.lvRechts1_Resize);
        // 
        // mnuRechts1
        // 
        this.mnuRechts1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuopenRechts1,
            this.mnuCopyRight1,
            this.Cut2,
            this.mnuRename2,
            this.mnuDelete2,
            this.toolStripSeparator7,
            this.mnuFolder3,
            this.mnuZip2,
            this.FileProperty2});
        this.mnuRechts1.Name = "mnuRechts1";
        // 
        // mnuopenRechts1
        // 
        this.mnuopenRechts1.Name = "mnuopenRechts1";
        this.mnuopenRechts1.Text = "Open";
        this.mnuopenRechts1.Click += new System.EventHandler(this.btnOpenRechts1_Click);
        // 
        // mnuCopyRight1
        // 
        this.mnuCopyRight1.Name = "mnuCopyRight1";
        this.mnuCopyRight1.Text = "Copy";
        this.mnuCopyRight1.Click += new System.EventHandler(this.btnCopyRight1_Click);
        // 
        // Cut2
        // 
        this.Cut2.Name = "Cut2";
        this.Cut2.Text = "Move";
        this.Cut2.Click += new System.EventHandler(this.btnCut2_Click);
        // 
        // mnuRename2
        // 
        this.mnuRename2.Name = "mnuRename2";
        this.mnuRename2.Text = "Rename";
        this.mnuRename2.Click += new System.EventHandler(this.btnRename2_Click);
        // 
        // mnuDelete2
        // 
        this.mnuDelete2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuxShredder2,
            this.mnuDel2,
            this.mnuTrash2});
        this.mnuDelete2.Name = "mnuDelete2";
        this.mnuDelete2.Text = "Delete...";
        // 
        // mnuxShredder2
        // 
        this.mnuxShredder2.Name = "mnuxShredder2";
        this.mnuxShredder2.Text = "xShredder";
        this.mnuxShredder2.Click += new System.EventHandler(this.mnuxShredder2_Click);
        // 
        // mnuDel2
        // 
        this.mnuDel2.Name = "mnuDel2";
        this.mnuDel2.Text = "Only delete";
        this.mnuDel2.Click += new System.EventHandler(this.mnuDel2_Click);
        // 
        // mnuTrash2
        // 
        this.mnuTrash2.Name = "mnuTrash2";
        this.mnuTrash2.Text = "Recycle Bin";
        this.mnuTrash2.Click += new System.EventHandler(this.mnuTrash2_Click);
        // 
        // mnuFolder3
        // 
        this.mnuFolder3.Name = "mnuFolder3";
        this.mnuFolder3.Text = "New Folder";
        this.mnuFolder3.Click += new System.EventHandler(this.mnuFolder3_Click);
        // 
        // mnuZip2
        // 
        this.mnuZip2.Name = "mnuZip2";
        this.mnuZip2.Text = "Create Zip Archive";
        this.mnuZip2.Click += new System.EventHandler(this.mnuZip2_Click);
        // 
        // FileProperty2
        // 
        this.FileProperty2.Name = "FileProperty2";
        this.FileProperty2.Text = "Properties";
        this.FileProperty2.Click += new System.EventHandler(this.FileProperty2_Click);
        // 
        // ShellRechts1
        // 
        this.ShellRechts1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
        this.ShellRechts1.ImageSize = new System.Drawing.Size(16, 16);
        this.ShellRechts1.TransparentColor = System.Drawing.Color.Transparent;
        // 
        // ShellRechts2
        // 
        this.ShellRechts2.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
        this.ShellRechts2.ImageSize = new System.Drawing.Size(48, 48);
        this.ShellRechts2.TransparentColor = System.Drawing.Color.Transparent;
        // 
        // toolStrip2
        // 
        this.toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
        this.toolStrip2.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
        this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.UpRight1,
            this.btnOpenRechts1,
            this.btnCopyRight1,
            this.btnCut2,
            this.btnRename2,
            this.btndel2});
        this.toolStrip2.Location = new System.Drawing.Point(0, 0);
        this.toolStrip2.Name = "toolStrip2";
        this.toolStrip2.Size = new System.Drawing.Size(396, 25);
        this.toolStrip2.TabIndex = 1;
        this.toolStrip2.Text = "toolStrip2";
        // 
        // UpRight1
        // 
        this.UpRight1.Image = ((System.Drawing.Image)(resources.GetObject("UpRight1.Image")));
        this.UpRight1.Name = "UpRight1";
        this.UpRight1.Text = "Up";
        this.UpRight1.Click += new System.EventHandler(this.UpRight1_Click);
        // 
        // btnOpenRechts1
        // 
        this.btnOpenRechts1.Image = ((System.Drawing.Image)(resources.GetObject("btnOpenRechts1.Image")));
        this.btnOpenRechts1.Name = "btnOpenRechts1";
        this.btnOpenRechts1.Text = "Open";
        this.btnOpenRechts1.Click += new System.EventHandler(this.btnOpenRechts1_Click);
        // 
        // btnCopyRight1
        // 
        this.btnCopyRight1.Image = ((System.Drawing.Image)(resources.GetObject("btnCopyRight1.Image")));
        this.btnCopyRight1.Name = "btnCopyRight1";
        this.btnCopyRight1.Text = "Copy";
        this.btnCopyRight1.Click += new System.EventHandler(this.btnCopyRight1_Click);
        // 
        // btnCut2
        // 
        this.btnCut2.Image = ((System.Drawing.Image)(resources.GetObject("btnCut2.Image")));
        this.btnCut2.Name = "btnCut2";
        this.btnCut2.Text = "Move";
        this.btnCut2.Click += new System.EventHandler(this.btnCut2_Click);
        // 
        // btnRename2
        // 
        this.btnRename2.Image = ((System.Drawing.Image)(resources.GetObject("btnRename2.Image")));
        this.btnRename2.Name = "btnRename2";
        this.btnRename2.Text = "Rename";
        this.btnRename2.Click += new System.EventHandler(this.btnRename2_Click);
        // 
        // btndel2
        // 
        this.btndel2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuxShredder4,
            this.mnuDel4,
            this.mnuTrash4});
        this.btndel2.Image = ((System.Drawing.Image)(resources.GetObject("btndel2.Image")));
        this.btndel2.Name = "btndel2";
        this.btndel2.Text = "Delete...";
        // 
        // mnuxShredder4
        // 
        this.mnuxShredder4.Name = "mnuxShredder4";
        this.mnuxShredder4.Text = "xShredder";
        this.mnuxShredder4.Click += new System.EventHandler(this.mnuxShredder2_Click);
        // 
        // mnuDel4
        // 
        this.mnuDel4.Name = "mnuDel4";
        this.mnuDel4.Text = "Only delete";
        this.mnuDel4.Click += new System.EventHandler(this.mnuDel2_Click);
        // 
        // mnuTrash4
        // 
        this.mnuTrash4.Name = "mnuTrash4";
        this.mnuTrash4.Text = "Recycle Bin";
        this.mnuTrash4.Click += new System.EventHandler(this.mnuTrash2_Click);
        // 
        // statusStrip2
        // 
        this.statusStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblRight1,
            this.lblMb2,
            this.lblFile2,
            this.ProgressRight1});
        this.statusStrip2.Location = new System.Drawing.Point(0, 504);
        this.statusStrip2.Name = "statusStrip2";
        this.statusStrip2.ShowItemToolTips = true;
        this.statusStrip2.Size = new System.Drawing.Size(396, 22);
        this.statusStrip2.TabIndex = 2;
        this.statusStrip2.Text = "statusStrip2";
        // 
        // lblRight1
        // 
        this.lblRight1.IsLink = true;
        this.lblRight1.Name = "lblRight1";
        this.lblRight1.Spring = true;
        this.lblRight1.Text = "";
        this.lblRight1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.lblRight1.Click += new System.EventHandler(this.lblRight1_Click);
        // 
        // lblMb2
        // 
        this.lblMb2.Name = "lblMb2";
        this.lblMb2.Text = "";
        // 
        // lblFile2
        // 
        this.lblFile2.Name = "lblFile2";
        this.lblFile2.Text = "";
        // 
        // ProgressRight1
        // 
        this.ProgressRight1.Name = "ProgressRight1";
        this.ProgressRight1.Size = new System.Drawing.Size(100, 16);
        this.ProgressRight1.Visible = false;
        // 
        // panel2
        // 
        this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.panel2.Controls.Add(this.label1);
        this.panel2.Controls.Add(this.label2);
        this.panel2.Controls.Add(this.label3);
        this.panel2.Controls.Add(this.label4);
        this.panel2.Controls.Add(this.label5);
        this.panel2.Controls.Add(this.ZipProgress1);
        this.panel2.Controls.Add(this.button1);
        this.panel2.Location = new System.Drawing.Point(250, 250);
        this.panel2.Name = "panel2";
        this.panel2.Size = new System.Drawing.Size(300, 150);
        this.panel2.TabIndex = 4;
        this.panel2.Visible = false;
        // 
        // label1
        // 
        this.label1.Location = new System.Drawing.Point(10, 8);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(278, 20);
        this.label1.Text = "Create Zip Archive";
        // 
        // label2
        // 
        this.label2.Location = new System.Drawing.Point(10, 32);
        this.label2.Name = "label2";
        this.label2.Size = new System.Drawing.Size(200, 20);
        // 
        // label3
        // 
        this.label3.Location = new System.Drawing.Point(214, 32);
        this.label3.Name = "label3";
        this.label3.Size = new System.Drawing.Size(74, 20);
        this.label3.Text = "0,00 %";
        // 
        // label4
        // 
        this.label4.Location = new System.Drawing.Point(214, 56);
        this.label4.Name = "label4";
        this.label4.Size = new System.Drawing.Size(74, 20);
        this.label4.Text = "0,00 %";
        // 
        // label5
        // 
        this.label5.Location = new System.Drawing.Point(10, 56);
        this.label5.Name = "label5";
        this.label5.Size = new System.Drawing.Size(200, 20);
        // 
        // ZipProgress1
        // 
        this.ZipProgress1.Location = new System.Drawing.Point(10, 82);
        this.ZipProgress1.Name = "ZipProgress1";
        this.ZipProgress1.Size = new System.Drawing.Size(278, 20);
        this.ZipProgress1.TabIndex = 5;
        // 
        // button1
        // 
        this.button1.Location = new System.Drawing.Point(200, 112);
        this.button1.Name = "button1";
        this.button1.Size = new System.Drawing.Size(88, 27);
        this.button1.TabIndex = 6;
        this.button1.Text = "Cancel";
        this.button1.UseVisualStyleBackColor = true;
        this.button1.Click += new System.EventHandler(this.button1_Click);
        // 
        // FileWatchLinks1
        // 
        this.FileWatchLinks1.EnableRaisingEvents = false;
        this.FileWatchLinks1.SynchronizingObject = this;
        this.FileWatchLinks1.Created += new System.IO.FileSystemEventHandler(this.FileWatchLinks1_Created);
        this.FileWatchLinks1.Deleted += new System.IO.FileSystemEventHandler(this.FileWatchLinks1_Deleted);
        this.FileWatchLinks1.Renamed += new System.IO.RenamedEventHandler(this.FileWatchLinks1_Renamed);
        // 
        // FileWatchRechts1
        // 
        this.FileWatchRechts1.EnableRaisingEvents = false;
        this.FileWatchRechts1.SynchronizingObject = this;
        this.FileWatchRechts1.Created += new System.IO.FileSystemEventHandler(this.FileWatchRechts1_Created);
        this.FileWatchRechts1.Deleted += new System.IO.FileSystemEventHandler(this.FileWatchRechts1_Deleted);
        this.FileWatchRechts1.Renamed += new System.IO.RenamedEventHandler(this.FileWatchRechts1_Renamed);
        // 
        // DriveWatcher1
        // 
        this.DriveWatcher1.Enabled = true;
        this.DriveWatcher1.Interval = 2000;
        this.DriveWatcher1.Tick += new System.EventHandler(this.DriveWatcher1_Tick);
        // 
        // Form1
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(800, 600);
        this.Controls.Add(this.panel2);
        this.Controls.Add(this.splitContainer1);
        this.Controls.Add(this.ToolDrv1);
        this.Controls.Add(this.toolStrip1);
        this.Controls.Add(this.menuStrip1);
        this.MainMenuStrip = this.menuStrip1;
        this.Name = "Form1";
        this.Text = "xExplorer";
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
        this.Shown += new System.EventHandler(this.Form1_Shown);
        this.menuStrip1.ResumeLayout(false);
        this.menuStrip1.PerformLayout();
        this.toolStrip1.ResumeLayout(false);
        this.toolStrip1.PerformLayout();
        this.splitContainer1.Panel1.ResumeLayout(false);
        this.splitContainer1.Panel1.PerformLayout();
        this.splitContainer1.Panel2.ResumeLayout(false);
        this.splitContainer1.Panel2.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
        this.splitContainer1.ResumeLayout(false);
        this.mnuLinks1.ResumeLayout(false);
        this.toolStrip3.ResumeLayout(false);
        this.toolStrip3.PerformLayout();
        this.statusStrip1.ResumeLayout(false);
        this.statusStrip1.PerformLayout();
        this.pnlThumb1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
        this.mnuRechts1.ResumeLayout(false);
        this.toolStrip2.ResumeLayout(false);
        this.toolStrip2.PerformLayout();
        this.statusStrip2.ResumeLayout(false);
        this.statusStrip2.PerformLayout();
        this.panel2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.FileWatchLinks1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.FileWatchRechts1)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem File1;
        private System.Windows.Forms.ToolStripMenuItem new1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem mnuExit1;
        private System.Windows.Forms.ToolStripMenuItem mnuEdit1;
        private System.Windows.Forms.ToolStripMenuItem mnuFolder1;
        private System.Windows.Forms.ToolStripMenuItem Favoriten1;
        private System.Windows.Forms.ToolStripMenuItem FavoOpen1;
        private System.Windows.Forms.ToolStripMenuItem FavoSave1;
        private System.Windows.Forms.ToolStripMenuItem FavoRemove1;
        private System.Windows.Forms.ToolStripMenuItem Select1;
        private System.Windows.Forms.ToolStripMenuItem SelLinks1;
        private System.Windows.Forms.ToolStripMenuItem AllFolder1;
        private System.Windows.Forms.ToolStripMenuItem AllFiles1;
        private System.Windows.Forms.ToolStripMenuItem FileExt1;
        private System.Windows.Forms.ToolStripComboBox FeExtLinks1;
        private System.Windows.Forms.ToolStripMenuItem InvertSelection1;
        private System.Windows.Forms.ToolStripMenuItem FileFilter1;
        private System.Windows.Forms.ToolStripComboBox cbFilter1;
        private System.Windows.Forms.ToolStripMenuItem RemoveFilter1;
        private System.Windows.Forms.ToolStripMenuItem SelRechts1;
        private System.Windows.Forms.ToolStripMenuItem AllFolder2;
        private System.Windows.Forms.ToolStripMenuItem AllFiles2;
        private System.Windows.Forms.ToolStripMenuItem FileExt2;
        private System.Windows.Forms.ToolStripComboBox FExtRechts1;
        private System.Windows.Forms.ToolStripMenuItem InvertSelection2;
        private System.Windows.Forms.ToolStripMenuItem FileFilter2;
        private System.Windows.Forms.ToolStripComboBox cbFilter2;
        private System.Windows.Forms.ToolStripMenuItem RemoveFilter2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem mnuSpwap1;
        private System.Windows.Forms.ToolStripMenuItem View1;
        private System.Windows.Forms.ToolStripMenuItem Icon1;
        private System.Windows.Forms.ToolStripMenuItem Icon2;
        private System.Windows.Forms.ToolStripMenuItem Icon3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem ShowSysfile1;
        private System.Windows.Forms.ToolStripMenuItem thumbView1;
        private System.Windows.Forms.ToolStripMenuItem Info1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btnHome1;
        private System.Windows.Forms.ToolStripDropDownButton Programme1;
        private System.Windows.Forms.ToolStripDropDownButton WorrkSpace1;
        private System.Windows.Forms.ToolStripDropDownButton SystemBtn1;
        private System.Windows.Forms.ToolStripDropDownButton btnIE1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripLabel lblInfoText1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripComboBox cbLang1;
        private System.Windows.Forms.ToolStrip ToolDrv1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ListView lvLinks1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ContextMenuStrip mnuLinks1;
        private System.Windows.Forms.ToolStripMenuItem mnuOpenLinks1;
        private System.Windows.Forms.ToolStripMenuItem mnuCopyLinks1;
        private System.Windows.Forms.ToolStripMenuItem Cut1;
        private System.Windows.Forms.ToolStripMenuItem mnuRename1;
        private System.Windows.Forms.ToolStripMenuItem mnuDelet1;
        private System.Windows.Forms.ToolStripMenuItem mnuxShredder1;
        private System.Windows.Forms.ToolStripMenuItem mnuDel1;
        private System.Windows.Forms.ToolStripMenuItem mnuTrash1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem mnuFolder2;
        private System.Windows.Forms.ToolStripMenuItem mnuZip1;
        private System.Windows.Forms.ToolStripMenuItem FileProperty1;
        private System.Windows.Forms.ImageList ShellLinks1;
        private System.Windows.Forms.ImageList ShellLinks2;
        private System.Windows.Forms.ToolStrip toolStrip3;
        private System.Windows.Forms.ToolStripButton UpLeft1;
        private System.Windows.Forms.ToolStripButton btnopenLinks1;
        private System.Windows.Forms.ToolStripButton btnCopyLeft1;
        private System.Windows.Forms.ToolStripButton btnCut1;
        private System.Windows.Forms.ToolStripButton btnRename1;
        private System.Windows.Forms.ToolStripDropDownButton btnDel1;
        private System.Windows.Forms.ToolStripMenuItem mnuxShredder3;
        private System.Windows.Forms.ToolStripMenuItem mnuDel3;
        private System.Windows.Forms.ToolStripMenuItem mnuTrash3;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel lblleft1;
        private System.Windows.Forms.ToolStripStatusLabel lblMb1;
        private System.Windows.Forms.ToolStripStatusLabel lblFiles1;
        private System.Windows.Forms.ToolStripProgressBar ProgressLeft1;
        private System.Windows.Forms.Panel pnlThumb1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Panel pnlFiles1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ListView lvRechts1;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.ContextMenuStrip mnuRechts1;
        private System.Windows.Forms.ToolStripMenuItem mnuopenRechts1;
        private System.Windows.Forms.ToolStripMenuItem mnuCopyRight1;
        private System.Windows.Forms.ToolStripMenuItem Cut2;
        private System.Windows.Forms.ToolStripMenuItem mnuRename2;
        private System.Windows.Forms.ToolStripMenuItem mnuDelete2;
        private System.Windows.Forms.ToolStripMenuItem mnuxShredder2;
        private System.Windows.Forms.ToolStripMenuItem mnuDel2;
        private System.Windows.Forms.ToolStripMenuItem mnuTrash2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem mnuFolder3;
        private System.Windows.Forms.ToolStripMenuItem mnuZip2;
        private System.Windows.Forms.ToolStripMenuItem FileProperty2;
        private System.Windows.Forms.ImageList ShellRechts1;
        private System.Windows.Forms.ImageList ShellRechts2;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton UpRight1;
        private System.Windows.Forms.ToolStripButton btnOpenRechts1;
        private System.Windows.Forms.ToolStripButton btnCopyRight1;
        private System.Windows.Forms.ToolStripButton btnCut2;
        private System.Windows.Forms.ToolStripButton btnRename2;
        private System.Windows.Forms.ToolStripDropDownButton btndel2;
        private System.Windows.Forms.ToolStripMenuItem mnuxShredder4;
        private System.Windows.Forms.ToolStripMenuItem mnuDel4;
        private System.Windows.Forms.ToolStripMenuItem mnuTrash4;
        private System.Windows.Forms.StatusStrip statusStrip2;
        private System.Windows.Forms.ToolStripStatusLabel lblRight1;
        private System.Windows.Forms.ToolStripStatusLabel lblMb2;
        private System.Windows.Forms.ToolStripStatusLabel lblFile2;
        private System.Windows.Forms.ToolStripProgressBar ProgressRight1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ProgressBar ZipProgress1;
        private System.Windows.Forms.Button button1;
        private System.IO.FileSystemWatcher FileWatchLinks1;
        private System.IO.FileSystemWatcher FileWatchRechts1;
        private System.Windows.Forms.Timer DriveWatcher1;
        private ComponentAce.Compression.ZipForge.ZipForge Zip;
    }
}
