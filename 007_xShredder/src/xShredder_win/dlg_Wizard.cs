/*
 * Runs a three-step cleanup wizard: an info page, a checkbox tree of locations, and a settings
 * page that starts the shredding run. btnNext_Click calls InitFiles, which fills treeView1 with
 * five category nodes in a fixed order, each filled by one Init method with path child nodes that
 * carry the category's image index. treeView1_NodeMouseClick relies on that order and those
 * indices to cascade check states. btnShredd_Click copies every checked path into lsbSfiles, and
 * for recycle-bin entries the drive root into lsbRecyler. button1_Click then shreds files through
 * FileShredder, empties and recreates folders, and clears recycle bins. The static
 * FileShredder.StopDiskShredder flag, set by button2, Escape or closing, is tested between items
 * to end the run early.
 */
using Fileutils.Security;
using ShellExtension;
using SystemImagelist = ShellExtension.SystemImagelist;
using System;
using System.IO;
using System.Windows.Forms;

namespace xShredder_win
{
    public partial class dlg_Wizard : System.Windows.Forms.Form
    {

        /// <summary>
        /// Static like the fields below it, so the text source, the chosen settings and the
        /// shredder are shared by every instance of the dialog and kept between openings; every
        /// caption comes from a Load_Language call with Language and a numeric text id.
        /// </summary>
        public static Class_Language.Language Sprache = new Class_Language.Language();
        /// <summary>
        /// Last chosen index of CBMethode1; btnShredd_Click writes it back into the combo box and
        /// CBMethode1_SelectedIndexChanged updates it.
        /// </summary>
        public static short cbMethode = 0;
        /// <summary>
        /// Index written into cbFblock1 when step 3 opens; that assignment raises
        /// cbFblock1_SelectedIndexChanged, which derives File_Block from it.
        /// </summary>
        public static short fBlock = 0;
        /// <summary>
        /// Used by InitTrash to get the number of files in each drive's recycle bin.
        /// </summary>
        public static ShellExtension.Recycler Papierkorb = new ShellExtension.Recycler();
        /// <summary>
        /// One shredder shared by every method here; its StopDiskShredder flag is the stop signal
        /// tested by each loop in button1_Click.
        /// </summary>
        public static Fileutils.Security.Shredder FileShredder = new Fileutils.Security.Shredder();
        public static string Work_Dir;
        /// <summary>
        /// Folder prefix for the reboot list: button1_Click appends "Reboot.reboot" straight onto
        /// it, so it must end with a separator.
        /// </summary>
        public static string User_Dir;
        public static string Language;
        /// <summary>
        /// Start states for Shredd1, Shredd2 and Shredd3, copied into the check boxes each time
        /// step 3 opens.
        /// </summary>
        public bool sh1 = false;
        public bool sh2 = false;
        public bool sh3 = false;
        /// <summary>
        /// Block size handed to ShredFile and ShredDirectory; only cbFblock1_SelectedIndexChanged
        /// assigns it.
        /// </summary>
        public static Fileutils.Security.Shredder.File_Block File_Block;
        public bool StartShredder = false;
        public dlg_Wizard()
        {
            InitializeComponent();
        }
        #region "Form1"
        /// <summary>
        /// Sets up step 1 when the form loads: loads all captions and shows the info page. label3
        /// holds the current step number and label5 the step count of 3.
        /// </summary>
        private void dlg_Wizard_Load(object sender, System.EventArgs e)
        {
            // Docking panelInfo to Fill lets the info page cover the content area; the Back and
            // Next handlers switch between it and panelSelect through Visible.
            panelInfo.Dock = DockStyle.Fill;
            Text = Sprache.Load_Language(Language, 600);
            btnExit.Text = Sprache.Load_Language(Language, 601);
            btnNext.Text = Sprache.Load_Language(Language, 602);
            btnBack.Text = Sprache.Load_Language(Language, 603);
            btnShredd.Text = Sprache.Load_Language(Language, 604);

            this.label1.Text = Sprache.Load_Language(Language, 600);
            this.label2.Text = Sprache.Load_Language(Language, 605);
            this.label3.Text = Sprache.Load_Language(Language, 606) + " 1 ";
            this.label4.Text = Sprache.Load_Language(Language, 607);
            this.propShredder.Text = Sprache.Load_Language(Language, 615);
            this.label6.Text = Sprache.Load_Language(Language, 35);
            this.label7.Text = Sprache.Load_Language(Language, 36);
            this.Shredd1.Text = Sprache.Load_Language(Language, 38);
            this.Shredd2.Text = Sprache.Load_Language(Language, 39);
            this.Shredd3.Text = Sprache.Load_Language(Language, 40);
            this.button1.Text = Sprache.Load_Language(Language, 616);
            this.button2.Text = Sprache.Load_Language(Language, 21);
            this.label5.Text = "3";
        }
        #endregion
        #region "Button"
        #region "Exit"

