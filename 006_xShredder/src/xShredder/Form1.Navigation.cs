/*
 * Runs navigation for a two-pane file browser form: a left list (lvLinks1) and a right list
 * (lvRechts1), each showing the directory whose path is kept in the text of lblleft1 or lblRight1.
 * Path changes write that label first, and the open and up actions later read it back to build
 * child and parent paths. Special-folder menus store each folder's path in the item's Name, and
 * ClickDirectory reads it back and asks through dlgSelect which pane should load it, which also
 * updates isLeft. Double-clicks and open buttons join the pane's path with the selected item's
 * text; folders and shortcuts to folders navigate in place, and other files are started as
 * processes. The active pane is the one whose BackColor equals SelColor, first set in Form1_Shown
 * and checked by lblInfoText1_Click.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using ShellExtension;
using Fileutils.Security;
using Class_Language;


namespace xShredder
{
    public partial class Form1 : Form
    {

        void ReadVersionsLog()
        {
            string MyDir = Path.GetDirectoryName(Application.ExecutablePath);
            // Adds a trailing backslash so the file name can be appended by plain string
            // concatenation.
            if (!MyDir.EndsWith("\\")) { MyDir = MyDir + "\\"; }

            if (!File.Exists(MyDir + "Version.log"))
            {
                Version = "4.0.0.0";
                this.Text = "xExplorer 4.0.0.0";
                return;
            }

               
                try
                {
                    string[] stringZeilen;
                    // The eighth line of the file is taken as the version. A file with fewer than
                    // eight lines makes the index throw, and the catch below then resets only the
                    // title and leaves Version as it was.
                    stringZeilen = System.IO.File.ReadAllLines(MyDir + "Version.log");

                    Version = stringZeilen[7];
                    this.Text = "xExplorer " + Version;

                }
                catch (Exception)
                {

                    this.Text = "xExplorer 4.0.0.0";
                }

        }


        /// <summary>
        /// Maps the three mutually exclusive Icon menu items to one ListView view and applies it to
        /// both panes, so the two lists always share the same view mode.
        /// </summary>
        private void SetLvIconSate()
        {

            // LargeIcon is the default when no item is checked. Because the checks run in order, a
            // later checked item overrides an earlier one; with Icon1 and Icon3 both checked,
            // Details wins.
            View _state = View.LargeIcon;


            if (Icon1.Checked)
            {
                _state = System.Windows.Forms.View.LargeIcon;
            }

            if (Icon2.Checked)
            {
                _state = System.Windows.Forms.View.List;
            }

            if (Icon3.Checked)
            {
                _state = System.Windows.Forms.View.Details;
            }

            this.lvLinks1.View = _state;
            this.lvRechts1.View = _state;

            if (Icon2.Checked)
            {
                lvLinks1.Alignment = System.Windows.Forms.ListViewAlignment.Top;
                lvRechts1.Alignment = System.Windows.Forms.ListViewAlignment.Top;
            }
            else
            {
                lvLinks1.Alignment = System.Windows.Forms.ListViewAlignment.Top;
                lvRechts1.Alignment = System.Windows.Forms.ListViewAlignment.Top;
            }

        }

        /// <summary>
        /// Centers panel2 inside splitContainer1 and keeps the splitter at half the form width. For
        /// example, a 1000-pixel-wide container and a 200-pixel-wide panel2 give Left = (1000 -
        /// 200) / 2 = 400.
        /// </summary>
        private void splitContainer1_Resize(object sender, EventArgs e)
        {
            try
            {
                panel2.Left = ((splitContainer1.Width - panel2.Width) / 2);
                panel2.Top = ((splitContainer1.Height - panel2.Height) / 2);
                // The split is based on the form's width, not the container's. SplitterDistance
                // throws when the value is outside the allowed range, for example while the window
                // is very small, and the empty catch absorbs that so resizing continues.
                splitContainer1.SplitterDistance = this.Width / 2;
                splitContainer1.Update();

            }
            catch (Exception)
            {

            }

        }
        //ListView Icon ändern
        private void Icon1_Click(object sender, EventArgs e)
        {
            // Unchecks the other two items by hand so only one view mode is checked, then applies
            // it to both lists.
            Icon1.Checked = true;
            Icon2.Checked = false;
            Icon3.Checked = false;
            SetLvIconSate();
        }
        //ListView Icon ändern
        private void Icon2_Click(object sender, EventArgs e)
        {
            Icon1.Checked = false;
            Icon2.Checked = true;
            Icon3.Checked = false;
            SetLvIconSate();
        }
        //ListView Icon ändern
        private void Icon3_Click(object sender, EventArgs e)
        {
            Icon1.Checked = false;
            Icon2.Checked = false;
            Icon3.Checked = true;
            SetLvIconSate();
        }

        /// <summary>
        /// Saves the settings as the form closes, using the WorkDir path joined directly with the
        /// file name.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            //Settings Programme Schliessen speichern
            WriteIni(WorkDir + "xExplorer.ini");
        }

        private void Info1_Click(object sender, EventArgs e)
        {
            // Holds the executable's directory without a trailing separator when passed to
            // ReadlLicense; the separator is added further down, before the developer file path is
            // built.
            string MyDir = Path.GetDirectoryName(Application.ExecutablePath);
            dlgInfo di = new dlgInfo();
            // Dialog texts come from Lng.Load_Language by numeric entry for the current Sprache,
            // with the version appended after " v".
            di.Text = Lng.Load_Language(Sprache, 25) +" v"+Version;
            di.label1.Text = Lng.Load_Language(Sprache, 27) + " v" + Version;
            Lng.ReadlLicense(MyDir,Sprache, di.richTextBox1);
            di.button1.Text = Lng.Load_Language(Sprache, 4); //OK
            if (!MyDir.EndsWith("\\")) { MyDir = MyDir + "\\"; }
            di.tabPage1.Text = "xShredder v" + Version;
            di.tabPage2.Text = Lng.Load_Language(Sprache, 28);
            di.label2.Text = Lng.Load_Language(Sprache, 28); //Lizenz zur Software ....
            // The developer page is filled only when Entwickler.rtf exists beside the executable;
            // otherwise richTextBox2 keeps its designer content.
            if (File.Exists(MyDir + "Entwickler.rtf"))
            {
                di.richTextBox2.LoadFile(MyDir + "Entwickler.rtf", RichTextBoxStreamType.RichText);
            }
            // Shown modally with this form as owner, so the main window is blocked until the
            // dialog closes.
            di.ShowDialog(this);
            
        }

        /// <summary>
        /// Both lists share the column resizing logic, so resizing either one recalculates the
        /// headers.
        /// </summary>
        private void lvLinks1_Resize(object sender, EventArgs e)
        {
            ResizecolumnHeader();
            
        }

        private void lvRechts1_Resize(object sender, EventArgs e)
        {
            ResizecolumnHeader();
        }



        private void new1_Click(object sender, EventArgs e)
        {
            // Starts another copy of this same executable with no arguments, giving the user a
            // second independent window.
            Process p = new Process();
            p.StartInfo.FileName = Application.ExecutablePath;
            p.Start();
        }

        //Systemdateien anzeigen
        private void ShowSysfile1_Click(object sender, EventArgs e)
        {
            // Reloads both panes, left first, by calling each pane's reader.
            ReadasThreadLinks();
            ReadasThreadRight();

        }

        private void lvLinks1_Click(object sender, EventArgs e)
        {
            

        }

        private void lvRechts1_MouseHover(object sender, EventArgs e)
        {
           
        }

        private void lvLinks1_MouseHover(object sender, EventArgs e)
        {
            
        }

        private void mnuExit1_Click(object sender, EventArgs e)
        {
            
            Close();
        }

        /// <summary>
        /// Rebuilds the browser-folders dropdown of btnIE1. Clearing first keeps repeated calls
        /// from adding duplicate entries.
        /// </summary>
        void ReadIE()
        {
            btnIE1.DropDownItems.Clear();
            string IDir = "";
            // One shell-info helper is reused to get the display name of every folder added below.
            ShellExtension.SystemImagelist.GetFileInfos SHInfo = new ShellExtension.SystemImagelist.GetFileInfos();

            // Environment.GetFolderPath returns an empty string for a folder that does not exist
            // on this system, and Directory.Exists("") is false, so such folders are left out
            // without error.
            IDir = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Favorites);
            if (Directory.Exists(IDir))
            {
                ToolStripMenuItem folder = new ToolStripMenuItem();
                folder.Text = SHInfo.DisplayName(IDir);
                // ImageScaling.None keeps the shell icon at its own size instead of stretching it
                // to the toolbar image size.
                folder.ImageScaling = ToolStripItemImageScaling.None;
                folder.Image = ShellImage(IDir);
                // The full path goes into Name because ClickDirectory reads the path back from
                // there when the item is clicked; the tooltip only shows it to the user.
                folder.Name = IDir;
                folder.Click += new EventHandler(ClickDirectory);
                folder.ToolTipText = IDir;
                btnIE1.DropDownItems.Add(folder);
            }

            // The separator is added whether or not the Favorites entry was, so it can end up
            // first in the list.
            ToolStripSeparator seperator = new ToolStripSeparator();
            btnIE1.DropDownItems.Add(seperator);

            IDir = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Cookies);
            if (Directory.Exists(IDir))
            {
                ToolStripMenuItem folder = new ToolStripMenuItem();
                folder.Text = SHInfo.DisplayName(IDir);
                folder.ImageScaling = ToolStripItemImageScaling.None;
                folder.Image = ShellImage(IDir);
                folder.Name = IDir;
                folder.Click += new EventHandler(ClickDirectory);
                folder.ToolTipText = IDir;
                btnIE1.DropDownItems.Add(folder);
            }
            IDir = System.Environment.GetFolderPath(System.Environment.SpecialFolder.History);
            if (Directory.Exists(IDir))
            {
                ToolStripMenuItem folder = new ToolStripMenuItem();
                folder.Text = SHInfo.DisplayName(IDir);
                folder.ImageScaling = ToolStripItemImageScaling.None;
                folder.Image = ShellImage(IDir);
                folder.Name = IDir;
                folder.Click += new EventHandler(ClickDirectory);
                folder.ToolTipText = IDir;
                btnIE1.DropDownItems.Add(folder);
            }
            IDir = System.Environment.GetFolderPath(System.Environment.SpecialFolder.InternetCache);
            if (Directory.Exists(IDir))
            {
                ToolStripMenuItem folder = new ToolStripMenuItem();
                folder.Text = SHInfo.DisplayName(IDir);
                folder.ImageScaling = ToolStripItemImageScaling.None;
                folder.Image = ShellImage(IDir);
                folder.Name = IDir;
                folder.Click += new EventHandler(ClickDirectory);
                folder.ToolTipText = IDir;
                btnIE1.DropDownItems.Add(folder);
            }
        }

        /// <summary>
        /// Rebuilds the system-folders dropdown with the same pattern as ReadIE: one menu item per
        /// existing special folder, each with its path in Name for ClickDirectory, and separators
        /// between groups.
        /// </summary>
        void ReadSystemDir()
        {
            SystemBtn1.DropDownItems.Clear();
            string IDir = "";
            ShellExtension.SystemImagelist.GetFileInfos SHInfo = new ShellExtension.SystemImagelist.GetFileInfos();

            IDir = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
            if (Directory.Exists(IDir))
            {
                ToolStripMenuItem folder = new ToolStripMenuItem();
                folder.Text = SHInfo.DisplayName(IDir);
                folder.ImageScaling = ToolStripItemImageScaling.None;
                folder.Image = ShellImage(IDir);
                folder.Name = IDir;
                folder.Click += new EventHandler(ClickDirectory);
                folder.ToolTipText = IDir;
                SystemBtn1.DropDownItems.Add(folder);
            }
            IDir = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData);
            if (Directory.Exists(IDir))
            {
                ToolStripMenuItem folder = new ToolStripMenuItem();
                folder.Text = SHInfo.DisplayName(IDir);
                folder.ImageScaling = ToolStripItemImageScaling.None;
                folder.Image = ShellImage(IDir);
                folder.Name = IDir;
                folder.Click += new EventHandler(ClickDirectory);
                folder.ToolTipText = IDir;
                SystemBtn1.DropDownItems.Add(folder);
            }
            // Separators are added unconditionally, so when a folder in between is missing two
            // separators can sit next to each other.
            ToolStripSeparator seperator1 = new ToolStripSeparator();
            SystemBtn1.DropDownItems.Add(seperator1);

            IDir = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CDBurning);
            if (Directory.Exists(IDir))
            {
                ToolStripMenuItem folder = new ToolStripMenuItem();
                folder.Text = SHInfo.DisplayName(IDir);
                folder.ImageScaling = ToolStripItemImageScaling.None;
                folder.Image = ShellImage(IDir);
                folder.Name = IDir;
                folder.Click += new EventHandler(ClickDirectory);
                folder.ToolTipText = IDir;
                SystemBtn1.DropDownItems.Add(folder);
            }
            ToolStripSeparator seperator2 = new ToolStripSeparator();
            SystemBtn1.DropDownItems.Add(seperator2);
            IDir = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Fonts);
            if (Directory.Exists(IDir))
            {
                ToolStripMenuItem folder = new ToolStripMenuItem();
                folder.Text = SHInfo.DisplayName(IDir);
                folder.ImageScaling = ToolStripItemImageScaling.None;
                folder.Image = ShellImage(IDir);
                folder.Name = IDir;
                folder.Click += new EventHandler(ClickDirectory);
                folder.ToolTipText = IDir;
                SystemBtn1.DropDownItems.Add(folder);
            }
            ToolStripSeparator seperator3 = new ToolStripSeparator();
            SystemBtn1.DropDownItems.Add(seperator3);
            IDir = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Recent);
            if (Directory.Exists(IDir))
            {
                ToolStripMenuItem folder = new ToolStripMenuItem();
                folder.Text = SHInfo.DisplayName(IDir);
                folder.ImageScaling = ToolStripItemImageScaling.None;
                folder.Image = ShellImage(IDir);
                folder.Name = IDir;
                folder.Click += new EventHandler(ClickDirectory);
                folder.ToolTipText = IDir;
                SystemBtn1.DropDownItems.Add(folder);
            }
            ToolStripSeparator seperator4 = new ToolStripSeparator();
            SystemBtn1.DropDownItems.Add(seperator4);
            IDir = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Resources);
            if (Directory.Exists(IDir))
            {
                ToolStripMenuItem folder = new ToolStripMenuItem();
                folder.Text = SHInfo.DisplayName(IDir);
                folder.ImageScaling = ToolStripItemImageScaling.None;
                folder.Image = ShellImage(IDir);
                folder.Name = IDir;
                folder.Click += new EventHandler(ClickDirectory);
                folder.ToolTipText = IDir;
                SystemBtn1.DropDownItems.Add(folder);
            }
            ToolStripSeparator seperator5 = new ToolStripSeparator();
            SystemBtn1.DropDownItems.Add(seperator5);
            IDir = System.Environment.GetFolderPath(System.Environment.SpecialFolder.SendTo);
            if (Directory.Exists(IDir))
            {
                ToolStripMenuItem folder = new ToolStripMenuItem();
                folder.Text = SHInfo.DisplayName(IDir);
                folder.ImageScaling = ToolStripItemImageScaling.None;
                folder.Image = ShellImage(IDir);
                folder.Name = IDir;
                folder.Click += new EventHandler(ClickDirectory);
                folder.ToolTipText = IDir;
                SystemBtn1.DropDownItems.Add(folder);
            }
            ToolStripSeparator seperator6 = new ToolStripSeparator();
            SystemBtn1.DropDownItems.Add(seperator6);
            IDir = System.Environment.GetFolderPath(System.Environment.SpecialFolder.System);
            if (Directory.Exists(IDir))
            {
                ToolStripMenuItem folder = new ToolStripMenuItem();
                folder.Text = SHInfo.DisplayName(IDir);
                folder.ImageScaling = ToolStripItemImageScaling.None;
                folder.Image = ShellImage(IDir);
                folder.Name = IDir;
                folder.Click += new EventHandler(ClickDirectory);
                folder.ToolTipText = IDir;
                SystemBtn1.DropDownItems.Add(folder);
            }
            // On systems without a separate 32-bit system folder this path may be empty or
            // missing, and the existence check skips it.
            IDir = System.Environment.GetFolderPath(System.Environment.SpecialFolder.SystemX86);
            if (Directory.Exists(IDir))
            {
                ToolStripMenuItem folder = new ToolStripMenuItem();
                folder.Text = SHInfo.DisplayName(IDir);
                folder.ImageScaling = ToolStripItemImageScaling.None;
                folder.Image = ShellImage(IDir);
                folder.Name = IDir;
                folder.Click += new EventHandler(ClickDirectory);
                folder.ToolTipText = IDir;
                SystemBtn1.DropDownItems.Add(folder);
            }
            ToolStripSeparator seperator7 = new ToolStripSeparator();
            SystemBtn1.DropDownItems.Add(seperator7);
            IDir = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Windows);
            if (Directory.Exists(IDir))
            {
                ToolStripMenuItem folder = new ToolStripMenuItem();
                folder.Text = SHInfo.DisplayName(IDir);
                folder.ImageScaling = ToolStripItemImageScaling.None;
                folder.Image = ShellImage(IDir);
                folder.Name = IDir;
                folder.Click += new EventHandler(ClickDirectory);
                folder.ToolTipText = IDir;
                SystemBtn1.DropDownItems.Add(folder);
            }
        }

        /// <summary>
        /// Rebuilds the workspace dropdown (desktop, documents, media folders and favorites) with
        /// the same item pattern as ReadIE, each item's path stored in Name for ClickDirectory.
        /// </summary>
        void ReadWorkspace()
        {
            WorrkSpace1.DropDownItems.Clear();
            string WDir = "";
            ShellExtension.SystemImagelist.GetFileInfos SHInfo = new ShellExtension.SystemImagelist.GetFileInfos();


            WDir = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
            if (Directory.Exists(WDir))
            {
                ToolStripMenuItem folder = new ToolStripMenuItem();
                folder.Text = SHInfo.DisplayName(WDir);
                folder.ImageScaling = ToolStripItemImageScaling.None;
                folder.Image = ShellImage(WDir);
                folder.Name = WDir;
                folder.Click += new EventHandler(ClickDirectory);
                folder.ToolTipText = WDir;
                WorrkSpace1.DropDownItems.Add(folder);

            }
            ToolStripSeparator seperator = new ToolStripSeparator();
            WorrkSpace1.DropDownItems.Add(seperator);
            WDir = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            if (Directory.Exists(WDir))
            {
                ToolStripMenuItem folder = new ToolStripMenuItem();
                folder.Text = SHInfo.DisplayName(WDir);
                folder.ImageScaling = ToolStripItemImageScaling.None;
                folder.Image = ShellImage(WDir);
                folder.Name = WDir;
                folder.Click += new EventHandler(ClickDirectory);
                folder.ToolTipText = WDir;
                WorrkSpace1.DropDownItems.Add(folder);
            }
            ToolStripSeparator seperator1 = new ToolStripSeparator();
            WorrkSpace1.DropDownItems.Add(seperator1);
            WDir = System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyMusic);
            if (Directory.Exists(WDir))
            {
                ToolStripMenuItem folder = new ToolStripMenuItem();
                folder.Text = SHInfo.DisplayName(WDir);
                folder.ImageScaling = ToolStripItemImageScaling.None;
                folder.Image = ShellImage(WDir);
                folder.Name = WDir;
                folder.Click += new EventHandler(ClickDirectory);
                folder.ToolTipText = WDir;
                WorrkSpace1.DropDownItems.Add(folder);
            }
            WDir = System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyPictures);
            if (Directory.Exists(WDir))
            {
                ToolStripMenuItem folder = new ToolStripMenuItem();
                folder.Text = SHInfo.DisplayName(WDir);
                folder.ImageScaling = ToolStripItemImageScaling.None;
                folder.Image = ShellImage(WDir);
                folder.Name = WDir;
                folder.Click += new EventHandler(ClickDirectory);
                folder.ToolTipText = WDir;
                WorrkSpace1.DropDownItems.Add(folder);
            }
            WDir = System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyVideos);
            if (Directory.Exists(WDir))
            {
                ToolStripMenuItem folder = new ToolStripMenuItem();
                folder.Text = SHInfo.DisplayName(WDir);
                folder.ImageScaling = ToolStripItemImageScaling.None;
                folder.Image = ShellImage(WDir);
                folder.Name = WDir;
                folder.Click += new EventHandler(ClickDirectory);
                folder.ToolTipText = WDir;
                WorrkSpace1.DropDownItems.Add(folder);
            }
            ToolStripSeparator seperator2 = new ToolStripSeparator();
            WorrkSpace1.DropDownItems.Add(seperator2);
            WDir = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Favorites);
            if (Directory.Exists(WDir))
            {
                ToolStripMenuItem folder = new ToolStripMenuItem();
                folder.Text = SHInfo.DisplayName(WDir);
                folder.ImageScaling = ToolStripItemImageScaling.None;
                folder.Image = ShellImage(WDir);
                folder.Name = WDir;
                folder.Click += new EventHandler(ClickDirectory);
                folder.ToolTipText = WDir;
                WorrkSpace1.DropDownItems.Add(folder);
            }

        }

        /// <summary>
        /// Fills the programs dropdown with up to two entries: the 32-bit program files folder from
        /// the environment, and a "Program Files" folder on the drive returned by
        /// fShrdder.GetRootDrive.
        /// </summary>
        void ReadProgramme()
        {
            Programme1.DropDownItems.Clear();
            string PDir = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ProgramFilesX86);
            ShellExtension.SystemImagelist.GetFileInfos SHInfo = new ShellExtension.SystemImagelist.GetFileInfos();
            if (Directory.Exists(PDir))
            {
                ToolStripMenuItem folder = new ToolStripMenuItem();
                folder.Text = SHInfo.DisplayName(PDir);
                folder.ImageScaling = ToolStripItemImageScaling.None;
                folder.Image = ShellImage(PDir);
                folder.Name = PDir;
                folder.Click += new EventHandler(ClickDirectory);
                folder.ToolTipText = PDir;
                Programme1.DropDownItems.Add(folder);
            }

            // The root drive string is joined directly with the folder name, so the result depends
            // on what GetRootDrive returns, including any trailing separator.
            string MyDir = fShrdder.GetRootDrive() + "Program Files";
            if (Directory.Exists(MyDir))
            {
                ToolStripMenuItem folder = new ToolStripMenuItem();
                folder.Text = SHInfo.DisplayName(MyDir);
                folder.ImageScaling = ToolStripItemImageScaling.None;
                folder.Image = ShellImage(MyDir);
                folder.Name = MyDir;
                folder.Click += new EventHandler(ClickDirectory);
                folder.ToolTipText = MyDir;
                Programme1.DropDownItems.Add(folder);
            }
        }

        /// <summary>
        /// Enables the home button only for a user profile folder that exists and passes
        /// fShrdder.CheckDirectoryAccess. The path is stored in the tooltip, and btnHome1_Click
        /// reads it back from there.
        /// </summary>
        void ReadHome()
        {
            string HDir = System.Environment.GetFolderPath(System.Environment.SpecialFolder.UserProfile);
            // Disabled first so the button stays off whenever either check fails.
            btnHome1.Enabled = false;
            if (Directory.Exists(HDir) & fShrdder.CheckDirectoryAccess(HDir))
            {
                btnHome1.ToolTipText = HDir;
                btnHome1.Enabled = true;
            }
        }

        /// <summary>
        /// Shared click handler for every folder menu item built above; the sender's Name holds the
        /// folder path.
        /// </summary>
        private void ClickDirectory(object sender, EventArgs e)
        {
            ToolStripMenuItem Ds = (ToolStripMenuItem)sender;

            // The folder is checked again at click time because it may have been removed since the
            // menu was built; a missing folder makes the click do nothing.
            DirectoryInfo SelDir = new DirectoryInfo(Ds.Name);
            if (SelDir.Exists)
            {
                dlgSelect dt = new dlgSelect(Sprache);
                // Preselects the radio button of the pane that was last active, so accepting the
                // dialog without changes loads the folder into that pane.
                if (isLeft) { dt.radioButton1.Checked = true; }
                if (!isLeft) { dt.radioButton2.Checked = true; }

                dt.ShowDialog(this);
                // Any result other than OK, such as closing the dialog, cancels without changing
                // either pane.
                if (dt.DialogResult != DialogResult.OK)
                {
                    return;
                }

                // The chosen radio button decides the target pane and also updates isLeft, so the
                // next dialog preselects this pane. The label is written before the reader is
                // called, because the label text is where each pane's current path is kept.
                if (dt.radioButton1.Checked)
                {
                    isLeft = true;
                    this.lblleft1.Text = SelDir.FullName;
                    ReadasThreadLinks();
                    lvLinks1.Focus();
                }
                if (dt.radioButton2.Checked)
                {
                    isLeft = false;
                    this.lblRight1.Text = SelDir.FullName;
                    ReadasThreadRight();
                    lvRechts1.Focus();
                }
            }
        }

        /// <summary>
        /// Same pane-selection flow as ClickDirectory, but the path comes from the tooltip that
        /// ReadHome set.
        /// </summary>
        private void btnHome1_Click(object sender, EventArgs e)
        {

            DirectoryInfo HomeDir = new DirectoryInfo(btnHome1.ToolTipText);
            if (HomeDir.Exists)
            {
                dlgSelect dt = new dlgSelect(Sprache);
                if (isLeft) { dt.radioButton1.Checked = true; }
                if (!isLeft) { dt.radioButton2.Checked = true; }

                dt.ShowDialog(this);
                if (dt.DialogResult != DialogResult.OK)
                {
                    return;
                }

                if (dt.radioButton1.Checked)
                {
                    isLeft = true;
                    this.lblleft1.Text = HomeDir.FullName;
                    ReadasThreadLinks();
                    lvLinks1.Focus();
                }
                if (dt.radioButton2.Checked)
                {
                    isLeft = false;
                    this.lblRight1.Text = HomeDir.FullName;
                    ReadasThreadRight();
                    lvRechts1.Focus();
                }
            }
        }

        /// <summary>
        /// Lets the user pick a folder for the active pane. The active pane is found by comparing
        /// each list's BackColor with SelColor, the marker Form1_Shown sets.
        /// </summary>
        private void lblInfoText1_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fo = new FolderBrowserDialog();

            // The browser starts at the active pane's current path. If neither list has SelColor,
            // no start path is set and the chosen folder is ignored below.
            if (lvLinks1.BackColor == SelColor) { fo.SelectedPath = this.lblleft1.Text; }
            if (lvRechts1.BackColor == SelColor) { fo.SelectedPath = this.lblRight1.Text; }

            DialogResult sel = fo.ShowDialog(this);
            if (sel == DialogResult.OK)
            {

                // DirectoryInfo.FullName normalises the chosen path before it is written into the
                // pane label.
                var Ziel = new DirectoryInfo(fo.SelectedPath);
                if (Ziel.Exists)
                {
                    if (lvLinks1.BackColor == SelColor)
                    {
                        this.lblleft1.Text = Ziel.FullName;

                        ReadasThreadLinks();
                        lvLinks1.Focus();
                    }

                    else if (lvRechts1.BackColor == SelColor)
                    {
                        this.lblRight1.Text = Ziel.FullName;

                        ReadasThreadRight();
                        lvRechts1.Focus();
                    }
                }
            }

        }

        /// <summary>
        /// Moves the right pane to its parent folder and then reselects the folder just left. For
        /// example, from C:\Data\Docs the pane shows C:\Data, and the item "Docs" is selected.
        /// </summary>
        private void UpRight1_Click(object sender, EventArgs e)
        {
            string OldName = Path.GetFileName(lblRight1.Text);
            // The folder name has to be taken before the label is replaced, because afterwards
            // only the parent path is left.
            this.lblRight1.Text = Path.GetDirectoryName(lblRight1.Text);
         
            ReadasThreadRight();

            UpdateFolderUp(lvRechts1, OldName);

        }

        /// <summary>
        /// Selects, focuses and scrolls to the item whose text matches oldname, ignoring case.
        /// Items are deselected one by one until the match, and the loop stops there.
        /// </summary>
        void UpdateFolderUp(ListView listview, string oldname)
        {
            // MultiSelect is switched off while selecting, so only one item ends up selected, and
            // then switched back on.
            listview.MultiSelect = false;

            foreach (ListViewItem lvItem in listview.Items)
            {
                lvItem.Selected = false;

                if (lvItem.Text.ToLower() == oldname.ToLower())
                {
                    lvItem.Selected = true;
                    lvItem.Focused = true;
                    lvItem.EnsureVisible();
                    break;
                }
            }

            listview.MultiSelect = true;

        }

        /// <summary>
        /// Left-pane counterpart of UpRight1_Click: go to the parent folder, reload, then reselect
        /// the folder that was left.
        /// </summary>
        private void UpLeft1_Click(object sender, EventArgs e)
        {
            string OldName = Path.GetFileName(lblleft1.Text);
            this.lblleft1.Text = Path.GetDirectoryName(lblleft1.Text);
      
            ReadasThreadLinks();

            UpdateFolderUp(lvLinks1, OldName);
        }

        /// <summary>
        /// Loads both panes once the form is first shown. A pane whose saved label path no longer
        /// exists, or whose check throws, falls back to the root drive from fShrdder.GetRootDrive.
        /// </summary>
        private void Form1_Shown(object sender, EventArgs e)
        {
            try
            {
                if (Directory.Exists(lblleft1.Text))
                {
                    ReadasThreadLinks();
                }
                else
                {
                    lblleft1.Text = fShrdder.GetRootDrive();
                    ReadasThreadLinks();
                }



            }
            catch (Exception)
            {
                lblleft1.Text = fShrdder.GetRootDrive();
                ReadasThreadLinks();

            }

            try
            {
                if (Directory.Exists(lblRight1.Text))
                {
                    ReadasThreadRight();
                }
                else
                {
                    lblRight1.Text = fShrdder.GetRootDrive();
                    ReadasThreadRight();
                }


            }
            catch (Exception)
            {
                lblRight1.Text = fShrdder.GetRootDrive();
                ReadasThreadRight();
            }

            // Marks the left pane as active through the background colours that lblInfoText1_Click
            // later compares, and gives it keyboard focus.
            this.lvLinks1.BackColor = SelColor;
            this.lvRechts1.BackColor = NonSelCoor;

            lvLinks1.Focus();
           
        }

        /// <summary>
        /// Opens an item of the left pane: a folder or a shortcut to a folder navigates the pane,
        /// and any other file is started as a process.
        /// </summary>
        void ExecLinks(ListViewItem lvItem)
        {
            string CurDir = lblleft1.Text;
            string selname = "";

            // Adds a separator only when the path lacks one. For example, "C:\Users" plus "Docs"
            // gives "C:\Users\Docs", while a root like "C:\" plus "Docs" gives "C:\Docs" with no
            // doubled backslash.
            if (!lblleft1.Text.EndsWith(Path.DirectorySeparatorChar.ToString())) { CurDir = CurDir + Path.DirectorySeparatorChar; }


            selname = lvItem.Text;
            // An item that is neither a folder nor a file, for example one deleted after the list
            // was read, falls through both checks and nothing happens.
            if (Directory.Exists(CurDir + selname))
            {
                lblleft1.Text = CurDir + selname;
                ReadasThreadLinks();
            }
            else
            if (File.Exists(CurDir + selname))
            {

                FileInfo lnk = new FileInfo(CurDir + selname);
                // Shortcut files are resolved first. Only a target that is an existing folder is
                // navigated to, with return skipping the launch below.
                if (lnk.Extension.ToLower() == ".lnk")
                {
                    try
                    {
                        ShellExtension.ShellLink shellLink = new ShellExtension.ShellLink();
                        shellLink.Open(lnk.FullName);
                        if (Directory.Exists(shellLink.Target))
                        {
                            DirectoryInfo di = new DirectoryInfo(shellLink.Target);
                            if (di.Exists)
                            {
                                lblleft1.Text = di.FullName;
                                ReadasThreadLinks();
                                return;
                               
                            }
                        }

                    }
                    catch (Exception)
                    {

                       
                    }

                }

                try
                {
                    // Starts the file by its full path. Failures such as a missing program
                    // association are reported in a message box instead of being thrown.
                    Process p = new Process();
                    p.StartInfo.FileName = CurDir + selname;
                    p.Start();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, ex.Message, "xExplorer", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Right-pane counterpart of ExecLinks, with the same order of checks: folder, then
        /// shortcut to a folder, then starting the file as a process, all relative to lblRight1.
        /// </summary>
        void ExecRechts(ListViewItem lvItem)
        {
            string CurDir = lblRight1.Text;
            string selname = "";

            // Same separator rule as in ExecLinks, so root paths already ending in a separator are
            // not doubled.
            if (!lblRight1.Text.EndsWith(Path.DirectorySeparatorChar.ToString())) { CurDir = CurDir + Path.DirectorySeparatorChar; }


            selname = lvItem.Text;
            if (Directory.Exists(CurDir + selname))
            {
                this.lblRight1.Text = CurDir + selname;
                ReadasThreadRight();
            }
            else
            if (File.Exists(CurDir + selname))
            {
                FileInfo lnk = new FileInfo(CurDir + selname);
                if (lnk.Extension.ToLower() == ".lnk")
                {
                    try
                    {
                        ShellExtension.ShellLink shellLink = new ShellExtension.ShellLink();
                        shellLink.Open(lnk.FullName);

                        if (Directory.Exists(shellLink.Target))
                        {
                            DirectoryInfo di = new DirectoryInfo(shellLink.Target);
                            if (di.Exists)
                            {
                                lblRight1.Text = di.FullName;
                                ReadasThreadRight();
                                return;

                            }
                        }

                    }
                    catch (Exception)
                    {


                    }

                }

                try
                {
                    Process p = new Process();
                    p.StartInfo.FileName = CurDir + selname;
                    p.Start();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, ex.Message, "xExplorer", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Only the first selected item is opened, even when several are selected.
        /// </summary>
        private void lvLinks1_DoubleClick(object sender, EventArgs e)
        {
            if (lvLinks1.SelectedItems.Count > 0)
            {
                ExecLinks(lvLinks1.SelectedItems[0]);
            }
        }

        private void lvRechts1_DoubleClick(object sender, EventArgs e)
        {
            if (lvRechts1.SelectedItems.Count > 0)
            {
                ExecRechts(lvRechts1.SelectedItems[0]);
            }
        }

        /// <summary>
        /// Only the number of drives is compared, so the drive list is rebuilt when a drive is
        /// added or removed, not when drives change while the count stays the same.
        /// </summary>
        private void DriveWatcher1_Tick(object sender, EventArgs e)
        {
            if (ToolDrv1.Items.Count != DriveInfo.GetDrives().Count())
            {
                ReadDrives();
            }
        }

        private void lvLinks1_SelectedIndexChanged(object sender, EventArgs e)
        {


            // Passes the list that raised the event, so EnableMenu works on that pane's current
            // selection.
            EnableMenu(lvLinks1);
        }

        private void lvRechts1_SelectedIndexChanged(object sender, EventArgs e)
        {
            EnableMenu(lvRechts1);
        }

        /// <summary>
        /// Same action as double-clicking the left list: the first selected item is opened, and an
        /// empty selection does nothing.
        /// </summary>
        private void btnopenLinks1_Click(object sender, EventArgs e)
        {
            if (lvLinks1.SelectedItems.Count > 0)
            {
                ExecLinks(lvLinks1.SelectedItems[0]);
            }
        }

        /// <summary>
        /// Same action as double-clicking the right list, limited to the first selected item.
        /// </summary>
        private void btnOpenRechts1_Click(object sender, EventArgs e)
        {
            if (lvRechts1.SelectedItems.Count > 0)
            {
                ExecRechts(lvRechts1.SelectedItems[0]);
            }
        }

        
    }
}
