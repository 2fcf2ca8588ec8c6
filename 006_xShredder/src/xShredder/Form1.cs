/*
 * Runs a two-pane file browser window, each list showing the folders and then the files of one
 * directory with shell icons, type, size, attributes and dates. Startup builds a per-user settings
 * folder, reads the language and the saved window and pane state, and applies translated captions,
 * which also creates the folder and file groups and the drive buttons. Panes are filled by
 * ReadLinksDirectory or ReadRechtsDirectory, called from ReadasThreadLinks or ReadasThreadRight
 * after the list and icon caches are cleared. The labels lblleft1 and lblRight1 hold each pane's
 * directory, and isLeft decides which pane a drive choice preselects. Each item's Name carries its
 * full path, which icon caching, grouping, refresh and size totals read back, and pane state is
 * saved by WriteIni and read back by ReadIni at fixed line positions.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ShellExtension.SystemImagelist;

namespace xShredder
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Translation lookup; Load_Language(language, number) returns the caption for a numbered
        /// entry, and the captions, group names and messages in this form are fetched through it.
        /// </summary>
        Class_Language.Language Lng = new Class_Language.Language();
        /// <summary>
        /// Helper supplying directory access checks, attribute strings, size formatting, progress
        /// percentages and the default root drive used by the pane code.
        /// </summary>
        Fileutils.Security.Shredder fShrdder = new Fileutils.Security.Shredder();
        /// <summary>
        /// Current language name; starts as English, is replaced in the constructor from the
        /// settings folder, and is passed to the Load_Language calls.
        /// </summary>
        string Sprache = "English";
        /// <summary>
        /// Per-user settings folder ending in a backslash, filled in the constructor; it is empty
        /// until then, so SetSprache must not run before it is set.
        /// </summary>
        string WorkDir = "";
        string Version = "4.0.0.0";
        /// <summary>
        /// Background that marks the active pane; SetLanguage compares lvLinks1's background with
        /// it to decide which pane label6 names, and a successful ReadIni starts the left pane in
        /// this color.
        /// </summary>
        Color SelColor = Color.LightYellow;
        Color NonSelCoor = Color.White;
        /// <summary>
        /// True when the left pane is the current side; Drive_Click uses it to preselect the pane
        /// choice and updates it from that choice.
        /// </summary>
        bool isLeft = true;
        bool isZipCancel = false;
        bool PropertyisFormLeft = true;
        /// <summary>
        /// These four flags record whether the last read of each pane added at least one folder or
        /// file; both read methods clear them before listing folders.
        /// </summary>
        bool lvLinksContainFolder = false;
        bool lvLinksContainFile = false;
        bool lvRechtsContainFolder = false;
        bool lvRechtsContainFile = false;
        private LvSouce GetSource = LvSouce.ssLeft;

        public Form1()
        {
            ListViewPaintFilter.Install();
            InitializeComponent();

            // per-user settings folder beside the program, as in Wipdisk
            WorkDir = System.IO.Path.GetDirectoryName(Application.ExecutablePath);
            if (WorkDir.Length > 3)
            {
                WorkDir = WorkDir + "\\";
            }
            WorkDir = WorkDir + Environment.UserName + "\\";
            // CreateDirectory does nothing when the folder already exists, so this runs on every
            // start without error.
            Directory.CreateDirectory(WorkDir);

            // The language is read before anything that calls Load_Language; it comes from
            // xShredder.ini, while window and pane state come from xExplorer.ini in the same
            // folder.
            Sprache = SetSprache();
            ReadIni(WorkDir + "xExplorer.ini");
            ReadVersionsLog();
            // SetLanguage must precede any pane fill: it creates the folder and file groups, keyed
            // by translated text, that AddItemLeft and AddItemRight look up, and it builds the
            // drive buttons.
            SetLanguage(Sprache);
            ReadHome();
            ReadProgramme();
            ReadWorkspace();
            ReadSystemDir();
            ReadIE();

            cbLang1.Items.AddRange(Lng.List_Lang());
            // The handler is detached while the saved language is selected, so this setup does not
            // run the language-change handler, and is then reattached for user changes.
            cbLang1.SelectedIndexChanged -= cbLang1_SelectedIndexChanged;
            cbLang1.SelectedItem = Sprache;
            cbLang1.SelectedIndexChanged += cbLang1_SelectedIndexChanged;
        }

        /// <summary>
        /// Rebuilds the drive toolbar with one button per drive, whose Name is the drive root path
        /// and whose text and 32-pixel image come from the shell; clearing first keeps repeated
        /// calls from SetLanguage from duplicating buttons.
        /// </summary>
        private void ReadDrives()
        {
            ToolDrv1.Items.Clear();
            GetFileInfos Info = new GetFileInfos();
            foreach (DriveInfo drive in DriveInfo.GetDrives())
            {
                ToolStripButton driveButton = new ToolStripButton();
                driveButton.Name = drive.Name;
                driveButton.Text = Info.DisplayName(drive.Name);
                driveButton.ImageScaling = ToolStripItemImageScaling.None;
                driveButton.Image = ShellImage(drive.Name);
                driveButton.Click += new EventHandler(Drive_Click);
                ToolDrv1.Items.Add(driveButton);
            }
        }

        /// <summary>
        /// Loads a drive root into a pane chosen by the user. A drive that is not ready shows a
        /// Retry/Cancel box; Retry rebuilds DriveInfo from the button's Name and checks again, and
        /// Cancel ends the loop. A ready drive opens dlgSelect with the radio for the current
        /// isLeft side preselected; OK with the first radio reloads the left pane, OK with the
        /// second the right, and any other result leaves both panes unchanged.
        /// </summary>
        private void Drive_Click(object sender, EventArgs e)
        {
            ToolStripButton driveButton = (ToolStripButton)sender;

        	DriveInfo drive;
        	DirectoryInfo root;
        	dlgSelect dlgSelect;
            DialogResult dialogResult;


            // dialogResult is assigned only in the not-ready branch, and every ready path returns,
            // so the loop condition is reached only after the message box.
            do
            {
                drive = new DriveInfo(driveButton.Name);
                if (drive.IsReady)
                {
                    root = new DirectoryInfo(drive.Name);
                    dlgSelect = new dlgSelect(Sprache);

                    if (isLeft)
                    {
                        dlgSelect.radioButton1.Checked = true;
                    }
                    if (!isLeft)
                    {
                        dlgSelect.radioButton2.Checked = true;
                    }
                    dlgSelect.ShowDialog();

                    if (dlgSelect.DialogResult != DialogResult.OK)
                    {
                        return;
                    }

                    // The chosen side is stored in isLeft so the next drive click preselects it,
                    // and the label is set before reloading because the reader takes its directory
                    // from the label.
                    if (dlgSelect.radioButton1.Checked)
                    {
                        isLeft = true;
                        lblleft1.Text = root.FullName;
                        ReadasThreadLinks();
                        lvLinks1.Focus();
                        return;
                    }


                    if (dlgSelect.radioButton2.Checked)
                    {
                        isLeft = false;
                        lblRight1.Text = root.FullName;
                        ReadasThreadRight();
                        lvRechts1.Focus();
                        return;
                    }
                    return;
                }
                else
                {
                    // The text of entry 58 is followed by the drive's display name from the
                    // button.
                    dialogResult = MessageBox.Show(this, Lng.Load_Language(Sprache, 58) + "\n\n" + driveButton.Text, "xShredder", MessageBoxButtons.RetryCancel, MessageBoxIcon.Hand);

                }
            } while (dialogResult == DialogResult.Retry);

        }






        /// <summary>
        /// Returns the shell's large icon for a path as a 32x32 image. A fresh ImageList is built
        /// on each call so the icon is read back at that size and 32-bit depth; the added image is
        /// the only one in it, so the last index is that image.
        /// </summary>
        private Image ShellImage(string Source)
        {
            SysImageList SysSmallImageList = new SysImageList(SysImageListSize.largeIcons);


            ImageList img16 = new ImageList();
            img16.ImageSize = new Size(32, 32);
            img16.ColorDepth = ColorDepth.Depth32Bit;
            img16.Images.Add(SysSmallImageList.Icon(SysSmallImageList.IconIndex(Source, true)));

            return img16.Images[img16.Images.Count - 1];
        }










        /// <summary>
        /// Reloads the left pane: hides the thumbnail panel, clears both icon caches so their index
        /// keys are rebuilt for the new listing, and wraps the clear-and-read in
        /// BeginUpdate/EndUpdate with a wait cursor, so the list repaints once at the end.
        /// </summary>
        public void ReadasThreadLinks()
        {
            thumbView1.Checked = false;
            pnlThumb1.Visible = thumbView1.Checked;
            RemoveControls();
            lvLinks1.ForeColor = Color.Black;
            ShellLinks1.Images.Clear();
            ShellLinks2.Images.Clear();



            this.UseWaitCursor = true;
            lvLinks1.BeginUpdate();
            lvLinks1.Items.Clear();
            ReadLinksDirectory();
            lvLinks1.EndUpdate();
            this.UseWaitCursor = false;
        }



        /// <summary>
        /// Right-pane counterpart of ReadasThreadLinks, with the same order of steps on the right
        /// controls.
        /// </summary>
        public void ReadasThreadRight()
        {
            thumbView1.Checked = false;
            pnlThumb1.Visible = thumbView1.Checked;
            RemoveControls();
            lvRechts1.ForeColor = Color.Black;
            ShellRechts1.Images.Clear();
            ShellRechts2.Images.Clear();

            this.UseWaitCursor = true;
            lvRechts1.BeginUpdate();
            lvRechts1.Items.Clear();
            ReadRechtsDirectory();
            lvRechts1.EndUpdate();
            this.UseWaitCursor = false;
        }





        /// <summary>
        /// Refreshes a pane after file system changes without rereading the directory: it drops
        /// items whose folder or file no longer exists, then recomputes the size and count labels.
        /// A missing SourceDir empties the list and returns before BeginUpdate, so no EndUpdate is
        /// left pending.
        /// </summary>
        public void UpdateFileList(ListView lv, String SourceDir, ToolStripStatusLabel lblMB, ToolStripStatusLabel lblFiles)
        {

            if (!Directory.Exists(SourceDir))
            {
                lv.Items.Clear();
                return;
            }
            lv.BeginUpdate();

            // Item Text is only the name, so the directory needs a trailing backslash to form full
            // paths; C:\Temp plus a.txt gives C:\Temp\a.txt.
            if (!(SourceDir.EndsWith(@"\")))
            {
                SourceDir = SourceDir + "\\";
            }

            foreach (ListViewItem x in lv.Items)
            {
                try
                {
                    // Membership is judged by group name, which is the translated text for entries
                    // 62 and 63 as created in SetLanguage; an item without a group raises an
                    // exception here that is caught and ignored, so the item stays.
                    if (x.Group.Name == Lng.Load_Language(Sprache, 62) && !Directory.Exists(SourceDir + x.Text))
                        x.Remove();
                }
                catch (Exception ex)
                {
                }

                try
                {

                    if (x.Group.Name == Lng.Load_Language(Sprache, 63) && !File.Exists(SourceDir + x.Text))
                        x.Remove();

                }
                catch (Exception ex)
                {
                }
            }




			// Only items that exist as files add to the total, so folders contribute nothing, and
			// a file that cannot be read is skipped rather than ending the sum.
			long size = 0;
            foreach (ListViewItem i in lv.Items)
            {
                if (File.Exists(SourceDir + i.Text))
                {
                    try
                    {
                    	FileInfo fi = new FileInfo(SourceDir + i.Text);
                        size = size + fi.Length;
                    }
                    catch (Exception ex)
                    {
                    }
                }
            }

            lblMB.Text = fShrdder.Switch_to_fileSize(size);
            // The count includes folders and files alike.
            lblFiles.Text = lv.Items.Count.ToString() + " "+Lng.Load_Language(Sprache, 140);

            lv.EndUpdate();

        }






        /// <summary>
        /// Adds one prepared item to the right list. Called off the UI thread, it re-invokes itself
        /// through Invoke, which waits until the UI thread has added the item. The item's Name
        /// holds the full path, used to fetch icons into both the small and the large image list
        /// and to choose the group: an existing directory goes to the folder group, anything else
        /// to the file group.
        /// </summary>
        private void AddItemRight(object o)
        {
            if (lvRechts1.InvokeRequired)
            {
                AddItemRightCallback callback = new AddItemRightCallback(AddItemRight);
                this.Invoke(callback, new object[] { o });
            }
            else
            {

                ListViewItem item = (ListViewItem)o;
                DirectoryInfo di = new DirectoryInfo(item.Name);

                SetImageListLv(item.Name, ShellRechts1, item);
                SetImageListLv(item.Name, ShellRechts2, item);

                if (di.Exists)
                {
                    // Groups are found by the translated key, so this relies on SetLanguage having
                    // created them for the current language.
                    lvRechts1.Groups[Lng.Load_Language(Sprache, 62)].Items.Add(item);
                }
                else
                {
                    lvRechts1.Groups[Lng.Load_Language(Sprache, 63)].Items.Add(item);
                }

                lvRechts1.Items.Add(item);
            }
        }




        /// <summary>
        /// Adds a file's extension in lower case unless it is empty or already listed; A.TXT and
        /// b.txt yield a single .txt entry, and a file named README adds nothing.
        /// </summary>
        private void AddFileExtension(ToolStripComboBox cb, FileInfo fi)
        {
            if (fi.Extension.Length > 0 && cb.Items.IndexOf(fi.Extension.ToLower()) == -1)
                cb.Items.Add(fi.Extension.ToLower());
        }






        /// <summary>
        /// Turns the shared drive, folder, favorites and main toolbars off or on, together with the
        /// toolbar and menus of the one pane chosen by fromLinks, so the user cannot start other
        /// actions there while a pane fills with DoEvents running.
        /// </summary>
        private void EnableToolMenu(bool OK, bool fromLinks)
        {

            mnuFolder1.Enabled = OK;
            Favoriten1.Enabled = OK;
            ToolDrv1.Enabled = OK;
            toolStrip1.Enabled = OK;


            if (fromLinks)
            {
                toolStrip3.Enabled = OK;
                mnuLinks1.Enabled = OK;
                SelLinks1.Enabled = OK;

            }
            else
            {
                toolStrip2.Enabled = OK;
                mnuRechts1.Enabled = OK;
                SelRechts1.Enabled = OK;

            }
        }







        /// <summary>
        /// Fills the right list from the directory in lblRight1: resets the extension filters,
        /// lists accessible folders, then files with a progress bar, updates the size and count
        /// labels, selects the first item, sets the menu states and restarts the watcher on the new
        /// path. The list itself is cleared by the caller.
        /// </summary>
        private void ReadRechtsDirectory()
        {

            FExtRechts1.Items.Clear();
            FExtRechts1.Text = "";

            cbFilter2.Items.Clear();
            RemoveFilter2.Checked = false;
            RemoveFilter2.Enabled = false;

            // Entry 169 goes first in the extension box, ahead of the extensions collected below.
            FExtRechts1.Items.Add(Lng.Load_Language(Sprache, 169));

            // The watcher stays off while the list is rebuilt so change events do not fire during
            // the read; on the early return below it remains off.
            FileWatchRechts1.EnableRaisingEvents = false;


            bool showIt = true;
            // Up is enabled only for paths longer than three characters, so a drive root such as
            // C:\ cannot go up.
            if (lblRight1.Text.Length > 3)
            {
                this.UpRight1.Enabled = true;
            }
            else
            {
                this.UpRight1.Enabled = false;
            }

            // A missing directory returns with the labels and contain flags left as they were.
            if (!Directory.Exists(lblRight1.Text))
            {
                return;
            }

            lblRight1.Image = this.ShellImage(this.lblRight1.Text);

            // Names are sorted with Array.Sort's default string comparison before being listed, so
            // folders and later files appear in that order.
            string[] arrs = Directory.GetDirectories(lblRight1.Text);
            Array.Sort(arrs);

            GetFileInfos Typ = new GetFileInfos();
            lvRechtsContainFolder = false;
            lvRechtsContainFile = false;

            foreach (string s in arrs)
            {
                // Folders that fail the access check are left out entirely.
                if (fShrdder.CheckDirectoryAccess(s))
                {
                    DirectoryInfo Folder = new DirectoryInfo(s);



                    string Attrib = fShrdder.Format_DirAttrib(Folder);
                    // When ShowSysfile1 is checked, entries whose attribute string contains H or S
                    // are skipped; showIt is reset after each entry so one skip does not carry
                    // over to the next.
                    if (ShowSysfile1.Checked & Attrib.Contains("H"))
                    {
                        showIt = false;
                    }
                    if (ShowSysfile1.Checked & Attrib.Contains("S"))
                    {
                        showIt = false;
                    }

                    if (showIt)
                    {
                        lvRechtsContainFolder = true;
                        ListViewItem item = new ListViewItem();
                        item.Text = Folder.Name;
                        item.Name = Folder.FullName;

                        item.SubItems.Add(Typ.TypeName(Folder.FullName));
                        // Folders show a formatted size of zero; their contents are not summed.
                        item.SubItems.Add(fShrdder.Switch_to_fileSize(0));
                        item.SubItems.Add(fShrdder.Format_DirAttrib(Folder));
                        item.SubItems.Add(Folder.CreationTime.ToString() + "  -  " + Folder.LastAccessTime.ToString());


                        AddItemRight(item);
                    }
                    showIt = true;
                }
            }



            string[] arr1 = Directory.GetFiles(lblRight1.Text);


			long lgth = 0;
            long tmp = 0;
            Array.Sort(arr1);

            ProgressRight1.Visible = true;
            foreach (string s1 in arr1)
            {
                tmp = tmp + 1;
                // ProzentSatz receives the total and the 1-based position; tmp counts every file,
                // shown or skipped, so the bar reaches its end even when files are filtered out.
                ProgressRight1.Value = fShrdder.ProzentSatz(arr1.LongLength, tmp);


                FileInfo FileName = new FileInfo(s1);
                string Attrib = fShrdder.Format_FileAttrib(FileName);

                if (ShowSysfile1.Checked & Attrib.Contains("H"))
                {
                    showIt = false;
                }
                if (ShowSysfile1.Checked & Attrib.Contains("S"))
                {
                    showIt = false;
                }


                if (showIt)
                {
                    // The toolbars are disabled for each shown file, and DoEvents lets the window
                    // repaint and the progress bar advance between files; they are enabled again
                    // after the loop.
                    EnableToolMenu(false, false);
                    System.Windows.Forms.Application.DoEvents();
                    lvRechtsContainFile = true;
                    AddFileExtension(FExtRechts1, FileName);
                    AddFileExtension(cbFilter2, FileName);

                    ListViewItem item = new ListViewItem();
                    // Only shown files add to the byte total.
                    lgth = lgth + FileName.Length;

                    item.Text = FileName.Name;
                    item.Name = FileName.FullName;

                    item.SubItems.Add(Typ.TypeName(FileName.FullName));
                    item.SubItems.Add(fShrdder.Switch_to_fileSize(FileName.Length));
                    item.SubItems.Add(Attrib);
                    item.SubItems.Add(FileName.CreationTime.ToString() + "  -  " + FileName.LastAccessTime.ToString());

                    AddItemRight(item);


                }
                showIt = true;

            }
            ProgressRight1.Visible = false;
            EnableToolMenu(true, false);



            lblMb2.Text = fShrdder.Switch_to_fileSize(lgth);
            // The count covers both folders and files.
            lblFile2.Text = lvRechts1.Items.Count.ToString() + " " + Lng.Load_Language(Sprache, 140);

            // Selecting and focusing the first item lets EnableMenu see a selection and enable the
            // item commands.
            if (lvRechts1.Items.Count > 0)
            {
                lvRechts1.Items[0].Selected = true;
                lvRechts1.Items[0].Focused = true;
                lvRechts1.Items[0].EnsureVisible();


            }

            EnableMenu(lvRechts1);
            // The watcher is pointed at the listed directory only after filling, then restarted.
            FileWatchRechts1.Path = (lblRight1.Text);
            FileWatchRechts1.EnableRaisingEvents = true;



        }




        /// <summary>
        /// Left-pane counterpart of AddItemRight, with the same thread handoff, icon caching and
        /// grouping on the left controls.
        /// </summary>
        private void AddItemLeft(object o)
        {
            if (lvLinks1.InvokeRequired)
            {
                AddItemLeftCallback callback = new AddItemLeftCallback(AddItemLeft);
                this.Invoke(callback, new object[] { o });
            }
            else
            {

                ListViewItem item = (ListViewItem)o;
                DirectoryInfo di = new DirectoryInfo(item.Name);


                SetImageListLv(item.Name, ShellLinks1, item);
                SetImageListLv(item.Name, ShellLinks2, item);


                if (di.Exists)
                {
                    lvLinks1.Groups[Lng.Load_Language(Sprache, 62)].Items.Add(item);
                }
                else
                {
                    lvLinks1.Groups[Lng.Load_Language(Sprache, 63)].Items.Add(item);
                }

                lvLinks1.Items.Add(item);
            }
        }




        /// <summary>
        /// Left-pane counterpart of ReadRechtsDirectory, reading the directory in lblleft1.
        /// </summary>
        private void ReadLinksDirectory()
        {

            FeExtLinks1.Items.Clear();
            cbFilter1.Items.Clear();
            FeExtLinks1.Text = "";
            RemoveFilter1.Checked = false;
            RemoveFilter1.Enabled = false;

            FeExtLinks1.Items.Add(Lng.Load_Language(Sprache, 169));


            // Here the contain flags are cleared before the existence check, so a missing
            // directory leaves them false.
            lvLinksContainFolder = false;
            lvLinksContainFile = false;



            FileWatchLinks1.EnableRaisingEvents = false;



            bool showIt = true;
            if (lblleft1.Text.Length > 3)
            {
                this.UpLeft1.Enabled = true;
            }
            else
            {
                this.UpLeft1.Enabled = false;
            }

            if (!Directory.Exists(lblleft1.Text))
            {
                return;
            }

            lblleft1.Image = ShellImage(this.lblleft1.Text);

            string[] arrs = Directory.GetDirectories(lblleft1.Text);
            Array.Sort(arrs);


            GetFileInfos Typ = new GetFileInfos();
            lvLinksContainFolder = false;
            lvLinksContainFile = false;

            foreach (string s in arrs)
            {
                if (fShrdder.CheckDirectoryAccess(s))
                {
                    DirectoryInfo Folder = new DirectoryInfo(s);

                    string Attrib = fShrdder.Format_DirAttrib(Folder);
                    if (ShowSysfile1.Checked & Attrib.Contains("H"))
                    {
                        showIt = false;
                    }
                    if (ShowSysfile1.Checked & Attrib.Contains("S"))
                    {
                        showIt = false;
                    }

                    if (showIt)
                    {
                        lvLinksContainFolder = true;
                        ListViewItem item = new ListViewItem();
                        item.Text = Folder.Name ;
                        item.Name = Folder.FullName;
                        item.SubItems.Add(Typ.TypeName(Folder.FullName));
                        item.SubItems.Add(fShrdder.Switch_to_fileSize(0));
                        item.SubItems.Add(fShrdder.Format_DirAttrib(Folder));
                        item.SubItems.Add(Folder.CreationTime.ToString() + "  -  " + Folder.LastAccessTime.ToString());

                        AddItemLeft(item);
                    }
                    showIt = true;
                }

            }




            string[] arr1 = Directory.GetFiles(lblleft1.Text);

            long lgth = 0;
            long tmp = 0;
            Array.Sort(arr1);

            ProgressLeft1.Visible = true;
            foreach (string s1 in arr1)
            {
                // The toolbars are disabled and DoEvents runs for every file, including skipped
                // ones, before the progress bar moves.
                EnableToolMenu(false, true);
                System.Windows.Forms.Application.DoEvents();


                tmp = tmp + 1;
                ProgressLeft1.Value = fShrdder.ProzentSatz(arr1.LongLength, tmp);


                FileInfo FileName = new FileInfo(s1);

                string Attrib = fShrdder.Format_FileAttrib(FileName);
                if (ShowSysfile1.Checked & Attrib.Contains("H"))
                {
                    showIt = false;
                }
                if (ShowSysfile1.Checked & Attrib.Contains("S"))
                {
                    showIt = false;
                }


                if (showIt)
                {
                    lvLinksContainFile = true;
                    AddFileExtension(FeExtLinks1, FileName);
                    AddFileExtension(cbFilter1, FileName);

                    ListViewItem item = new ListViewItem();
                    lgth = lgth + FileName.Length;

                    item.Text = FileName.Name;
                    item.Name = FileName.FullName;

                    item.SubItems.Add(Typ.TypeName(FileName.FullName));
                    item.SubItems.Add(fShrdder.Switch_to_fileSize(FileName.Length));
                    item.SubItems.Add(Attrib);
                    item.SubItems.Add(FileName.CreationTime.ToString() + "  -  " + FileName.LastAccessTime.ToString());

                    AddItemLeft(item);



                }
                showIt = true;

            }
            ProgressLeft1.Visible = false;
            EnableToolMenu(true, true);

            this.lblMb1.Text = fShrdder.Switch_to_fileSize(lgth);
            this.lblFiles1.Text = this.lvLinks1.Items.Count.ToString() + " " + Lng.Load_Language(Sprache, 140);

            if (this.lvLinks1.Items.Count > 0)
            {
                this.lvLinks1.Items[0].Selected = true;
                this.lvLinks1.Items[0].Focused = true;
                this.lvLinks1.Items[0].EnsureVisible();
            }

            this.EnableMenu(this.lvLinks1);
            this.FileWatchLinks1.Path = (this.lblleft1.Text);
            this.FileWatchLinks1.EnableRaisingEvents = true;


        }

        /// <summary>
        /// Splits each list's width into five equal columns by integer division, so an 803-pixel
        /// list gets five 160-pixel columns and the 3 leftover pixels go unused; each progress bar
        /// is given its list's width.
        /// </summary>
        private void ResizecolumnHeader()
        {
            columnHeader1.Width = lvLinks1.Width / 5;
            columnHeader2.Width = lvLinks1.Width / 5;
            columnHeader3.Width = lvLinks1.Width / 5;
            columnHeader4.Width = lvLinks1.Width / 5;
            columnHeader5.Width = lvLinks1.Width / 5;
            ProgressLeft1.Width = lvLinks1.Width;

            columnHeader6.Width = lvRechts1.Width / 5;
            columnHeader7.Width = lvRechts1.Width / 5;
            columnHeader8.Width = lvRechts1.Width / 5;
            columnHeader9.Width = lvRechts1.Width / 5;
            columnHeader10.Width = lvRechts1.Width / 5;
            ProgressRight1.Width = lvRechts1.Width;
        }



        /// <summary>
        /// Sets an item's ImageKey to the system image index for the path and adds the icon to the
        /// given list only once per index. A list 16 pixels high takes small icons, any other size
        /// extra-large ones. The index string is the key, so two .txt files sharing index 5 both
        /// use key 5 and the icon is stored once; clearing the list before a directory read resets
        /// this cache.
        /// </summary>
        public void SetImageListLv(string filename, ImageList ShellImg, ListViewItem lvItem)
        {
            SysImageListSize SysImageSmall;



            SysImageSmall = SysImageListSize.extraLargeIcons;

            if (ShellImg.ImageSize.Height == 16)
            {
                SysImageSmall = SysImageListSize.smallIcons;
            }

            SysImageList SysSmallImageList = new SysImageList(SysImageSmall);

            string Index = SysSmallImageList.IconIndex(filename, true).ToString();
            if (ShellImg.Images.IndexOfKey(Index) == -1)
            {
                ShellImg.Images.Add(Index, SysSmallImageList.Icon(SysSmallImageList.IconIndex(filename, Directory.Exists(filename))));
                lvItem.ImageKey = Index;
            }
            else
            {
                lvItem.ImageKey = Index;
            }
        }







        /// <summary>
        /// Applies the captions of the given language to menus, buttons, column headers and labels,
        /// then adds the folder and file groups to both lists and rebuilds the drive buttons. Each
        /// call adds another pair of groups keyed by this language's text for entries 62 and 63.
        /// </summary>
        private void SetLanguage(string sSprache)
        {
            cbLang1.ToolTipText = Lng.Load_Language(Sprache, 11);



            this.File1.Text = Lng.Load_Language(sSprache, 22);
            this.View1.Text = Lng.Load_Language(sSprache, 134);
            this.Info1.Text = Lng.Load_Language(sSprache, 25);
            new1.Text = Lng.Load_Language(sSprache, 135);
            Icon1.Text = Lng.Load_Language(sSprache, 136);
            Icon2.Text = Lng.Load_Language(sSprache, 137);
            Icon3.Text = Lng.Load_Language(sSprache, 138);
            ShowSysfile1.Text = Lng.Load_Language(sSprache, 139);
            this.columnHeader1.Text = Lng.Load_Language(sSprache, 39);
            this.columnHeader2.Text = Lng.Load_Language(sSprache, 40);
            this.columnHeader3.Text = Lng.Load_Language(sSprache, 41);
            this.columnHeader4.Text = Lng.Load_Language(sSprache, 42);
            this.columnHeader5.Text = Lng.Load_Language(sSprache, 64);
            this.columnHeader6.Text = Lng.Load_Language(sSprache, 39);
            this.columnHeader7.Text = Lng.Load_Language(sSprache, 40);
            this.columnHeader8.Text = Lng.Load_Language(sSprache, 41);
            this.columnHeader9.Text = Lng.Load_Language(sSprache, 42);
            this.columnHeader10.Text = Lng.Load_Language(sSprache, 64);
            this.mnuExit1.Text = Lng.Load_Language(sSprache, 31);
            this.mnuEdit1.Text = Lng.Load_Language(sSprache, 141);

            this.lblInfoText1.Text = Lng.Load_Language(sSprache, 60);


            this.btnHome1.Text = Lng.Load_Language(sSprache, 65);
            Programme1.Text = Lng.Load_Language(sSprache, 66);
            WorrkSpace1.Text = Lng.Load_Language(sSprache, 67);
            SystemBtn1.Text = Lng.Load_Language(sSprache, 68);
            btnIE1.Text = Lng.Load_Language(sSprache, 53);


            UpLeft1.Text = Lng.Load_Language(sSprache, 61);
            UpRight1.Text = Lng.Load_Language(sSprache, 61);

            btnopenLinks1.Text = Lng.Load_Language(sSprache, 142);
            btnOpenRechts1.Text = Lng.Load_Language(sSprache, 142);

            mnuOpenLinks1.Text = Lng.Load_Language(sSprache, 142);
            mnuopenRechts1.Text = Lng.Load_Language(sSprache, 142);

            btnCopyLeft1.Text = Lng.Load_Language(sSprache, 143);
            btnCopyRight1.Text = Lng.Load_Language(sSprache, 143);

            mnuCopyLinks1.Text = Lng.Load_Language(sSprache, 143);
            mnuCopyRight1.Text = Lng.Load_Language(sSprache, 143);


            Cut1.Text = Lng.Load_Language(sSprache, 144);
            Cut2.Text = Lng.Load_Language(sSprache, 144);

            btnCut1.Text = Lng.Load_Language(sSprache, 144);
            btnCut2.Text = Lng.Load_Language(sSprache, 144);


            btnRename1.Text = Lng.Load_Language(sSprache, 145);
            btnRename2.Text = Lng.Load_Language(sSprache, 145);

            mnuRename1.Text = Lng.Load_Language(sSprache, 145);
            mnuRename2.Text = Lng.Load_Language(sSprache, 145);

            btnDel1.Text = Lng.Load_Language(sSprache, 146);
            btndel2.Text = Lng.Load_Language(sSprache, 146);

            mnuDelet1.Text = Lng.Load_Language(sSprache, 146);
            mnuDelete2.Text = Lng.Load_Language(sSprache, 146);


            mnuxShredder1.Text = Lng.Load_Language(sSprache, 147);
            mnuxShredder2.Text = Lng.Load_Language(sSprache, 147);
            mnuxShredder3.Text = Lng.Load_Language(sSprache, 147);
            mnuxShredder4.Text = Lng.Load_Language(sSprache, 147);


            mnuDel1.Text = Lng.Load_Language(sSprache, 148);
            mnuDel2.Text = Lng.Load_Language(sSprache, 148);
            mnuDel3.Text = Lng.Load_Language(sSprache, 148);
            mnuDel4.Text = Lng.Load_Language(sSprache, 148);


            mnuTrash1.Text = Lng.Load_Language(sSprache, 149);
            mnuTrash2.Text = Lng.Load_Language(sSprache, 149);
            mnuTrash3.Text = Lng.Load_Language(sSprache, 149);
            mnuTrash4.Text = Lng.Load_Language(sSprache, 149);

            mnuSpwap1.Text = Lng.Load_Language(sSprache, 156);


            mnuFolder1.Text = Lng.Load_Language(sSprache, 157);
            mnuFolder2.Text = Lng.Load_Language(sSprache, 157);
            mnuFolder3.Text = Lng.Load_Language(sSprache, 157);




            FavoOpen1.Text = Lng.Load_Language(sSprache, 59);
            FavoSave1.Text = Lng.Load_Language(sSprache, 5);
            FavoRemove1.Text = Lng.Load_Language(sSprache, 76);

            Favoriten1.Text = Lng.Load_Language(sSprache, 162);

            Select1.Text = Lng.Load_Language(sSprache, 163);

            SelLinks1.Text = Lng.Load_Language(sSprache, 164);

            SelRechts1.Text = Lng.Load_Language(sSprache, 165);


            AllFolder1.Text = Lng.Load_Language(sSprache, 166);

            AllFolder2.Text = Lng.Load_Language(sSprache, 166);


            AllFiles1.Text = Lng.Load_Language(sSprache, 167);

            AllFiles2.Text = Lng.Load_Language(sSprache, 167);


            FileExt1.Text = Lng.Load_Language(sSprache, 168);

            FileExt2.Text = Lng.Load_Language(sSprache, 168);


            InvertSelection1.Text = Lng.Load_Language(sSprache, 170);

            InvertSelection2.Text = Lng.Load_Language(sSprache, 170);

            FileFilter1.Text = Lng.Load_Language(sSprache, 171);

            FileFilter2.Text = Lng.Load_Language(sSprache, 171);

            RemoveFilter1.Text = Lng.Load_Language(sSprache, 172);

            RemoveFilter2.Text = Lng.Load_Language(sSprache, 172);

            mnuZip1.Text = Lng.Load_Language(sSprache, 173);
            mnuZip2.Text = Lng.Load_Language(sSprache, 173);

            label1.Text = Lng.Load_Language(sSprache, 173);
            button1.Text = Lng.Load_Language(sSprache, 2);


            thumbView1.Text = Lng.Load_Language(sSprache, 184);

            FileProperty1.Text = Lng.Load_Language(sSprache, 183);
            FileProperty2.Text = Lng.Load_Language(sSprache, 183);


            // label6 names whichever pane has the active background color, left or right.
            if (lvLinks1.BackColor == SelColor)
            {
                label6.Text = Lng.Load_Language(sSprache, 185) + " " + Lng.Load_Language(sSprache, 164);
            }
            else
            {
                label6.Text = Lng.Load_Language(sSprache, 185) + " " + Lng.Load_Language(sSprache, 165);
            }

        	// Key and header are both the translated text, which is what AddItemLeft, AddItemRight
        	// and UpdateFileList match against.
        	this.lvLinks1.Groups.Add(Lng.Load_Language(sSprache, 62), Lng.Load_Language(sSprache, 62));
            this.lvLinks1.Groups.Add(Lng.Load_Language(sSprache, 63), Lng.Load_Language(sSprache, 63));

            this.lvRechts1.Groups.Add(Lng.Load_Language(sSprache, 62), Lng.Load_Language(sSprache, 62));
            this.lvRechts1.Groups.Add(Lng.Load_Language(sSprache, 63), Lng.Load_Language(sSprache, 63));

            ReadDrives();
        }





        /// <summary>
        /// Sets one pane's item commands from its selection: all are disabled first, then open,
        /// rename, delete and zip are enabled when something is selected. Copy and cut are enabled
        /// only when the two pane paths differ ignoring case; when they match, the other pane's
        /// copy and cut are disabled as well.
        /// </summary>
        private void EnableMenu(ListView lv)
        {



            if (lv == lvLinks1)
            {


                btnopenLinks1.Enabled = false;
                mnuOpenLinks1.Enabled = false;

                btnCopyLeft1.Enabled = false;
                mnuCopyLinks1.Enabled = false;

                Cut1.Enabled = false;
                btnCut1.Enabled = false;

                mnuRename1.Enabled = false;
                btnRename1.Enabled = false;

                btnDel1.Enabled = false;
                mnuDelet1.Enabled = false;

                mnuZip1.Enabled = false;

                if (lv.SelectedItems.Count > 0)
                {
                    btnopenLinks1.Enabled = true;
                    mnuOpenLinks1.Enabled = true;


                    mnuRename1.Enabled = true;
                    btnRename1.Enabled = true;

                    mnuDelet1.Enabled = true;
                    btnDel1.Enabled = true;

                    mnuZip1.Enabled = true;


                    // C:\Temp and c:\temp count as the same folder here.
                    if (lblleft1.Text.ToLower() != lblRight1.Text.ToLower())
                    {
                        btnCopyLeft1.Enabled = true;
                        mnuCopyLinks1.Enabled = true;


                        Cut1.Enabled = true;
                        btnCut1.Enabled = true;


                    }
                    else
                    {
                        btnCopyRight1.Enabled = false;
                        mnuCopyRight1.Enabled = false;
                        Cut2.Enabled = false;
                        btnCut2.Enabled = false;
                    }

                }


            }


            if (lv == lvRechts1)
            {
                btnOpenRechts1.Enabled = false;
                mnuopenRechts1.Enabled = false;

                btnCopyRight1.Enabled = false;
                mnuCopyRight1.Enabled = false;

                Cut2.Enabled = false;
                btnCut2.Enabled = false;

                btnRename2.Enabled = false;
                mnuRename2.Enabled = false;

                mnuDelete2.Enabled = false;
                btndel2.Enabled = false;


                mnuZip2.Enabled = false;

                if (lv.SelectedItems.Count > 0)
                {
                    mnuZip2.Enabled = true;

                    btnOpenRechts1.Enabled = true;
                    mnuopenRechts1.Enabled = true;

                    btnRename2.Enabled = true;
                    mnuRename2.Enabled = true;

                    btndel2.Enabled = true;
                    mnuDelete2.Enabled = true;

                    if (lblRight1.Text.ToLower() != lblleft1.Text.ToLower())
                    {
                        btnCopyRight1.Enabled = true;
                        mnuCopyRight1.Enabled = true;

                        Cut2.Enabled = true;
                        btnCut2.Enabled = true;

                    }
                    else
                    {
                        btnCopyLeft1.Enabled = false;
                        mnuCopyLinks1.Enabled = false;
                        Cut1.Enabled = false;
                        btnCut1.Enabled = false;
                    }

                }
            }

        }







        /// <summary>
        /// Writes twenty lines: each even line is a numbered label and its value follows on the
        /// next odd line. ReadIni reads only the odd lines by position, so this order must stay in
        /// step with it; the labels are never read back. Any error is shown in a message box
        /// instead of being thrown.
        /// </summary>
        private void WriteIni(string iniFilename)
        {
            try
            {
                string[] ss = new string[20];
                ss[0] = "1;" + Icon1.Text;
                ss[1] = Icon1.Checked.ToString();

                ss[2] = "3;" + Icon2.Text;
                ss[3] = Icon2.Checked.ToString();

                ss[4] = "5;" + Icon3.Text;
                ss[5] = Icon3.Checked.ToString();

                ss[6] = "7;" + ShowSysfile1.Text;
                ss[7] = ShowSysfile1.Checked.ToString();



                // Window bounds are stored as plain integers, which ReadIni parses as 16-bit
                // values.
                ss[8] = "9;" + "" + "Left";
                ss[9] = (Left).ToString();

                ss[10] = "11;" + "" + "Top";
                ss[11] = (Top).ToString();

                ss[12] = "13;" + "" + "Width";
                ss[13] = (Width).ToString();

                ss[14] = "15;" + "" + "Height";
                ss[15] = (Height).ToString();


                // The last directories of both panes are stored as shown and become the pane
                // labels on the next start.
                ss[16] = "17;" + "LastDir " + "" + "Left";
                ss[17] = lblleft1.Text;

                ss[18] = "19;" + "LastDir" + "" + "right";
                ss[19] = lblRight1.Text;

                File.WriteAllLines(iniFilename, ss);

            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "xExplorer", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }






        /// <summary>
        /// Applies defaults first, then, if the file exists, overwrites them from the file's odd
        /// entries 1 to 19 by position. The window bounds are clamped: a negative Left or Top
        /// becomes 0, and a width or height beyond the primary screen's working area is cut down to
        /// it, so a saved width of 2000 on a 1920-wide area becomes 1920. SetLvIconSate runs
        /// whether or not the file was read.
        /// </summary>
        private void ReadIni(string iniFilename)
        {
            Icon1.Checked = true;
            Icon2.Checked = false;
            Icon3.Checked = false;
            ShowSysfile1.Checked = true;


            this.Width = 800;
            this.Height = 600;

            this.StartPosition = FormStartPosition.CenterScreen;




            // Both panes start at the root drive from fShrdder unless saved directories are read
            // below.
            lblleft1.Text = fShrdder.GetRootDrive();
            lblRight1.Text = fShrdder.GetRootDrive();


            if (File.Exists(iniFilename))
            {
                try
                {
                    // The checkboxes are cleared before parsing, so a read that fails at the first
                    // value leaves them all unchecked rather than at the defaults.
                    Icon1.Checked = false;
                    Icon2.Checked = false;
                    Icon3.Checked = false;
                    ShowSysfile1.Checked = false;


                    string[] ss = File.ReadAllLines(iniFilename);

                    Icon1.Checked = Convert.ToBoolean(ss[1]);
                    Icon2.Checked = Convert.ToBoolean(ss[3]);
                    Icon3.Checked = Convert.ToBoolean(ss[5]);
                    ShowSysfile1.Checked = Convert.ToBoolean(ss[7]);


                    // Manual placement is needed so the Left and Top set below take effect instead
                    // of centering.
                    this.StartPosition = FormStartPosition.Manual;

                    int TmpL = 0;
                    int TmpT = 0;
                    int TmpW = 800;
                    int TmpH = 800;


                    // Convert.ToInt16 throws for text that is not a number or lies outside -32768
                    // to 32767; like a missing line or a bad boolean, this ends the read at that
                    // point, and because the exception is caught and ignored, whatever was applied
                    // before it stays.
                    TmpL = Convert.ToInt16(ss[9]);
                    TmpT = Convert.ToInt16(ss[11]);
                    TmpW = Convert.ToInt16(ss[13]);
                    TmpH = Convert.ToInt16(ss[15]);


                    if (TmpL < 0)
                    {
                        TmpL = 0;
                    }

                    if (TmpT < 0)
                    {
                        TmpT = 0;
                    }

                    if (TmpW > System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width)
                    {
                        Rectangle rec = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea;
                        TmpW = rec.Width;
                    }

                    if (TmpH > System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height)
                    {
                        TmpH = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height;
                    }

                    this.Left = TmpL;
                    this.Top = TmpT;
                    this.Width = TmpW;
                    this.Height = TmpH;


                    lblleft1.Text = ss[17];
                    lblRight1.Text = ss[19];


                    // After a successful read the left pane gets SelColor and the right
                    // NonSelCoor, marking the left pane active; without the file both keep their
                    // earlier backgrounds.
                    lvLinks1.BackColor = SelColor;
                    lvRechts1.BackColor = NonSelCoor;

                }
                catch (Exception ex)
                {
                }
            }

            SetLvIconSate();
        }





        /// <summary>
        /// Returns the language name from the second line of xShredder.ini in WorkDir, or English
        /// when the file is absent or cannot be read, including when it has fewer than two lines.
        /// </summary>
        private string SetSprache()
        {
            if (!File.Exists(WorkDir + "xShredder.ini"))
            {
                return "English";
            }
            else
            {
                try
                {
                    String[] Line = File.ReadAllLines(WorkDir + "xShredder.ini");
                    return Line[1];
                }
                catch (Exception ex)
                {
                    return "English";
                }

            }
        }

    }
}