        private void btnExit_Click(object sender, System.EventArgs e)
        {
            // Closing raises FormClosing, which also sets the stop flag for any running loop.
            this.Close();
        }
        #endregion
        #region "next"
        /// <summary>
        /// Step 2: hides the info page, shows the selection tree and rebuilds it from the current
        /// disk state on every visit.
        /// </summary>
        private void btnNext_Click(object sender, System.EventArgs e)
        {

            this.label3.Text = Sprache.Load_Language(Language, 606) + " 2 ";
            this.label4.Text = Sprache.Load_Language(Language, 607);
            this.label5.Text = "3";

            panelInfo.Visible = false;
            panelSelect.Visible = true;
            // All three navigation buttons stay off while InitFiles scans folders; afterwards Back
            // and Shredd are enabled and Next stays off, since step 2 leads on through Shredd.
            btnBack.Enabled = false;
            btnNext.Enabled = false;
            btnShredd.Enabled = false;
            InitFiles();
            btnBack.Enabled = true;
            btnNext.Enabled = false;
            btnShredd.Enabled = true;
        }
        #endregion
        #region "Ini Files"
        /// <summary>
        /// Adds one checked child per page file found at the root of a non-network drive, with its
        /// size in the tooltip.
        /// </summary>
        private void InitMemory(TreeNode Node)
        {
            int count;
            string Memory = "Pagefile.sys";
            // GetLogicalDrives returns roots such as "C:\", so appending the file name gives
            // "C:\Pagefile.sys" with no extra separator.
            string[] Drivers = Directory.GetLogicalDrives();

            for (count = 0; count < Drivers.Length; count++)
            {
                DriveInfo d = new DriveInfo(Drivers[count]);

                // Only network drives are skipped; fixed and removable drives are all probed.
                if (d.DriveType != DriveType.Network)
                {
                    if (File.Exists(Drivers[count] + Memory))
                    {
                        long file_length = new FileInfo(Drivers[count] + Memory).Length;

                        // The category becomes checked as soon as one page file is found; with
                        // none it keeps its unchecked default and gets no children.
                        Node.Checked = true;
                        // Add(key, text, image, selectedImage): the key is the category caption
                        // and the node text is the full path, which InitEraserFiles later reads
                        // back as the item to shred.
                        Node.Nodes.Add(Sprache.Load_Language(Language, 610), (Drivers[count] + Memory), 2, 2);
                        Node.Nodes[Node.Nodes.Count - 1].Checked = true;
                        // Tooltip is the text from Switch_to_fileSize for the file length, two
                        // spaces, then the full path.
                        Node.Nodes[Node.Nodes.Count - 1].ToolTipText = FileShredder.Switch_to_fileSize(file_length) + "  " + Drivers[count] + Memory;

                    }
                }
            }

        }
        /// <summary>
        /// Adds one checked child for each drive whose recycle bin reports at least one file,
        /// pointing at that drive's recycle folder.
        /// </summary>
        private void InitTrash(TreeNode Node)
        {
            //  Windows XP:\Recycler; Windows drüber:\recycled; USB-Stick:\RECYCLED und \Recycle.bin
            string WIN_NT_RECYLER = "RECYCLER";
            string WIN_NT_RECYCLED = "Recycled";
            string WIN_XP_RECYCLED = "Recycle.bin";
            string WIN_NT6_RECYCLE = "$RECYCLE.BIN";
            string strDateipfad = "";

            string[] Drivers = Directory.GetLogicalDrives();

            for (var i = 0; i < Drivers.Length; i++)
            {
                // Drives whose recycle bin reports zero files get no child node.
                int fileCount = Papierkorb.GetFilesInRecycler((Drivers[i]));
                if (fileCount > 0)
                {
                    // The four folder names are probed in this order and each hit overwrites
                    // strDateipfad, so the last existing one wins: a drive holding both RECYCLER
                    // and $RECYCLE.BIN yields a child for $RECYCLE.BIN.
                    string p1 = Drivers[i] + WIN_NT_RECYLER;

                    if (Directory.Exists(p1))
                    {
                        strDateipfad = p1;
                    }
                    string p2 = Drivers[i] + WIN_NT_RECYCLED;
                    if (Directory.Exists(p2))
                    {
                        strDateipfad = p2;
                    }

                    //'Windows XP USB
                    string p3 = Drivers[i] + WIN_XP_RECYCLED;
                    if (Directory.Exists(p3))
                    {
                        strDateipfad = p3;
                    }
                    string p4 = Drivers[i] + WIN_NT6_RECYCLE;
                    if (Directory.Exists(p4))
                    {
                        strDateipfad = p4;
                    }
                    GetFileCount(strDateipfad);
                    Node.Checked = true;
                    Node.Nodes.Add(Sprache.Load_Language(Language, 608), strDateipfad, 1, 1);
                    Node.Nodes[Node.Nodes.Count - 1].Checked = true;
                    // The tooltip shows the count reported by Papierkorb, not a count from walking
                    // the folder.
                    Node.Nodes[Node.Nodes.Count - 1].ToolTipText = System.Convert.ToString(fileCount) + Sprache.Load_Language(Language, 609);
                }
            }

        }
        /// <summary>
        /// Returns how many files a folder holds, subfolders included, using the shredder's own
        /// file listing.
        /// </summary>
        private long GetFileCount(string SourceDir)
        {
            string[] files = null;

            try
            {
                DirectoryInfo dir2Store = new DirectoryInfo(SourceDir);
                // Any exception, such as a missing folder or denied access, makes the count 0, so
                // callers treat that folder as empty.
                files = FileShredder.GetFiles(dir2Store, "*.*", System.IO.SearchOption.AllDirectories);
                return files.LongLength;

            }
            catch (Exception)
            {
                return 0;
            }
        }
        /// <summary>
        /// Adds child nodes for up to four temporary folders: the profile Temp folder, the Windows
        /// Temp and Prefetch folders, and on non-XP systems the local Temp folder from the shell.
        /// </summary>
        private void InitTempDirs(TreeNode Node)
        {
            string Tempdir;
            //'The directory that the application specified as the temporary folder.

            Tempdir = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData);
            // Takes the parent of the local application-data folder: "C:\Users\x\AppData\Local"
            // gives "C:\Users\x\AppData", and the next step makes "C:\Users\x\AppData\Temp".
            Tempdir = System.IO.Path.GetDirectoryName(Tempdir);
            // A result of three characters or fewer, such as "C:\", is left as it is, so no
            // doubled separator is built.
            if (Tempdir.Length > 3)
            {   //Windows root directory (ex. "C:\\Windows" or "g:\WTS_Temp\WinNT or W7").
                Tempdir = Tempdir + "\\Temp";
            }
            // Only existing folders get a child; GetFileCount runs twice per folder, once for the
            // check state and once for the tooltip.
            if (System.IO.Directory.Exists(Tempdir))
            {
                Node.Checked = true;
                Node.Nodes.Add(Sprache.Load_Language(Language, 611), Tempdir, 3, 3);
                // A folder with no files is added unchecked, so InitEraserFiles skips it unless
                // the user ticks it.
                if (GetFileCount(Tempdir) > 0)
                {
                    Node.Nodes[Node.Nodes.Count - 1].Checked = true;
                }
                else
                {
                    Node.Nodes[Node.Nodes.Count - 1].Checked = false;
                }
                Node.Nodes[Node.Nodes.Count - 1].ToolTipText = GetFileCount(Tempdir).ToString() + Sprache.Load_Language(Language, 612) + "\n" + Tempdir;
            }
            // The system folder's parent is the Windows folder: "C:\Windows\System32" becomes
            // "C:\Windows", then "C:\Windows\Temp".
            Tempdir = System.Environment.GetFolderPath(System.Environment.SpecialFolder.System);
            // GetFolderPath returns an empty string when the folder is not available; the guard
            // keeps GetDirectoryName away from it, and the empty path then fails Directory.Exists.
            if (Tempdir != "") Tempdir = System.IO.Path.GetDirectoryName(Tempdir);
            if (Tempdir.Length > 3)
            {   //Windows root directory (ex. "C:\\Windows" or "g:\WTS_Temp\WinNT or W7").
                Tempdir = Tempdir + "\\Temp";
            }
            if (System.IO.Directory.Exists(Tempdir))
            {
                Node.Checked = true;
                Node.Nodes.Add(Sprache.Load_Language(Language, 611), Tempdir, 3, 3);
                if (GetFileCount(Tempdir) > 0)
                {
                    Node.Nodes[Node.Nodes.Count - 1].Checked = true;
                }
                else
                {
                    Node.Nodes[Node.Nodes.Count - 1].Checked = false;
                }
                Node.Nodes[Node.Nodes.Count - 1].ToolTipText = GetFileCount(Tempdir).ToString() + Sprache.Load_Language(Language, 612) + "\n" + Tempdir;
            }
            // Same derivation as above but for the Prefetch folder, e.g. "C:\Windows\Prefetch";
            // button1_Click handles any path containing "Prefetch" in a separate pre-pass.
            Tempdir = System.Environment.GetFolderPath(System.Environment.SpecialFolder.System);
            if (Tempdir != "") Tempdir = System.IO.Path.GetDirectoryName(Tempdir);
            if (Tempdir.Length > 3)
            {   //Windows root directory (ex. "C:\\Windows" or "g:\WTS_Temp\WinNT or W7").
                Tempdir = Tempdir + "\\Prefetch";
            }
            if (System.IO.Directory.Exists(Tempdir))
            {
                Node.Checked = true;
                Node.Nodes.Add(Sprache.Load_Language(Language, 611), Tempdir, 3, 3);
                if (GetFileCount(Tempdir) > 0)
                {
                    Node.Nodes[Node.Nodes.Count - 1].Checked = true;
                }
                else
                {
                    Node.Nodes[Node.Nodes.Count - 1].Checked = false;
                }
                Node.Nodes[Node.Nodes.Count - 1].ToolTipText = GetFileCount(Tempdir).ToString() + Sprache.Load_Language(Language, 612) + "\n" + Tempdir;
            }
            // Major version 5 is the Windows 2000 and XP family; on every other version the
            // shell's CSIDL_LOCAL_APPDATA path plus "\Temp" is added too, e.g.
            // "C:\Users\x\AppData\Local\Temp".
            if (Environment.OSVersion.Version.Major != 5)
            {
                ShellFolders f = new ShellFolders();
                Tempdir = f.ShGetFolder(ShellFolders.SpecialFolderCSIDL.CSIDL_LOCAL_APPDATA);
                if (Tempdir.Length > 3)
                {
                    Tempdir = Tempdir + "\\Temp";
                }
                if (System.IO.Directory.Exists(Tempdir))
                {
                    Node.Checked = true;
                    Node.Nodes.Add(Sprache.Load_Language(Language, 611), Tempdir, 3, 3);
                    if (GetFileCount(Tempdir) > 0)
                    {
                        Node.Nodes[Node.Nodes.Count - 1].Checked = true;
                    }
                    else
                    {
                        Node.Nodes[Node.Nodes.Count - 1].Checked = false;
                    }
                    Node.Nodes[Node.Nodes.Count - 1].ToolTipText = GetFileCount(Tempdir).ToString() + Sprache.Load_Language(Language, 612) + "\n" + Tempdir;
                }
            }



        }

