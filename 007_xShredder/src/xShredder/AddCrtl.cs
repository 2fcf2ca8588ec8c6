/*
 * Lets a user browse the folders of ready local drives and of well-known special folders in a
 * details list, and push chosen entries into the deletion list owned by a separate dlgTrash form.
 * The host has to assign NewForm before the control loads, and set Sprache and ExpertenModus
 * before calling SetLanguage. SetLanguage localizes the captions and is also the only method that
 * fills the drive and special-folder dropdowns. Each dropdown item keeps its path in Name and
 * leads to GetFiles. GetFiles is the single routine that rebuilds listView1, and it writes the
 * current folder into lblPath1.Text, which every other handler reads back as its state. Opening an
 * entry descends into a folder, follows a .lnk whose target is a folder, or launches the file
 * through the shell. Adding creates checked rows in NewForm.listView1, and a folder becomes a
 * "*.*" wildcard row.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using ShellExtension;
using ShellExtension.SystemImagelist;

using Fileutils.Security;
using Class_Language;

namespace xShredder
{
    public partial class AddCrtl : UserControl
    {
        /// <summary>
        /// Supplies every caption and message here; Load_Language takes a language name and a
        /// numeric text index.
        /// </summary>
        Class_Language.Language Lng = new Class_Language.Language();
        /// <summary>
        /// Used in this control only as a helper for access checks, size and attribute strings,
        /// progress values and the root drive; no deletion is started from this file.
        /// </summary>
        Fileutils.Security.Shredder fShrdder = new Fileutils.Security.Shredder();
        /// <summary>
        /// Language name that the handlers pass to Load_Language for messages and group keys.
        /// SetLanguage uses its own argument instead, so this field has to be set separately for
        /// both to match.
        /// </summary>
        public string Sprache = "English";
        /// <summary>
        /// Set to true for the whole of GetFiles, so a nested call made while a listing is being
        /// built returns at once instead of rebuilding the list.
        /// </summary>
        private bool isReadingFiles;
        /// <summary>
        /// When true, SetLanguage turns off multi-select and addBtn1_Click adds the selected
        /// entries directly. When false, each add goes through the dlgExperten dialog for the first
        /// selected entry.
        /// </summary>
        public bool ExpertenModus;
        /// <summary>
        /// Form holding the deletion list. AddCrtl_Load and addBtn1_Click write into its listView1
        /// and lblFileCount1, so it must be assigned before the control loads.
        /// </summary>
        public dlgTrash NewForm;

        public AddCrtl(){
            InitializeComponent();
        }

        #region ImageList

        /// <summary>
        /// Gives the list item the shell's small icon. The icon is cached in ShellImg under the
        /// system image-list index written as a string, so every file with the same icon shares one
        /// cache entry. The ImageKey is set in both branches; only the first occurrence of an index
        /// adds an image.
        /// </summary>
        public void SetImageListLv(string filename,ListViewItem lvItem) {
            SysImageList SystemImageList = new SysImageList(SysImageListSize.smallIcons);
            string KeyIndex = SystemImageList.IconIndex(filename, true).ToString();
            // IndexOfKey returns -1 for a missing key. Because GetFiles clears ShellImg before
            // each listing, the cache only ever holds icons for the current folder.
            bool iExits = ShellImg.Images.IndexOfKey(KeyIndex) != -1;

            if (!iExits){
                ShellImg.Images.Add(KeyIndex, SystemImageList.Icon(SystemImageList.IconIndex(filename, Directory.Exists(filename))));
                lvItem.ImageKey = KeyIndex;
            }else{
                lvItem.ImageKey = KeyIndex;
            }
        }
        #endregion

        #region Buttons

        /// <summary>
        /// Returns the shell's small icon for a path as an image. The icon goes through a throwaway
        /// ImageList set to 32×32 and 32-bit colour, so the result comes back at that size. It is
        /// used for menu items and the drive button, which all use ImageScaling.None and so show it
        /// unscaled.
        /// </summary>
        private Image ShellImage(string Source)
        {
            SysImageList SystemImageListSmall = new SysImageList(SysImageListSize.smallIcons);
            ImageList li = new ImageList();
            li.ImageSize = new Size(32, 32);
            li.ColorDepth = ColorDepth.Depth32Bit;
            li.Images.Add(SystemImageListSmall.Icon(SystemImageListSmall.IconIndex(Source,true)));

            // The temporary list holds exactly one image, so Count-1 is 0.
            return li.Images[li.Images.Count-1];
        }

        /// <summary>
        /// Click handler for the drive items built by ReadDrives; Item.Name holds the root path,
        /// such as "C:\", and Item.Text only the display name.
        /// </summary>
        private void Drive_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem Item = (ToolStripMenuItem)sender;
            DriveInfo Dive;
            DirectoryInfo Info;
            DialogResult ddrResult;

            // Checks IsReady again on every pass. Retry loops, while Cancel or closing the box
            // leaves the loop with the current listing unchanged.
            while (true)
            {
                Dive = new DriveInfo(Item.Name);
                if (Dive.IsReady)
                {
                    Info = new DirectoryInfo(Dive.Name);
                    GetFiles(Info);
                    break;
                }
                ddrResult = MessageBox.Show(this,Lng.Load_Language(Sprache, 58)+"\n\n"+Item.Text, "xShredder", MessageBoxButtons.RetryCancel, MessageBoxIcon.Error);
                if (ddrResult == DialogResult.Retry)
                {
                    continue;
                }
                break;
            }
        }

        /// <summary>
        /// Clears and rebuilds the drive dropdown on each call, so repeated SetLanguage calls never
        /// duplicate entries. Only drives that are ready and are neither network nor CD-ROM drives
        /// are listed.
        /// </summary>
        private void ReadDrives()
        {
            GetFileInfos GetInfos = new GetFileInfos();

            ToolStripMenuItem NewBtn;

            btnDrives1.DropDownItems.Clear();
            foreach (DriveInfo dr in DriveInfo.GetDrives())
            {
                if (dr.IsReady & !(dr.DriveType == DriveType.Network) & !(dr.DriveType == DriveType.CDRom))
                {
                    NewBtn = new ToolStripMenuItem();
                    NewBtn.Image = ShellImage(dr.Name);
                    // Name carries the root path that Drive_Click reads back; Text is only the
                    // shell's display name.
                    NewBtn.Name = dr.Name;
                    NewBtn.Text = GetInfos.DisplayName(dr.Name);
                    NewBtn.ImageScaling = ToolStripItemImageScaling.None;
                    NewBtn.Click += new EventHandler(Drive_Click);
                    btnDrives1.DropDownItems.Add(NewBtn);
                }
            }
        }

        #endregion

        #region LoadDirectory

        /// <summary>
        /// Splits the list width evenly over the five columns with integer division. For example, a
        /// width of 669 gives 133 pixels each, and the remaining 4 pixels stay unused.
        /// </summary>
        private void updateClHeader()
        {
            columnHeader1.Width = listView1.Width / 5;
            columnHeader2.Width = listView1.Width / 5;
            columnHeader3.Width = listView1.Width / 5;
            columnHeader4.Width = listView1.Width / 5;
            columnHeader5.Width = listView1.Width / 5;
        }

        /// <summary>
        /// Sets every caption for sSprache, then rebuilds all dropdown menus and the Home button
        /// state. Because those menus are filled nowhere else, this must be called at least once
        /// after construction. Text index 57 is shared by the three Add entries and 31 by the three
        /// Close entries.
        /// </summary>
        public void SetLanguage(string sSprache)
        {
            addBtn1.Text = Lng.Load_Language(sSprache, 57);
            Add2.Text = Lng.Load_Language(sSprache, 57);
            Add3.Text = Lng.Load_Language(sSprache, 57);
            Datei1.Text = Lng.Load_Language(sSprache,22);
            Close1.Text = Lng.Load_Language(sSprache, 31);
            Close2.Text = Lng.Load_Language(sSprache, 31);
            btnClose1.Text = Lng.Load_Language(sSprache, 31);
            lblPath1.ToolTipText = Lng.Load_Language(sSprache, 59);

            this.lblInfoText1.Text = Lng.Load_Language(sSprache, 60);
            this.btnDrives1.ToolTipText = Lng.Load_Language(sSprache, 44);
            this.btnUp1.Text = Lng.Load_Language(sSprache,61);
            this.btnOpen1.Text = Lng.Load_Language(sSprache,59);
            this.columnHeader1.Text=Lng.Load_Language(sSprache,39);
            this.columnHeader2.Text = Lng.Load_Language(sSprache, 40);
            this.columnHeader3.Text = Lng.Load_Language(sSprache, 41);
            this.columnHeader4.Text = Lng.Load_Language(sSprache, 42);
            this.columnHeader5.Text = Lng.Load_Language(sSprache, 64);
            this.btnHome1.Text = Lng.Load_Language(sSprache, 65);
            this.Programme1.Text = Lng.Load_Language(sSprache, 66);
            this.WorrkSpace1.Text = Lng.Load_Language(sSprache, 67);
            this.SystemBtn1.Text = Lng.Load_Language(sSprache, 68);
            this.btnIE1.Text = Lng.Load_Language(sSprache, 53);
            // MultiSelect is only ever switched off here (without expert mode, which adds only the
            // first selected row) and never back on, so ExpertenModus has to be set before this call.
            if (!ExpertenModus)
            {
                listView1.MultiSelect = false;
            }

            // Each Read method clears its own dropdown first, which makes calling SetLanguage
            // again (for a language switch) rebuild the menus rather than append to them.
            ReadDrives();
            ReadHome();
            ReadProgramme();
            ReadWorkspace();
            ReadSystemDir();
            ReadIE();
        }

        /// <summary>
        /// Builds the Internet dropdown: Favorites, a separator, then Cookies, History and
        /// InternetCache. A folder is listed only if Directory.Exists confirms it. The separator is
        /// added regardless, so it can end up first or last when folders are missing.
        /// </summary>
        private void ReadIE()
        {
            ToolStripMenuItem NewBtn;
            btnIE1.DropDownItems.Clear();

            string DirectoryPath;
            GetFileInfos GetInfos = new GetFileInfos();


            // Ordner für Favoriten
            DirectoryPath = System.Environment.GetFolderPath(Environment.SpecialFolder.Favorites);
            if (Directory.Exists(DirectoryPath))
            {
                NewBtn = new ToolStripMenuItem();
                NewBtn.Text = GetInfos.DisplayName(DirectoryPath);
                NewBtn.ImageScaling = ToolStripItemImageScaling.None;
                NewBtn.Image = ShellImage(DirectoryPath);
                // Name holds the full path; ClickDirectory reads it back, while Text and
                // ToolTipText are display only.
                NewBtn.Name = DirectoryPath;
                NewBtn.Click += new EventHandler(ClickDirectory);
                NewBtn.ToolTipText = DirectoryPath;
                btnIE1.DropDownItems.Add(NewBtn);
            }

            ToolStripSeparator sep = new ToolStripSeparator();
            btnIE1.DropDownItems.Add(sep);

            // Ordner für Cookies
            DirectoryPath = System.Environment.GetFolderPath(Environment.SpecialFolder.Cookies);
            if (Directory.Exists(DirectoryPath))
            {
                NewBtn = new ToolStripMenuItem();
                NewBtn.Text = GetInfos.DisplayName(DirectoryPath);
                NewBtn.ImageScaling = ToolStripItemImageScaling.None;
                NewBtn.Image = ShellImage(DirectoryPath);
                NewBtn.Name = DirectoryPath;
                NewBtn.Click += new EventHandler(ClickDirectory);
                NewBtn.ToolTipText = DirectoryPath;
                btnIE1.DropDownItems.Add(NewBtn);
            }

            // Ordner für Gespeicherte Internetseiten
            DirectoryPath = System.Environment.GetFolderPath(Environment.SpecialFolder.History);
            if (Directory.Exists(DirectoryPath))
            {
                NewBtn = new ToolStripMenuItem();
                NewBtn.Text = GetInfos.DisplayName(DirectoryPath);
                NewBtn.ImageScaling = ToolStripItemImageScaling.None;
                NewBtn.Image = ShellImage(DirectoryPath);
                NewBtn.Name = DirectoryPath;
                NewBtn.Click += new EventHandler(ClickDirectory);
                NewBtn.ToolTipText = DirectoryPath;
                btnIE1.DropDownItems.Add(NewBtn);
            }

            // Ordner für Temporäre Internetdateien
            DirectoryPath = System.Environment.GetFolderPath(Environment.SpecialFolder.InternetCache);
            if (Directory.Exists(DirectoryPath))
            {
                NewBtn = new ToolStripMenuItem();
                NewBtn.Text = GetInfos.DisplayName(DirectoryPath);
                NewBtn.ImageScaling = ToolStripItemImageScaling.None;
                NewBtn.Image = ShellImage(DirectoryPath);
                NewBtn.Name = DirectoryPath;
                NewBtn.Click += new EventHandler(ClickDirectory);
                NewBtn.ToolTipText = DirectoryPath;
                btnIE1.DropDownItems.Add(NewBtn);
            }
        }


        /// <summary>
        /// Builds the System dropdown in groups: roaming and local application data, CD burning,
        /// Fonts, Recent, Resources, SendTo, System and SystemX86, then Windows. Separators sit
        /// between the groups, and folders that Directory.Exists does not confirm are skipped.
        /// Separators are added unconditionally, so a group whose folders are all missing leaves
        /// two separators next to each other.
        /// </summary>
        private void ReadSystemDir()
        {
            ToolStripMenuItem NewBtn;
            SystemBtn1.DropDownItems.Clear();

            string DirectoryPath;
            GetFileInfos GetInfos = new GetFileInfos();


            // Ordner für anwendungsspezifische Daten
            DirectoryPath = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            if (Directory.Exists(DirectoryPath))
            {
                NewBtn = new ToolStripMenuItem();
                NewBtn.Text = GetInfos.DisplayName(DirectoryPath);
                NewBtn.ImageScaling = ToolStripItemImageScaling.None;
                NewBtn.Image = ShellImage(DirectoryPath);
                NewBtn.Name = DirectoryPath;
                NewBtn.Click += new EventHandler(ClickDirectory);
                NewBtn.ToolTipText = DirectoryPath;
                SystemBtn1.DropDownItems.Add(NewBtn);
            }

            DirectoryPath = System.Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            if (Directory.Exists(DirectoryPath))
            {
                NewBtn = new ToolStripMenuItem();
                NewBtn.Text = GetInfos.DisplayName(DirectoryPath);
                NewBtn.ImageScaling = ToolStripItemImageScaling.None;
                NewBtn.Image = ShellImage(DirectoryPath);
                NewBtn.Name = DirectoryPath;
                NewBtn.Click += new EventHandler(ClickDirectory);
                NewBtn.ToolTipText = DirectoryPath;
                SystemBtn1.DropDownItems.Add(NewBtn);
            }

            ToolStripSeparator sep = new ToolStripSeparator();
            SystemBtn1.DropDownItems.Add(sep);



            // Ordner für CD-Brennen-Bereich
            DirectoryPath = System.Environment.GetFolderPath(Environment.SpecialFolder.CDBurning);
            if (Directory.Exists(DirectoryPath))
            {
                NewBtn = new ToolStripMenuItem();
                NewBtn.Text = GetInfos.DisplayName(DirectoryPath);
                NewBtn.ImageScaling = ToolStripItemImageScaling.None;
                NewBtn.Image = ShellImage(DirectoryPath);
                NewBtn.Name = DirectoryPath;
                NewBtn.Click += new EventHandler(ClickDirectory);
                NewBtn.ToolTipText = DirectoryPath;
                SystemBtn1.DropDownItems.Add(NewBtn);
            }

            sep = new ToolStripSeparator();
            SystemBtn1.DropDownItems.Add(sep);

            // Ordner für Schriftarten
            DirectoryPath = System.Environment.GetFolderPath(Environment.SpecialFolder.Fonts);
            if (Directory.Exists(DirectoryPath))
            {
                NewBtn = new ToolStripMenuItem();
                NewBtn.Text = GetInfos.DisplayName(DirectoryPath);
                NewBtn.ImageScaling = ToolStripItemImageScaling.None;
                NewBtn.Image = ShellImage(DirectoryPath);
                NewBtn.Name = DirectoryPath;
                NewBtn.Click += new EventHandler(ClickDirectory);
                NewBtn.ToolTipText = DirectoryPath;
                SystemBtn1.DropDownItems.Add(NewBtn);
            }

            sep = new ToolStripSeparator();
            SystemBtn1.DropDownItems.Add(sep);

            // Ordner für Zuletzt verwendete Dokumente
            DirectoryPath = System.Environment.GetFolderPath(Environment.SpecialFolder.Recent);
            if (Directory.Exists(DirectoryPath))
            {
                NewBtn = new ToolStripMenuItem();
                NewBtn.Text = GetInfos.DisplayName(DirectoryPath);
                NewBtn.ImageScaling = ToolStripItemImageScaling.None;
                NewBtn.Image = ShellImage(DirectoryPath);
                NewBtn.Name = DirectoryPath;
                NewBtn.Click += new EventHandler(ClickDirectory);
                NewBtn.ToolTipText = DirectoryPath;
                SystemBtn1.DropDownItems.Add(NewBtn);
            }

            sep = new ToolStripSeparator();
            SystemBtn1.DropDownItems.Add(sep);

            // Ordner für Ressourcen
            DirectoryPath = System.Environment.GetFolderPath(Environment.SpecialFolder.Resources);
            if (Directory.Exists(DirectoryPath))
            {
                NewBtn = new ToolStripMenuItem();
                NewBtn.Text = GetInfos.DisplayName(DirectoryPath);
                NewBtn.ImageScaling = ToolStripItemImageScaling.None;
                NewBtn.Image = ShellImage(DirectoryPath);
                NewBtn.Name = DirectoryPath;
                NewBtn.Click += new EventHandler(ClickDirectory);
                NewBtn.ToolTipText = DirectoryPath;
                SystemBtn1.DropDownItems.Add(NewBtn);
            }

            sep = new ToolStripSeparator();
            SystemBtn1.DropDownItems.Add(sep);

        
            // Ordner für 'Senden an'
            DirectoryPath = System.Environment.GetFolderPath(Environment.SpecialFolder.SendTo);
            if (Directory.Exists(DirectoryPath))
            {
                NewBtn = new ToolStripMenuItem();
                NewBtn.Text = GetInfos.DisplayName(DirectoryPath);
                NewBtn.ImageScaling = ToolStripItemImageScaling.None;
                NewBtn.Image = ShellImage(DirectoryPath);
                NewBtn.Name = DirectoryPath;
                NewBtn.Click += new EventHandler(ClickDirectory);
                NewBtn.ToolTipText = DirectoryPath;
                SystemBtn1.DropDownItems.Add(NewBtn);
            }

            sep = new ToolStripSeparator();
            SystemBtn1.DropDownItems.Add(sep);



            // Ordner für das Betriebssystem
            DirectoryPath = System.Environment.GetFolderPath(Environment.SpecialFolder.System);
            if (Directory.Exists(DirectoryPath))
            {
                NewBtn = new ToolStripMenuItem();
                NewBtn.Text = GetInfos.DisplayName(DirectoryPath);
                NewBtn.ImageScaling = ToolStripItemImageScaling.None;
                NewBtn.Image = ShellImage(DirectoryPath);
                NewBtn.Name = DirectoryPath;
                NewBtn.Click += new EventHandler(ClickDirectory);
                NewBtn.ToolTipText = DirectoryPath;
                SystemBtn1.DropDownItems.Add(NewBtn);
            }

            DirectoryPath = System.Environment.GetFolderPath(Environment.SpecialFolder.SystemX86);
            if (Directory.Exists(DirectoryPath))
            {
                NewBtn = new ToolStripMenuItem();
                NewBtn.Text = GetInfos.DisplayName(DirectoryPath);
                NewBtn.ImageScaling = ToolStripItemImageScaling.None;
                NewBtn.Image = ShellImage(DirectoryPath);
                NewBtn.Name = DirectoryPath;
                NewBtn.Click += new EventHandler(ClickDirectory);
                NewBtn.ToolTipText = DirectoryPath;
                SystemBtn1.DropDownItems.Add(NewBtn);
            }

            sep = new ToolStripSeparator();
            SystemBtn1.DropDownItems.Add(sep);
            // Ordner für das Windows
            DirectoryPath = System.Environment.GetFolderPath(Environment.SpecialFolder.Windows);
            if (Directory.Exists(DirectoryPath))
            {
                NewBtn = new ToolStripMenuItem();
                NewBtn.Text = GetInfos.DisplayName(DirectoryPath);
                NewBtn.ImageScaling = ToolStripItemImageScaling.None;
                NewBtn.Image = ShellImage(DirectoryPath);
                NewBtn.Name = DirectoryPath;
                NewBtn.Click += new EventHandler(ClickDirectory);
                NewBtn.ToolTipText = DirectoryPath;
                SystemBtn1.DropDownItems.Add(NewBtn);
            }

        }


        /// <summary>
        /// Builds the Workspace dropdown: Desktop, the personal documents folder, Music, Pictures
        /// and Videos, then Favorites, which the Internet dropdown also lists. Every item routes to
        /// ClickDirectory.
        /// </summary>
        private void ReadWorkspace()
        {
            ToolStripMenuItem NewBtn;
            WorrkSpace1.DropDownItems.Clear();

            string DirectoryPath;
            GetFileInfos GetInfos = new GetFileInfos();

            // Desktop
            DirectoryPath = System.Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            if (Directory.Exists(DirectoryPath))
            {
                NewBtn = new ToolStripMenuItem();
                NewBtn.Text = GetInfos.DisplayName(DirectoryPath);
                NewBtn.ImageScaling = ToolStripItemImageScaling.None;
                NewBtn.Image = ShellImage(DirectoryPath);
                NewBtn.Name = DirectoryPath;
                NewBtn.Click += new EventHandler(ClickDirectory);
                NewBtn.ToolTipText = DirectoryPath;
                WorrkSpace1.DropDownItems.Add(NewBtn);
            }
            ToolStripSeparator sep = new ToolStripSeparator();
            WorrkSpace1.DropDownItems.Add(sep);
            // Eigenes Verzeichnis
            DirectoryPath = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            if (Directory.Exists(DirectoryPath))
            {
                NewBtn = new ToolStripMenuItem();
                NewBtn.Text = GetInfos.DisplayName(DirectoryPath);
                NewBtn.ImageScaling = ToolStripItemImageScaling.None;
                NewBtn.Image = ShellImage(DirectoryPath);
                NewBtn.Name = DirectoryPath;
                NewBtn.Click += new EventHandler(ClickDirectory);
                NewBtn.ToolTipText = DirectoryPath;
                WorrkSpace1.DropDownItems.Add(NewBtn);
            }
            sep = new ToolStripSeparator();
            WorrkSpace1.DropDownItems.Add(sep);
            
            // Eigene Musik
            DirectoryPath = System.Environment.GetFolderPath(Environment.SpecialFolder.MyMusic);
            if (Directory.Exists(DirectoryPath))
            {
                NewBtn = new ToolStripMenuItem();
                NewBtn.Text = GetInfos.DisplayName(DirectoryPath);
                NewBtn.ImageScaling = ToolStripItemImageScaling.None;
                NewBtn.Image = ShellImage(DirectoryPath);
                NewBtn.Name = DirectoryPath;
                NewBtn.Click += new EventHandler(ClickDirectory);
                NewBtn.ToolTipText = DirectoryPath;
                WorrkSpace1.DropDownItems.Add(NewBtn);
            }
            
            // Eigene Bilder
            DirectoryPath = System.Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
            if (Directory.Exists(DirectoryPath))
            {
                NewBtn = new ToolStripMenuItem();
                NewBtn.Text = GetInfos.DisplayName(DirectoryPath);
                NewBtn.ImageScaling = ToolStripItemImageScaling.None;
                NewBtn.Image = ShellImage(DirectoryPath);
                NewBtn.Name = DirectoryPath;
                NewBtn.Click += new EventHandler(ClickDirectory);
                NewBtn.ToolTipText = DirectoryPath;
                WorrkSpace1.DropDownItems.Add(NewBtn);
            }

            // Eigene Videos
            DirectoryPath = System.Environment.GetFolderPath(Environment.SpecialFolder.MyVideos);
            if (Directory.Exists(DirectoryPath))
            {
                NewBtn = new ToolStripMenuItem();
                NewBtn.Text = GetInfos.DisplayName(DirectoryPath);
                NewBtn.ImageScaling = ToolStripItemImageScaling.None;
                NewBtn.Image = ShellImage(DirectoryPath);
                NewBtn.Name = DirectoryPath;
                NewBtn.Click += new EventHandler(ClickDirectory);
                NewBtn.ToolTipText = DirectoryPath;
                WorrkSpace1.DropDownItems.Add(NewBtn);
            }

            sep = new ToolStripSeparator();
            WorrkSpace1.DropDownItems.Add(sep);

            // Ordner für Favoriten
            DirectoryPath = System.Environment.GetFolderPath(Environment.SpecialFolder.Favorites);
            if (Directory.Exists(DirectoryPath))
            {
                NewBtn = new ToolStripMenuItem();
                NewBtn.Text = GetInfos.DisplayName(DirectoryPath);
                NewBtn.ImageScaling = ToolStripItemImageScaling.None;
                NewBtn.Image = ShellImage(DirectoryPath);
                NewBtn.Name = DirectoryPath;
                NewBtn.Click += new EventHandler(ClickDirectory);
                NewBtn.ToolTipText = DirectoryPath;
                WorrkSpace1.DropDownItems.Add(NewBtn);
            }
        }

        /// <summary>
        /// Builds the Programs dropdown from the ProgramFilesX86 special folder and from "Program
        /// Files" on the root drive. Either entry is added only if its folder exists.
        /// </summary>
        private void ReadProgramme()
        {
            Programme1.DropDownItems.Clear();

            string DirectoryPath = System.Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86);
            GetFileInfos GetInfos = new GetFileInfos();
            ToolStripMenuItem NewBtn;

            if (Directory.Exists(DirectoryPath))
            {
                NewBtn = new ToolStripMenuItem();
                NewBtn.Text = GetInfos.DisplayName(DirectoryPath);
                NewBtn.ImageScaling = ToolStripItemImageScaling.None;
                NewBtn.Image = ShellImage(DirectoryPath);
                NewBtn.Name = DirectoryPath;
                NewBtn.Click += new EventHandler(ClickDirectory);
                NewBtn.ToolTipText = DirectoryPath;
                Programme1.DropDownItems.Add(NewBtn);
            }

            // The concatenation relies on GetRootDrive returning a root with a trailing backslash;
            // for example, "C:\" gives "C:\Program Files".
            DirectoryPath = fShrdder.GetRootDrive() + "Program Files";
            if (Directory.Exists(DirectoryPath))
            {
                NewBtn = new ToolStripMenuItem();
                NewBtn.Text = GetInfos.DisplayName(DirectoryPath);
                NewBtn.ImageScaling = ToolStripItemImageScaling.None;
                NewBtn.Image = ShellImage(DirectoryPath);
                NewBtn.Name = DirectoryPath;
                NewBtn.Click += new EventHandler(ClickDirectory);
                NewBtn.ToolTipText = DirectoryPath;
                Programme1.DropDownItems.Add(NewBtn);
            }

        }

        /// <summary>
        /// Shared click handler for every special-folder item. It checks the stored path again at
        /// click time, since the menu may be older than the folder. A path that no longer exists is
        /// ignored without a message.
        /// </summary>
        private void ClickDirectory(object sender, EventArgs e)
        {
            ToolStripMenuItem Item = (ToolStripMenuItem)sender;
            DirectoryInfo Item1 = new DirectoryInfo(Item.Name);
            if (Item1.Exists)
            {
                GetFiles(Item1);
            }
        }

        /// <summary>
        /// Enables the Home button only if the profile folder exists and CheckDirectoryAccess
        /// accepts it, and uses the path as the tooltip. btnHome1_Click repeats the same checks
        /// when clicked.
        /// </summary>
        private void ReadHome()
        {
            string DirectoryPath = System.Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
            btnHome1.Enabled = false;
            if (Directory.Exists(DirectoryPath) & (fShrdder.CheckDirectoryAccess(DirectoryPath)))
            {
                btnHome1.ToolTipText = DirectoryPath;
                btnHome1.Enabled = true;
            }
        }

        /// <summary>
        /// Rebuilds listView1 for one folder. It shows the wait cursor, clears the icon cache and
        /// the list, and disables Open and Add until something is selected. It then adds accessible
        /// subfolders to one group and files to another while advancing the progress bar, and
        /// finally selects the first row. It also updates the drive button and lblPath1, which the
        /// other handlers treat as the current folder.
        /// </summary>
        public void GetFiles(DirectoryInfo di){
            
            // A listing already in progress makes any further call a no-op.
            if (isReadingFiles)return;

            this.UseWaitCursor = true;
            // Icons are re-added per item by SetImageListLv. The icon key that addBtn1_Click hands
            // to dlgExperten therefore refers to this listing's cache.
            ShellImg.Images.Clear();

            // A full name of length 3 is a drive root such as "C:\"; Up is disabled there,
            // matching the length checks in listView1_KeyDown and mnu1_Opening.
            if (di.FullName.Length == 3)
            {
                btnUp1.Enabled = false;
            }
            else
            {
                btnUp1.Enabled = true;
            }
            GetFileInfos GetInfos = new GetFileInfos();
            isReadingFiles = true;
            try
            {
          
                btnDrives1.Text = Path.GetPathRoot(di.FullName);
                btnDrives1.Image = ShellImage(Path.GetPathRoot(di.FullName));
                // From here on lblPath1.Text is the current folder for opening, going up, adding, the
                // context menu and the folder dialog.
                lblPath1.Text = di.FullName;
                lblPath1.ToolTipText=Lng.Load_Language(Sprache,59)+"\n"+di.FullName;

                listView1.BeginUpdate();
                listView1.Groups.Clear();
                listView1.Items.Clear();
                listView1.EndUpdate();
                btnOpen1.Enabled = false;
                addBtn1.Enabled = false;
                Add2.Enabled = false;

                // The folder group exists only when the folder has subfolders. Its key is the
                // localized name for Sprache, so the lookup when adding rows must use the same
                // language. It can stay empty if CheckDirectoryAccess rejects every subfolder.
                if (di.GetDirectories().LongLength > 0)
                {
                    listView1.Groups.Add(Lng.Load_Language(Sprache,62),Lng.Load_Language(Sprache,62));
                }

                // A struck-through copy of the list font, used to mark hidden and system entries.
                Font fD = new Font(listView1.Font, FontStyle.Strikeout);

                foreach (DirectoryInfo drc in di.GetDirectories()){
                
                    // Subfolders that fail CheckDirectoryAccess are left out of the listing entirely,
                    // not shown greyed.
                    if (!fShrdder.CheckDirectoryAccess(drc.FullName)) continue;

                    ListViewItem lvi = new ListViewItem();
                    SetImageListLv(drc.FullName,lvi);

                    lvi.Text = drc.Name;
                    lvi.SubItems.Add(GetInfos.TypeName(drc.FullName));
                    // Folders show a size of 0; no folder total is computed.
                    lvi.SubItems.Add(fShrdder.Switch_to_fileSize( 0));
                    string sDirAttrib;
                    sDirAttrib = fShrdder.Format_DirAttrib(drc);

                    // Colour rules use the letters in the string from Format_DirAttrib: "R" gives red,
                    // and "S" gives grey with strikeout unless "R" is also present, which keeps it
                    // red. For example, "S" alone gives grey struck-through text.
                    if (sDirAttrib.Contains("R")) lvi.ForeColor = System.Drawing.Color.Red;
                    if (sDirAttrib.Contains("S"))
                    {
             
                        if (sDirAttrib.Contains("R")){
                            lvi.ForeColor = System.Drawing.Color.Red;
                        }else{
                            lvi.ForeColor = System.Drawing.Color.Gray;
                        }
                        lvi.Font = fD;
                    }


                    lvi.SubItems.Add(sDirAttrib);
                    lvi.SubItems.Add(drc.CreationTime.ToShortDateString() + "  " + drc.LastAccessTime.ToShortDateString());
                    // Adding to a group's Items only assigns the group. The row appears in the control
                    // only once it is also added to listView1.Items, so both calls are needed.
                    listView1.Groups[Lng.Load_Language(Sprache, 62)].Items.Add(lvi);
                    listView1.Items.Add(lvi);
                }

                // With both files and subfolders present, the file group is headed by the localized
                // name; otherwise it is headed by the folder's full path. The key is the localized
                // name in both cases, so the lookup when adding files works either way.
                if (di.GetFiles().LongLength > 0 & di.GetDirectories().LongLength>0)
                {
                    listView1.Groups.Add(Lng.Load_Language(Sprache, 63), Lng.Load_Language(Sprache, 63));
                }else{
                    listView1.Groups.Add(Lng.Load_Language(Sprache,63), di.FullName);
                }

                // iCount counts the files handled so far. ProzentSatz turns it and the total into the
                // bar value, and the bar goes back to 0 after the loop.
                long iCount = 0;
                // GetFiles is read again here, separately from the loop below, so iMax is the file
                // count at this moment.
                long iMax = di.GetFiles().LongLength;

                foreach (FileInfo drc in di.GetFiles())
                {
                    ListViewItem lvi = new ListViewItem();
                    iCount += 1;

                    Progressbar1.Value = fShrdder.ProzentSatz(iMax, iCount);
                    SetImageListLv(drc.FullName,lvi);

                    lvi.Text= drc.Name;
                    lvi.SubItems.Add(GetInfos.TypeName(drc.FullName));
                    lvi.SubItems.Add(fShrdder.Switch_to_fileSize(drc.Length));

                    string sFileAttrib;
                    sFileAttrib = fShrdder.Format_FileAttrib(drc);
                    // Files follow the folder rules and also treat "H" like "S": hidden or system
                    // entries are grey and struck through unless read-only, in which case they stay
                    // red. Both checks apply the same outcome, so their order does not matter.
                    if (sFileAttrib.Contains("R")) lvi.ForeColor = System.Drawing.Color.Red;
                    if (sFileAttrib.Contains("H"))
                    {
                        if (sFileAttrib.Contains("R"))
                        {
                            lvi.ForeColor = System.Drawing.Color.Red;
                        }
                        else
                        {
                            lvi.ForeColor = System.Drawing.Color.Gray;
                        }
                        lvi.Font = fD;
                    }
                    if (sFileAttrib.Contains("S"))
                    {

                        if (sFileAttrib.Contains("R"))
                        {
                            lvi.ForeColor = System.Drawing.Color.Red;
                        }
                        else
                        {
                            lvi.ForeColor = System.Drawing.Color.Gray;
                        }
                        lvi.Font = fD;
                    }

                    // Sub-item order (type, size, attributes, dates) matches the five column headers;
                    // the dates column joins creation and last-access dates.
                    lvi.SubItems.Add(sFileAttrib);
                    lvi.SubItems.Add(drc.CreationTime.ToShortDateString()+"  "+drc.LastAccessTime.ToShortDateString());
                    listView1.Groups[Lng.Load_Language(Sprache,63)].Items.Add(lvi);
                    listView1.Items.Add(lvi);

                }
                Progressbar1.Value = 0;
                listView1.EndUpdate();

                // Selecting and focusing the first row lets Enter and Backspace act at once. It also
                // raises SelectedIndexChanged, which re-enables the Open and Add controls disabled
                // above.
                if (listView1.Items.Count > 0)
                {
                    listView1.Items[0].Selected = true;
                    listView1.Items[0].Focused = true;
                    listView1.Items[0].EnsureVisible();
                }
            }
            catch (Exception)
            {
                // a folder that cannot be listed leaves the control ready for the next one
                this.UseWaitCursor = false;
                isReadingFiles = false;
                throw;
            }

            this.UseWaitCursor = false;
            // Reached after a complete listing (the catch above does the same for a folder that
            // cannot be listed), which lets the next navigation rebuild the list.
            isReadingFiles = false;
            return;
        }
        #endregion

        /// <summary>
        /// Closes the hosting form; shared by Close1, Close2 and btnClose1.
        /// </summary>
        private void Close1_Click(object sender, EventArgs e)
        {
            this.FindForm().Close();
        }

        /// <summary>
        /// In .NET Framework a Process defaults to UseShellExecute, so the current folder path is
        /// handed to the shell and opened with its default handler for folders.
        /// </summary>
        private void lblPath1_Click(object sender, EventArgs e)
        {
            Process p = new Process();
            p.StartInfo.FileName = lblPath1.Text;
            p.Start();
        }

        private void listView1_Resize(object sender, EventArgs e)
        {
            updateClHeader();
        }

        /// <summary>
        /// Opens an entry of the current folder. An accessible folder is listed. A .lnk whose
        /// target is a folder is followed. Any other existing file is started through the shell,
        /// and a launch error is shown in a message box.
        /// </summary>
        private void ExeCuteListview(ListViewItem ExecItem)
        {
            string FilePath = lblPath1.Text;
            // Roots such as "C:\" already end with a backslash, while "C:\Data" becomes
            // "C:\Data\", so "report.txt" resolves to "C:\Data\report.txt".
            if (!FilePath.EndsWith("\\"))FilePath=FilePath+@"\";
            DirectoryInfo ExecDirectory = new DirectoryInfo(FilePath + ExecItem.Text);
            if (ExecDirectory.Exists & fShrdder.CheckDirectoryAccess(ExecDirectory.FullName))
            {
                GetFiles(ExecDirectory);
            }else{
                FileInfo ExecFile = new FileInfo(FilePath+ExecItem.Text);
                if (ExecFile.Exists)
                {
                    // A shortcut that cannot be read, or whose target is not a folder, falls
                    // through to the launch below and is started like any other file.
                    if (ExecFile.Extension.ToLower()==".lnk")
                    {
                        try{
                            ShellLink ShLnk = new ShellLink();
                            ShLnk.Open(ExecFile.FullName);
                            if (Directory.Exists(ShLnk.Target))
                            {
                                DirectoryInfo diFol = new DirectoryInfo(ShLnk.Target);
                                if (diFol.Exists)
                                {
                                    GetFiles(diFol);
                                }
                                // Returning here keeps a folder shortcut from also being started
                                // as a file, even if the target vanished between the two checks.
                                return;
                            }
                        }
                        catch (Exception) { }
                    }
                    try
                    {
                        Process p = new Process();
                        p.StartInfo.FileName = ExecFile.FullName;
                        // Makes shell error dialogs during the launch owned by this control.
                        p.StartInfo.ErrorDialogParentHandle = Handle;
                        p.Start();
                    }catch(Exception ex){
                        MessageBox.Show(this,ex.Message,"Xshredder",MessageBoxButtons.OK,MessageBoxIcon.Error);
                    }
                    
                }
            }
        }

        /// <summary>
        /// Keeps Open, the toolbar Add and the menu Add in step with the selection; the
        /// context-menu Add is handled in mnu1_Opening instead.
        /// </summary>
        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count == 0)
            {
                btnOpen1.Enabled = false;
                Add2.Enabled = false;
                addBtn1.Enabled = false;
            }else{
                Add2.Enabled = true;
                addBtn1.Enabled = true;
                btnOpen1.Enabled = true;
            }
        }

        /// <summary>
        /// Opens the first selected row; with nothing selected it only disables itself.
        /// </summary>
        private void btnOpen1_Click(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count > 0)
            {
                ExeCuteListview(listView1.SelectedItems[0]);
            }else{
                btnOpen1.Enabled = false;
            }
        }

        /// <summary>
        /// Lists the parent of the current folder and then reselects the folder it came from. For
        /// example, from "C:\Data\Logs" it lists "C:\Data" and selects "Logs", compared
        /// case-insensitively. The callers keep it away from drive roots: btnUp1 is disabled there,
        /// and the Backspace and Up1 paths check for a length above 3.
        /// </summary>
        private void btnUp1_Click(object sender, EventArgs e)
        {
            string predir = Path.GetFileName(lblPath1.Text);
            string sPath=Path.GetDirectoryName(lblPath1.Text);
            DirectoryInfo drc = new DirectoryInfo(sPath);
            if (drc.Exists)
            {
                GetFiles(drc);
            }
            
            // Clears the first-row selection that GetFiles made. If the previous folder is not in
            // the new listing, for example because it failed the access check, no row stays
            // selected.
            foreach(ListViewItem LVI in listView1.Items){
                LVI.Focused = false;
                LVI.Selected = false;
            }

            foreach (ListViewItem LVI in listView1.Items)
            {
                if (LVI.Text.ToLower() == predir.ToLower())
                {
                    LVI.Selected = true;
                    LVI.Focused = true;
                    LVI.EnsureVisible();
                    break;
                }
            }

        }

        /// <summary>
        /// Double-click opens the first selected row, like Enter and the Open button.
        /// </summary>
        private void listView1_DoubleClick(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count > 0)
            {
               ExeCuteListview(listView1.SelectedItems[0]);
            }
        }

        /// <summary>
        /// Enter opens the selected row. Backspace goes up unless the path is a drive root of 3
        /// characters or fewer. btnUp1_Click ignores its arguments, so passing the list as sender
        /// is harmless.
        /// </summary>
        private void listView1_KeyDown(object sender, KeyEventArgs e)
        {
           if(e.KeyCode==Keys.Enter)
            {
                if (listView1.SelectedItems.Count>0)
                {
                    ExeCuteListview(listView1.SelectedItems[0]);
                }
            }

           if (e.KeyCode==Keys.Back)
            {
                if (lblPath1.Text.Length > 3)
                {
                    EventArgs args = new EventArgs();
                    btnUp1_Click(sender, args);
                }
            }
        }

        /// <summary>
        /// Shared by addBtn1, Add2 and Add3 to copy entries into NewForm's deletion list. Rows are
        /// grouped under the current folder path. A row is skipped when NewForm.CheckIsExistsLvItem
        /// already finds its key, so the same entry is never added twice.
        /// </summary>
        private void addBtn1_Click(object sender, EventArgs e)
        {
            GetFileInfos GetInfos = new GetFileInfos();
            string sPath = lblPath1.Text;

            if (!sPath.EndsWith(@"\")) sPath = sPath + @"\";
            // Without expert mode, only the first selected row is used, which requires a
            // selection; the Add controls are enabled only when one exists. dlgExperten receives
            // the language, the icon list, the full path and the row's icon key. The user's folder
            // comes back in textBox1 and the name or pattern in textBox2, and Cancel adds nothing.
            if (!ExpertenModus)
            {
                string sEntry = sPath + listView1.SelectedItems[0].Text;
                dlgExperten ExpertPath = new dlgExperten(Sprache, ShellImg, sEntry, listView1.SelectedItems[0].ImageKey);
                DialogResult ddrResult = ExpertPath.ShowDialog(this);
                if (ddrResult == DialogResult.Cancel) return; 

                // The trailing backslash makes folder plus name a single key; for example,
                // "C:\Data" and "*.txt" give "C:\Data\*.txt" for the duplicate check.
                if (!ExpertPath.textBox1.Text.EndsWith(@"\")) ExpertPath.textBox1.Text = ExpertPath.textBox1.Text + @"\";
                if (!NewForm.CheckIsExistsLvItem(ExpertPath.textBox1.Text + ExpertPath.textBox2.Text))
                {
                    DirectoryInfo diNfo = new DirectoryInfo(ExpertPath.textBox1.Text);

                    NewForm.listView1.Groups.Add(sPath, sPath);
                    ListViewItem lvi = new ListViewItem();
                    NewForm.SetImageListLv(ExpertPath.textBox1.Text, lvi);

                    lvi.Text = ExpertPath.textBox2.Text;
                    lvi.Checked = true;
                    // Deletion-list rows hold type, size, attributes and, last, the folder the
                    // entry lives in. In this branch the size is 0 and the attributes are those of
                    // the textBox1 folder.
                    lvi.SubItems.Add(GetInfos.TypeName(ExpertPath.textBox1.Text)); //Dateityp
                    lvi.SubItems.Add(fShrdder.Switch_to_fileSize(0));
                    lvi.SubItems.Add(fShrdder.Format_DirAttrib(diNfo)); // Dateiattribute
                    lvi.SubItems.Add(ExpertPath.textBox1.Text); // Kompletteinreihung
                    NewForm.listView1.Groups[sPath].Items.Add(lvi);
                    NewForm.listView1.Items.Add(lvi);
                    lvi.EnsureVisible();

                }
            }

            // Expert mode adds every selected row without a dialog.
            else foreach (ListViewItem li in listView1.SelectedItems)
            {
                string sEntry = sPath + li.Text;


                // A folder becomes a "*.*" row whose last column is the folder with a trailing
                // backslash. For example, "C:\Data\Logs" gives text "*.*", path "C:\Data\Logs\"
                // and duplicate key "C:\Data\Logs\*.*".
                if (Directory.Exists(sEntry))
                {
                    DirectoryInfo diNfo = new DirectoryInfo(sEntry);

                    if (!sEntry.EndsWith(@"\")) sEntry = sEntry + @"\";
                    if (!NewForm.CheckIsExistsLvItem(sEntry + "*.*"))
                    {
                        NewForm.listView1.Groups.Add(sPath, sPath);
                        ListViewItem lvi = new ListViewItem();
                        NewForm.SetImageListLv(sEntry, lvi);
                        lvi.Text = "*.*";
                        lvi.Checked = true;
                        lvi.SubItems.Add(GetInfos.TypeName(sEntry)); //Dateityp
                        lvi.SubItems.Add(fShrdder.Switch_to_fileSize(0));
                        lvi.SubItems.Add(fShrdder.Format_DirAttrib(diNfo)); // Dateiattribute
                        lvi.SubItems.Add(sEntry); // Kompletteinreihung
                        NewForm.listView1.Groups[sPath].Items.Add(lvi);
                        NewForm.listView1.Items.Add(lvi);
                        lvi.EnsureVisible();
                    }
                }

                // A file row is keyed by its full path, and its last column is the containing
                // folder with a trailing backslash; for example, "C:\Data\a.txt" gives "a.txt" and
                // "C:\Data\". Since a folder entry has just gained a trailing backslash,
                // File.Exists is false for it, so each selection adds at most one row.
                if (File.Exists(sEntry))
                {
                    FileInfo dfi = new FileInfo(sEntry);

                    if (!NewForm.CheckIsExistsLvItem(sEntry))
                    {
                        NewForm.listView1.Groups.Add(sPath, sPath);
                        ListViewItem lvi = new ListViewItem();
                        NewForm.SetImageListLv(sEntry, lvi);
                        lvi.Text = Path.GetFileName(sEntry);
                        lvi.Checked = true;
                        lvi.SubItems.Add(GetInfos.TypeName(sEntry)); //Dateityp
                        lvi.SubItems.Add(fShrdder.Switch_to_fileSize(dfi.Length)); // Dateigrösse
                        lvi.SubItems.Add(fShrdder.Format_FileAttrib(dfi)); // Dateiattribute
                        string SearchDir = System.IO.Path.GetDirectoryName(dfi.FullName);
                        if (!SearchDir.EndsWith(@"\")) SearchDir = SearchDir + @"\";
                        lvi.SubItems.Add(SearchDir); // Kompletteinreihung
                        NewForm.listView1.Groups[sPath].Items.Add(lvi);
                        NewForm.listView1.Items.Add(lvi);
                        lvi.EnsureVisible();
                    }
                }
            }
            // Both labels show the new total of deletion-list rows followed by a localized suffix;
            // this control's own label is hidden by the designer settings.
            lblFileCount1.Text = NewForm.listView1.Items.Count + " " + Lng.Load_Language(Sprache, 69);
            NewForm.lblFileCount1.Text =NewForm.listView1.Items.Count + " " + Lng.Load_Language(Sprache, 69);
        }

        /// <summary>
        /// Runs just before the context menu shows. Add is enabled only with a selection, and Up
        /// only when the path is longer than a 3-character drive root.
        /// </summary>
        private void mnu1_Opening(object sender, CancelEventArgs e)
        {
            if (listView1.SelectedItems.Count == 0)
            {
                Add3.Enabled = false;
            }else{
                Add3.Enabled = true;
            }

            if (lblPath1.Text.Length > 3)
            {
                Up1.Enabled = true;
            }else{
                Up1.Enabled = false;
            }
        }

        /// <summary>
        /// Reads the profile path again and repeats the existence and access checks from ReadHome
        /// before listing it.
        /// </summary>
        private void btnHome1_Click(object sender, EventArgs e)
        {
            string DirectoryPath = System.Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
            if (Directory.Exists(DirectoryPath) & (fShrdder.CheckDirectoryAccess(DirectoryPath)))
            {
                DirectoryInfo Info = new DirectoryInfo(DirectoryPath);
                GetFiles(Info);
            }
        }

        /// <summary>
        /// Shows the current size of the deletion list on both labels when the control first loads,
        /// which is why NewForm must already be assigned.
        /// </summary>
        private void AddCrtl_Load(object sender, EventArgs e)
        {
            lblFileCount1.Text = NewForm.listView1.Items.Count + " " + Lng.Load_Language(Sprache, 69);
            NewForm.lblFileCount1.Text = NewForm.listView1.Items.Count + " " + Lng.Load_Language(Sprache, 69);
        }

        /// <summary>
        /// Opens a folder browser starting at the current folder, and lists the chosen folder only
        /// on OK and if it still exists.
        /// </summary>
        private void lblInfoText1_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog Fdl = new FolderBrowserDialog();
            Fdl.SelectedPath = lblPath1.Text;
            DialogResult dsr=Fdl.ShowDialog(this);
            if (dsr == DialogResult.OK)
            {
                DirectoryInfo Info = new DirectoryInfo(Fdl.SelectedPath);
                if (Info.Exists)
                {
                    GetFiles(Info);
                }
            }
        }
      
    }
}