        /// <summary>
        /// Adds the recent-documents folder as one child, checked only when it holds files.
        /// </summary>
        private void InitRecent(TreeNode Node)
        {
            string Recentdir; //'The directory that contains the user's most recently used documents.
            Recentdir = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Recent);
            if (System.IO.Directory.Exists(Recentdir))
            {
                Node.Checked = true;
                Node.Nodes.Add(Sprache.Load_Language(Language, 613), Recentdir, 4, 4);
                if (GetFileCount(Recentdir) > 0)
                {
                    Node.Nodes[Node.Nodes.Count - 1].Checked = true;
                }
                else
                {
                    Node.Nodes[Node.Nodes.Count - 1].Checked = false;
                }
                Node.Nodes[Node.Nodes.Count - 1].ToolTipText = GetFileCount(Recentdir).ToString() + " " + Sprache.Load_Language(Language, 612) + "\n" + Recentdir;
            }
        }
        /// <summary>
        /// Adds up to six browser-related folders: the internet cache, cookies, history, and three
        /// folders beside the roaming application-data folder.
        /// </summary>
        private void InitInternet(TreeNode Node)
        {
            string strInternetdir, strCookiedir, strHistorydir, strIECachedir, strIETldCachedir, strPrivacIEdir;
            // Each folder below follows the same pattern: added only if it exists, checked only if
            // GetFileCount finds files, tooltip with count and path.
            strInternetdir = System.Environment.GetFolderPath(System.Environment.SpecialFolder.InternetCache);
            if (System.IO.Directory.Exists(strInternetdir))
            {
                Node.Checked = true;
                Node.Nodes.Add(Sprache.Load_Language(Language, 614), strInternetdir, 5, 5);
                if (GetFileCount(strInternetdir) > 0)
                {
                    Node.Nodes[Node.Nodes.Count - 1].Checked = true;
                }
                else
                {
                    Node.Nodes[Node.Nodes.Count - 1].Checked = false;
                }
                Node.Nodes[Node.Nodes.Count - 1].ToolTipText = GetFileCount(strInternetdir).ToString() + " " + Sprache.Load_Language(Language, 612) + "\n" + strInternetdir;
            }
            strCookiedir = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Cookies);
            if (System.IO.Directory.Exists(strCookiedir))
            {
                Node.Checked = true;
                Node.Nodes.Add(Sprache.Load_Language(Language, 614), strCookiedir, 5, 5);
                if (GetFileCount(strCookiedir) > 0)
                {
                    Node.Nodes[Node.Nodes.Count - 1].Checked = true;
                }
                else
                {
                    Node.Nodes[Node.Nodes.Count - 1].Checked = false;
                }
                Node.Nodes[Node.Nodes.Count - 1].ToolTipText = GetFileCount(strCookiedir).ToString() + " " + Sprache.Load_Language(Language, 612) + "\n" + strCookiedir;
            }
            strHistorydir = System.Environment.GetFolderPath(System.Environment.SpecialFolder.History);
            if (System.IO.Directory.Exists(strHistorydir))
            {
                Node.Checked = true;
                Node.Nodes.Add(Sprache.Load_Language(Language, 614), strHistorydir, 5, 5);
                if (GetFileCount(strHistorydir) > 0)
                {
                    Node.Nodes[Node.Nodes.Count - 1].Checked = true;
                }
                else
                {
                    Node.Nodes[Node.Nodes.Count - 1].Checked = false;
                }
                Node.Nodes[Node.Nodes.Count - 1].ToolTipText = GetFileCount(strHistorydir).ToString() + " " + Sprache.Load_Language(Language, 612) + "\n" + strHistorydir;
            }
            // Parent of the roaming application-data folder: "C:\Users\x\AppData\Roaming" becomes
            // "C:\Users\x\AppData", so the folder probed is "C:\Users\x\AppData\IECompatCache".
            strIECachedir = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
            strIECachedir = System.IO.Path.GetDirectoryName(strIECachedir);
            if (strIECachedir.Length > 3)
            {
                strIECachedir = strIECachedir + "\\IECompatCache";
            }
            if (System.IO.Directory.Exists(strIECachedir))
            {
                Node.Checked = true;
                Node.Nodes.Add(Sprache.Load_Language(Language, 614), strIECachedir, 5, 5);
                if (GetFileCount(strIECachedir) > 0)
                {
                    Node.Nodes[Node.Nodes.Count - 1].Checked = true;
                }
                else
                {
                    Node.Nodes[Node.Nodes.Count - 1].Checked = false;
                }
                Node.Nodes[Node.Nodes.Count - 1].ToolTipText = GetFileCount(strIECachedir).ToString() + " " + Sprache.Load_Language(Language, 612) + "\n" + strIECachedir;
            }
            // Same parent as above, with "IETldCache" appended.
            strIETldCachedir = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
            strIETldCachedir = System.IO.Path.GetDirectoryName(strIETldCachedir);
            if (strIETldCachedir.Length > 3)
            {
                strIETldCachedir = strIETldCachedir + "\\IETldCache";
            }
            if (System.IO.Directory.Exists(strIETldCachedir))
            {
                Node.Checked = true;
                Node.Nodes.Add(Sprache.Load_Language(Language, 614), strIETldCachedir, 5, 5);
                if (GetFileCount(strIETldCachedir) > 0)
                {
                    Node.Nodes[Node.Nodes.Count - 1].Checked = true;
                }
                else
                {
                    Node.Nodes[Node.Nodes.Count - 1].Checked = false;
                }
                Node.Nodes[Node.Nodes.Count - 1].ToolTipText = GetFileCount(strIETldCachedir).ToString() + " " + Sprache.Load_Language(Language, 612) + "\n" + strIETldCachedir;
            }
            // Same parent as above, with "PrivacIE" appended.
            strPrivacIEdir = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
            strPrivacIEdir = System.IO.Path.GetDirectoryName(strPrivacIEdir);
            if (strPrivacIEdir.Length > 3)
            {
                strPrivacIEdir = strPrivacIEdir + "\\PrivacIE";
            }
            if (System.IO.Directory.Exists(strPrivacIEdir))
            {
                Node.Checked = true;
                Node.Nodes.Add(Sprache.Load_Language(Language, 614), strPrivacIEdir, 5, 5);
                if (GetFileCount(strPrivacIEdir) > 0)
                {
                    Node.Nodes[Node.Nodes.Count - 1].Checked = true;
                }
                else
                {
                    Node.Nodes[Node.Nodes.Count - 1].Checked = false;
                }
                Node.Nodes[Node.Nodes.Count - 1].ToolTipText = GetFileCount(strPrivacIEdir).ToString() + " " + Sprache.Load_Language(Language, 612) + "\n" + strPrivacIEdir;

            }
        }
        /// <summary>
        /// Rebuilds the selection tree: a root node, then one category per location type filled by
        /// its Init method, with progressBar1 stepping from 10 to 60 and the wait cursor shown
        /// meanwhile.
        /// </summary>
        private void InitFiles()
        {
            this.UseWaitCursor = true;
            progressBar1.Value = 0;
            // DoEvents lets the form repaint before the scan blocks the UI thread.
            Application.DoEvents();
            progressBar1.Visible = true;
            // Clearing first makes each visit to step 2 start from an empty tree.
            treeView1.Nodes.Clear();
            treeView1.Nodes.Add("xShredder");
            treeView1.Nodes[0].ImageIndex = 0;
            progressBar1.Value = 10;
            // Categories go in as trash, page file, temp, recent, internet, at indices 0 to 4 with
            // images 1 to 5; treeView1_NodeMouseClick matches exactly these pairs, so the order
            // and images must stay in step.
            treeView1.Nodes[0].Nodes.Add(Sprache.Load_Language(Language, 608), Sprache.Load_Language(Language, 608), 1, 1);
            // The category key equals its caption, so Nodes[key] finds the node just added and
            // hands it to the filler.
            InitTrash(treeView1.Nodes[0].Nodes[Sprache.Load_Language(Language, 608)]);
            progressBar1.Value = 20;
            treeView1.Nodes[0].Nodes.Add(Sprache.Load_Language(Language, 610), Sprache.Load_Language(Language, 610), 2, 2);
            InitMemory(treeView1.Nodes[0].Nodes[Sprache.Load_Language(Language, 610)]);
            progressBar1.Value = 30;
            treeView1.Nodes[0].Nodes.Add(Sprache.Load_Language(Language, 611), Sprache.Load_Language(Language, 611), 3, 3);
            InitTempDirs(treeView1.Nodes[0].Nodes[Sprache.Load_Language(Language, 611)]);
            progressBar1.Value = 40;
            treeView1.Nodes[0].Nodes.Add(Sprache.Load_Language(Language, 613), Sprache.Load_Language(Language, 613), 4, 4);
            InitRecent(treeView1.Nodes[0].Nodes[Sprache.Load_Language(Language, 613)]);
            progressBar1.Value = 50;
            treeView1.Nodes[0].Nodes.Add(Sprache.Load_Language(Language, 614), Sprache.Load_Language(Language, 614), 5, 5);
            InitInternet(treeView1.Nodes[0].Nodes[Sprache.Load_Language(Language, 614)]);
            progressBar1.Value = 60;
            // Expanding every node shows all path children so their checkboxes can be changed.
            treeView1.ExpandAll();
            progressBar1.Value = 100;
            progressBar1.Visible = false;
            this.UseWaitCursor = false;
        }
        #endregion
        #region "Back"
        /// <summary>
        /// Back to step 1: restores the info page and the navigation buttons to their start states.
        /// </summary>
        private void btnBack_Click(object sender, System.EventArgs e)
        {
            this.label3.Text = Sprache.Load_Language(Language, 606) + " 1 ";
            this.label4.Text = Sprache.Load_Language(Language, 607);
            this.label5.Text = "3";
            panelInfo.Visible = true;
            panelSelect.Visible = false;
            btnBack.Enabled = false;
            btnNext.Enabled = true;
            btnShredd.Enabled = false;
            btnExit.Enabled = true;
            // Hiding propShredder brings step 2 back to the tree, because the group box docks over
            // treeView1 inside panelSelect.
            propShredder.Visible = false;
        }
        #endregion
        #region "Shredder"
        /// <summary>
        /// Applies a check state to the tree below treeNode: image 0 means everything, any other
        /// image means only the category with that image and its children.
        /// </summary>
        private void Sel_DeSelect(TreeNode treeNode, bool OK, int ImageIndex)
        {
            foreach (TreeNode TN in treeNode.Nodes)
            {
                // The root was clicked: every category and all its children get the new state.
                if (ImageIndex == 0)
                {
                    TN.Checked = OK;
                    for (int i = 0; i < TN.Nodes.Count; i++)
                    {

                        TN.Nodes[i].Checked = OK;
                    }

                }
                else if (ImageIndex > 0)
                {
                    // Any single-category change unchecks the root node, whatever state is being
                    // applied.
                    treeView1.Nodes[0].Checked = false;
                    if (TN.ImageIndex == ImageIndex)
                    {
                        TN.Checked = OK;
                        for (int i = 0; i < TN.Nodes.Count; i++)
                        {
                            // Children carry their category's image index from the Init methods,
                            // so this test matches all of a category's children.
                            if (TN.Nodes[i].ImageIndex == ImageIndex)
                            {
                                TN.Nodes[i].Checked = OK;
                            }
                        }

                    }

                }
            }

        }
        /// <summary>
        /// Rebuilds both work lists for the run from the current check states of the tree.
        /// </summary>
        private void InitEraserFiles(TreeNode treeNode)
        {
            lsbSfiles.Items.Clear();
            lsbRecyler.Items.Clear();
            treeView1.ExpandAll();
            // Only the second tree level is read: a category's own checkbox does not matter, only
            // its path children's.
            foreach (TreeNode TN in treeNode.Nodes)
            {
                for (int i = 0; i < TN.Nodes.Count; i++)
                {
                    // Wenn Datei zum löschen markiert 
                    if (TN.Nodes[i].Checked == true)
                    {
                        // The node text is the full path set by the Init methods; for a
                        // recycle-bin child the drive root, e.g. "D:\" from "D:\$RECYCLE.BIN", is
                        // also stored for ClearRecycler.
                        lsbSfiles.Items.Add(TN.Nodes[i].Text);
                        // Wenn es sich um Papierkorb handelt.
                        if (TN.Nodes[i].ImageIndex == 1)
                        {
                            //remember Recylerpfade
                            lsbRecyler.Items.Add(System.IO.Directory.GetDirectoryRoot(TN.Nodes[i].Text));
                        }
                    }
                }
            }
        }
        #endregion
        #region "Treeview1"
        /// <summary>
        /// Cascades a click on the root or on one of the five categories to the nodes below it; a
        /// category matches only when its index and image agree with the order InitFiles uses.
        /// </summary>
        private void treeView1_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {

            //' alles markieren
            if (e.Node.ImageIndex == 0)
            {
                //' hier wird TreeView1.Nodes(0) ausgeführt und alle Knoten Checked
                Sel_DeSelect(treeView1.Nodes[0], e.Node.Checked, e.Node.ImageIndex);
            }
            else
            {
                //' Papierkorb
                if (e.Node.Index == 0 && e.Node.ImageIndex == 1)
                {
                    Sel_DeSelect(treeView1.Nodes[0], e.Node.Checked, e.Node.ImageIndex);
                }
                //' Auslagerungsdateien
                if (e.Node.Index == 1 && e.Node.ImageIndex == 2)
                {
                    Sel_DeSelect(treeView1.Nodes[0], e.Node.Checked, e.Node.ImageIndex);
                }
                //' temporär Verzeichnisse
                if (e.Node.Index == 2 && e.Node.ImageIndex == 3)
                {
                    Sel_DeSelect(treeView1.Nodes[0], e.Node.Checked, e.Node.ImageIndex);
                }
                // 'letze Dateien markieren
                if (e.Node.Index == 3 && e.Node.ImageIndex == 4)
                {
                    Sel_DeSelect(treeView1.Nodes[0], e.Node.Checked, e.Node.ImageIndex);
                }
                // 'Internetprgramme
                if (e.Node.Index == 4 && e.Node.ImageIndex == 5)
                {
                    Sel_DeSelect(treeView1.Nodes[0], e.Node.Checked, e.Node.ImageIndex);
                }

            }
        }
        #endregion
        #region "Shredd"
        /// <summary>
        /// Step 3: shows the settings group over the tree, restores the stored settings and fills
        /// the work lists; Back stays usable and Exit is turned off.
        /// </summary>
        private void btnShredd_Click(object sender, System.EventArgs e)
        {
            btnBack.Enabled = true;
            btnExit.Enabled = false;
            btnNext.Enabled = false;
            btnShredd.Enabled = false;

            this.label3.Text = Sprache.Load_Language(Language, 606) + " 3 ";
            this.label4.Text = Sprache.Load_Language(Language, 607);
            this.label5.Text = "3";

            propShredder.Visible = true;
            propShredder.Dock = DockStyle.Fill;
            // Assigning the stored indices fires the SelectedIndexChanged handlers when the index
            // changes, which is how File_Block gets its first value; on a first visit fBlock 0
            // selects 512 bytes.
            CBMethode1.SelectedIndex = cbMethode;
            cbFblock1.SelectedIndex = fBlock;
            Shredd1.Checked = sh1;
            Shredd2.Checked = sh2;
            Shredd3.Checked = sh3;
            // Reads the tree as it stands now, so returning to step 2 and changing checks takes
            // effect on the next visit.
            InitEraserFiles(treeView1.Nodes[0]);


        }
        /// <summary>
        /// Indices 0 to 7 map to 512 through 65536 bytes, doubling each step, and index 8 maps to
        /// Auto, matching the item order in cbFblock1.
        /// </summary>
        private void cbFblock1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbFblock1.SelectedIndex == 0)
            {
                File_Block = Fileutils.Security.Shredder.File_Block._512_Byte;
            }

            if (cbFblock1.SelectedIndex == 1)
            {
                File_Block = Fileutils.Security.Shredder.File_Block._1024_Byte;
            }
            if (cbFblock1.SelectedIndex == 2)
            {
                File_Block = Fileutils.Security.Shredder.File_Block._2048_Byte;
            }
            if (cbFblock1.SelectedIndex == 3)
            {
                File_Block = Fileutils.Security.Shredder.File_Block._4096_Byte;
            }
            if (cbFblock1.SelectedIndex == 4)
            {
                File_Block = Fileutils.Security.Shredder.File_Block._8192_Byte;
            }
            if (cbFblock1.SelectedIndex == 5)
            {
                File_Block = Fileutils.Security.Shredder.File_Block._16384_Byte;
            }
            if (cbFblock1.SelectedIndex == 6)
            {
                File_Block = Fileutils.Security.Shredder.File_Block._32768_Byte;
            }
            if (cbFblock1.SelectedIndex == 7)
            {
                File_Block = Fileutils.Security.Shredder.File_Block._65536_Byte;
            }
            if (cbFblock1.SelectedIndex == 8)
            {
                File_Block = Fileutils.Security.Shredder.File_Block.Auto;
            }

        }
        /// <summary>
        /// Keeps the choice in the static field so the next opening of step 3 restores it.
        /// </summary>
        private void CBMethode1_SelectedIndexChanged(object sender, EventArgs e)
        {
            cbMethode = (short)CBMethode1.SelectedIndex;
        }
        // Appends a file that could not be shredded now, and the method meant for it, to the list of
        // files to destroy after a reboot: two lines per file, its path and the method name.
        private void MakeRebootFiles(string file, string listFile, Fileutils.Security.Shredder.ShredMethod method)
        {
            // AppendAllText creates the list file if it is absent; a failed "C:\x\a.tmp" under
            // Gutmann adds the line "C:\x\a.tmp" and then "Gutmann".
            File.AppendAllText(listFile, file + Environment.NewLine + method.ToString() + Environment.NewLine);
        }


        /// <summary>
        /// The shredding run: maps the chosen method, locks the settings, then does a Prefetch
        /// pre-pass, a file pass, a folder pass and a recycle-bin pass, unlocks the controls and
        /// closes the wizard.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            #region "Var"
            // Stays the enum default when the selected index is outside 0 to 12, such as -1 with
            // nothing selected.
            Fileutils.Security.Shredder.ShredMethod code = default(Fileutils.Security.Shredder.ShredMethod);

            int zaehler3;
            string xFile = "";

            FileInfo datei1 = null;
            FileInfo datei2 = null;
            DirectoryInfo datei3 = null;

            int counter;
            long dateisumme;
            int itemIndex;
            int count;
            SystemImagelist.GetFileInfos gfi;
            string UsersPrefetch;
            string[] Dateien;
            #endregion
            lsbRecyler.Visible = false;
            lsbSfiles.Visible = false;
            UsersPrefetch = "";
            #region "Wahl Methode"
            // Indices follow the entries of CBMethode1 in order, from the one-pass default at 0 to
            // the 35-pass entry at 12; the list and this chain must change together.
            int sel = CBMethode1.SelectedIndex;
            if (sel == 0)
            {
                code = Fileutils.Security.Shredder.ShredMethod.Zero;
            }
            else if (sel == 1)
            {
                code = Fileutils.Security.Shredder.ShredMethod.HmgIS5Baseline;
            }
            else if (sel == 2)
            {
                code = Fileutils.Security.Shredder.ShredMethod.Russian;
            }
            else if (sel == 3)
            {
                code = Fileutils.Security.Shredder.ShredMethod.USAFAfssi;
            }
            else if (sel == 4)
            {
                code = Fileutils.Security.Shredder.ShredMethod.HmgIS5Enchanced;
            }
            else if (sel == 5)
            {
                code = Fileutils.Security.Shredder.ShredMethod.USDoD5220;
            }
            else if (sel == 6)
            {
                code = Fileutils.Security.Shredder.ShredMethod.USArmyAR380;
            }
            else if (sel == 7)
            {
                code = Fileutils.Security.Shredder.ShredMethod.German;
            }
            else if (sel == 8)
            {
                code = Fileutils.Security.Shredder.ShredMethod.Canadian_RCMP_OPS_II;
            }
            else if (sel == 9)
            {
                code = Fileutils.Security.Shredder.ShredMethod.USDoD5220Enchanced;
            }
            else if (sel == 10)
            {
                code = Fileutils.Security.Shredder.ShredMethod.Schneier;
            }
            else if (sel == 11)
            {
                code = Fileutils.Security.Shredder.ShredMethod.GutmannLite;
            }
            else if (sel == 12)
            {
                code = Fileutils.Security.Shredder.ShredMethod.Gutmann;
            }

            #endregion
            // The settings are locked and the stop button enabled for the run; the block at the
            // end re-enables them.
            this.UseWaitCursor = true;
            progressBar1.Visible = true;
            progressBar1.Value = 0;
            button1.Enabled = false;
            button2.Enabled = true;
            btnBack.Enabled = false;
            cbFblock1.Enabled = false;
            CBMethode1.Enabled = false;
            Shredd1.Enabled = false;
            Shredd2.Enabled = false;
            Shredd3.Enabled = false;
            long gesamt_Dateisumme = 0;


            // Cleared first, since a stop from an earlier run, Escape or a close would otherwise
            // end this run before its first item.
            FileShredder.StopDiskShredder = false;
            gfi = new SystemImagelist.GetFileInfos();
            int f;
            if (Shredd1.Checked == false)
                f = 0;
            else
                f = 1;
            // Shredd1 sets the walk depth for folders: unchecked lists only the folder's own
            // files, checked lists every subfolder too.
            System.IO.SearchOption Sub = f == 0 ? System.IO.SearchOption.TopDirectoryOnly : System.IO.SearchOption.AllDirectories;

            Recycler recycletest = new Recycler();
            zaehler3 = 0;
            string[] tempFiles = new string[1];
            tempFiles[0] = "*.*";

            #region "Shredder.Test 1"
            // Pre-pass over Prefetch folders: each existing one is shredded whole and then
            // recreated, and any exception is swallowed so the other entries still run.
            for (counter = 0; counter < lsbSfiles.Items.Count; counter++)
            {
                try
                {
                    // Prefetch mit etwas speziellen behandeln !
                    if (lsbSfiles.Items[counter].ToString().Contains("Prefetch"))
                    {
                        // Im Ordner 'Prefetch' befindet sich immer die Datei 'Layout.ini', aber schreibgeschützt
                        if (Directory.Exists(lsbSfiles.Items[counter].ToString()))
                        {
                            UsersPrefetch = lsbSfiles.Items[counter].ToString();
                            datei3 = new DirectoryInfo(UsersPrefetch);
                            FileShredder.ShredDirectory(datei3, code, progressBar2, File_Block, Fileutils.Security.Shredder.Is_Disk_shredder.No);
                            System.IO.Directory.CreateDirectory(UsersPrefetch);
                        }

                    }
                }
                catch (Exception)
                {
                }

            }
            // UsersPrefetch holds the last Prefetch path found; what remains in it is handed to
            // MoveToRecycler as a "\*.*" pattern.
            if (Directory.Exists(UsersPrefetch))
            {
                if (UsersPrefetch.Length > 3)
                {
                    UsersPrefetch = UsersPrefetch + "\\*.*";
                }
                recycletest.MoveToRecycler(UsersPrefetch, 19);

            }
            // Main pass: both the file test and the folder test run for every entry, and the loop
            // ends early once StopDiskShredder is set.
            for (counter = 0; counter < lsbSfiles.Items.Count && !(FileShredder.StopDiskShredder); counter++)
            {
                // progressBar1 gets the ProzentSatz value for entries done out of entries listed;
                // progressBar2 is handed to ShredFile.
                progressBar1.Value = FileShredder.ProzentSatz(lsbSfiles.Items.Count, counter + 1);

                if (System.IO.File.Exists(lsbSfiles.Items[counter].ToString()))
                {
                    try
                    {
                        // xFile is set before any shredding so the catch block knows which path to
                        // write to the reboot list.
                        datei1 = new FileInfo(lsbSfiles.Items[counter].ToString());
                        //' den ganzen  Pfad nach Namen abspeichern, falls ein Fehler entsteht...
                        xFile = datei1.FullName;
                        label9.Text = FileShredder.Switch_to_fileSize(datei1.Length);
                        label10.Text = "[" + gfi.TypeName(datei1.FullName) + "]  " + gfi.DisplayName(datei1.FullName);
                        FileShredder.ShredFile(datei1, code, progressBar2, File_Block, Fileutils.Security.Shredder.Is_Disk_shredder.No, 0);
                        // The running total only grows after ShredFile returns, so a file that
                        // throws is not counted in label8.
                        gesamt_Dateisumme = gesamt_Dateisumme + datei1.Length;
                        label8.Text = FileShredder.Switch_to_fileSize(gesamt_Dateisumme);
                    }
                    catch (Exception)
                    {
                        // A file that throws goes to the reboot list only when Shredd3 is checked;
                        // otherwise it is skipped without notice.
                        if (Shredd3.Checked)
                        {
                            MakeRebootFiles(xFile, User_Dir + "Reboot.reboot", code);
                        }
                    }
                }

                // 'wenn directory
                if (System.IO.Directory.Exists(lsbSfiles.Items[counter].ToString()))
                {

                    datei3 = new DirectoryInfo(lsbSfiles.Items[counter].ToString());


                    // The pattern "*" with Sub decides whether nested files are included; Dateien
                    // holds the paths in the order GetFiles returns them.
                    Dateien = FileShredder.GetFiles(datei3, "*", Sub);
                    dateisumme = Dateien.LongLength;

                    for (zaehler3 = 0; zaehler3 < dateisumme && !(FileShredder.StopDiskShredder); zaehler3++)
                    {
                        // While a folder is processed, progressBar1 tracks files within that
                        // folder rather than entries in the list.
                        progressBar1.Value = FileShredder.ProzentSatz(dateisumme, zaehler3 + 1);

                        try
                        {
                            datei2 = new FileInfo(Dateien[zaehler3]);
                            //' den ganzen  Pfad nach Namen abspeichern, falls ein Fehler entsteht...
                            xFile = datei2.FullName;
                            label9.Text = FileShredder.Switch_to_fileSize(datei2.Length);
                            label10.Text = "[" + gfi.TypeName(datei2.FullName) + "]  " + gfi.DisplayName(datei2.FullName);
                            FileShredder.ShredFile(datei2, code, progressBar2, File_Block, Fileutils.Security.Shredder.Is_Disk_shredder.No, 0);
                            gesamt_Dateisumme = gesamt_Dateisumme + datei2.Length;
                            label8.Text = FileShredder.Switch_to_fileSize(gesamt_Dateisumme);
                        }
                        catch (Exception)
                        {
                            if (Shredd3.Checked)
                            {
                                MakeRebootFiles(xFile, User_Dir + "Reboot.reboot", code);
                            }
                        }


                    }

                }

            }

            #endregion
            #region "Verzeichnis"
            // Folder pass: each listed folder is removed by ShredEmptyDirectory and then
            // recreated, so the location itself remains, empty; failures are ignored folder by
            // folder.
            for (itemIndex = 0; itemIndex < lsbSfiles.Items.Count && !(FileShredder.StopDiskShredder); itemIndex++)
            {
                if (Directory.Exists(lsbSfiles.Items[itemIndex].ToString()))
                {
                    try
                    {
                        FileShredder.ShredEmptyDirectory(lsbSfiles.Items[itemIndex].ToString(), true);
                        System.IO.Directory.CreateDirectory(lsbSfiles.Items[itemIndex].ToString());
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            #endregion
            #region "Recyler"

            // Recycle-bin pass: each drive root gathered by InitEraserFiles has its bin emptied
            // with no confirmation dialog and no sound.
            Recycler test = new Recycler();
            count = 0;
            if (0 < lsbRecyler.Items.Count)
            {
                // The outer count check keeps the do-while from reading index 0 of an empty list.
                do
                {
                    if (FileShredder.StopDiskShredder)
                        break;
                    test.ClearRecycler(lsbRecyler.Items[count].ToString(), ShellExtension.Recycler.RemptyFlags.SHERB_NOCONFIRMATION | ShellExtension.Recycler.RemptyFlags.SHERB_NOSOUND);
                    count = count + 1;
                } while (count < lsbRecyler.Items.Count);
            }
            #endregion
            // Puts every control back to its pre-run state, then closes the wizard, which raises
            // FormClosing and sets the stop flag.
            btnBack.Enabled = true;
            btnExit.Enabled = true;
            button1.Enabled = true;
            button2.Enabled = false;
            progressBar1.Visible = false;

            progressBar1.Style = ProgressBarStyle.Blocks;
            progressBar2.Style = ProgressBarStyle.Blocks;
            progressBar2.Value = 0;
            progressBar1.Value = 0;
            cbFblock1.Enabled = true;
            CBMethode1.Enabled = true;
            Shredd1.Enabled = true;
            Shredd2.Enabled = true;
            Shredd3.Enabled = true;
            this.UseWaitCursor = false;
            Close();
        }


        /// <summary>
        /// Stop request: the loops in button1_Click test the flag before each next entry, file or
        /// drive, and then stop.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            FileShredder.StopDiskShredder = true;
            button1.Enabled = true;
        }
        #endregion
        #region "Schließen"
        /// <summary>
        /// Setting the flag on close makes any loop still running stop the next time it checks.
        /// </summary>
        private void dlg_Wizard_FormClosing(object sender, FormClosingEventArgs e)
        {
            FileShredder.StopDiskShredder = true;
        }
        /// <summary>
        /// KeyPreview is on for this form, so Escape reaches this handler even while a child
        /// control has focus; it acts the same as button2.
        /// </summary>
        private void dlg_Wizard_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                FileShredder.StopDiskShredder = true;
                button1.Enabled = true;
            }

        }
        #endregion
    }
        #endregion
}
