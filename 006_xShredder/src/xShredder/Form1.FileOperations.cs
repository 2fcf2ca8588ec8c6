/*
 * Event handlers for a two-pane file window: a left list lvLinks1 showing the folder in lblleft1
 * and a right list lvRechts1 showing the folder in lblRight1. File system watcher events keep each
 * list's rows and its size and count labels in step with the disk; buttons and menus copy, move,
 * delete, rename and shred the selected rows through ShellExtension helpers and dialogs;
 * favourites are kept one folder per line in xExplorer.Favorites under WorkDir. Each list's
 * BackColor doubles as the active-pane marker: the pane showing SelColor is the one several menu
 * commands act on.
 */
using System;
using System.IO;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using System.ComponentModel;
using Microsoft.Win32;
using ShellExtension;
using System.Diagnostics.CodeAnalysis;

namespace xShredder
{
    public partial class Form1 : System.Windows.Forms.Form
    {

        /// <summary>
        /// Adds a row for a newly created entry in the left folder, then recomputes the folder
        /// total. Rows carry, in order, type, size, attributes and "created - last accessed" times;
        /// the Renamed handlers write SubItems 1 to 4 by that order, so both must change together.
        /// Folders show size 0. A path that vanishes before the checks adds no row but still
        /// refreshes the labels.
        /// </summary>
        private void FileWatchLinks1_Created(object sender, System.IO.FileSystemEventArgs e)
        {
            this.lvLinks1.BeginUpdate();
            ShellExtension.SystemImagelist.GetFileInfos ImageInfos = new ShellExtension.SystemImagelist.GetFileInfos();
            if (System.IO.Directory.Exists(e.FullPath))
            {
                System.IO.DirectoryInfo dirinfo = new System.IO.DirectoryInfo(e.FullPath);
                if (dirinfo.Exists)
                {
                    System.Windows.Forms.ListViewItem it = new System.Windows.Forms.ListViewItem();
                    this.SetImageListLv(dirinfo.FullName, this.ShellLinks1, it);
                    this.SetImageListLv(dirinfo.FullName, this.ShellLinks2, it);
                    it.Text = dirinfo.Name;
                    it.SubItems.Add(ImageInfos.TypeName(dirinfo.FullName));
                    it.SubItems.Add(fShrdder.Switch_to_fileSize(0L));
                    it.SubItems.Add(fShrdder.Format_DirAttrib(dirinfo));
                    it.ForeColor = System.Drawing.Color.Blue;
                    it.SubItems.Add(dirinfo.CreationTime.ToString() + "  -  " + dirinfo.LastAccessTime.ToString());
                    // The row joins the group keyed by the localized text of entry 62 for the
                    // current language, and files use entry 63, so the groups must have been
                    // created with these same texts as keys.
                    this.lvLinks1.Groups[Lng.Load_Language(this.Sprache, 62)].Items.Add(it);
                    this.lvLinks1.Items.Add(it);
                }
            }
            if (System.IO.File.Exists(e.FullPath))
            {
                System.IO.FileInfo finfo = new System.IO.FileInfo(e.FullPath);
                if (finfo.Exists)
                {
                    System.Windows.Forms.ListViewItem it = new System.Windows.Forms.ListViewItem();
                    this.SetImageListLv(finfo.FullName, this.ShellLinks1, it);
                    this.SetImageListLv(finfo.FullName, this.ShellLinks2, it);
                    it.Text = finfo.Name;
                    it.SubItems.Add(ImageInfos.TypeName(finfo.FullName));
                    it.SubItems.Add(fShrdder.Switch_to_fileSize(finfo.Length));
                    it.SubItems.Add(fShrdder.Format_FileAttrib(finfo));
                    it.ForeColor = System.Drawing.Color.Blue;
                    it.SubItems.Add(finfo.CreationTime.ToString() + "  -  " + finfo.LastAccessTime.ToString());
                    this.lvLinks1.Groups[Lng.Load_Language(this.Sprache, 63)].Items.Add(it);
                    this.lvLinks1.Items.Add(it);
                }
            }
            // The total sums only rows that are files directly in the shown folder; folders add
            // nothing. Example: rows a.txt of 10 bytes, b.txt of 5 bytes and one folder give 15
            // bytes, formatted by Switch_to_fileSize for lblMb1.
            long AllSizeFolder = 0L;
            string myPath = this.lblleft1.Text;
            if (!myPath.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                myPath += "\\";
            }
            foreach (System.Windows.Forms.ListViewItem currentLi in this.lvLinks1.Items)
            {
                if (System.IO.File.Exists(myPath + currentLi.Text))
                {
                    System.IO.FileInfo myfinfo = new System.IO.FileInfo(myPath + currentLi.Text);
                    AllSizeFolder += myfinfo.Length;
                }
            }
            this.lvLinks1.EndUpdate();
            this.lblMb1.Text = fShrdder.Switch_to_fileSize(AllSizeFolder);
            // The count covers every row, folders included, followed by the localized text of
            // entry 140.
            this.lblFiles1.Text = this.lvLinks1.Items.Count.ToString() + " " + Lng.Load_Language(this.Sprache, 140);
        }

        /// <summary>
        /// Mirror of FileWatchLinks1_Created for the right pane: same row layout, groups and
        /// totals, but using lvRechts1, lblRight1, the ShellRechts image lists, lblMb2 and
        /// lblFile2.
        /// </summary>
        private void FileWatchRechts1_Created(object sender, System.IO.FileSystemEventArgs e)
        {
            this.lvRechts1.BeginUpdate();
            ShellExtension.SystemImagelist.GetFileInfos ImageInfos = new ShellExtension.SystemImagelist.GetFileInfos();
            if (System.IO.Directory.Exists(e.FullPath))
            {
                System.IO.DirectoryInfo dirinfo = new System.IO.DirectoryInfo(e.FullPath);
                if (dirinfo.Exists)
                {
                    System.Windows.Forms.ListViewItem it = new System.Windows.Forms.ListViewItem();
                    this.SetImageListLv(dirinfo.FullName, this.ShellRechts1, it);
                    this.SetImageListLv(dirinfo.FullName, this.ShellRechts2, it);
                    it.Text = dirinfo.Name;
                    it.SubItems.Add(ImageInfos.TypeName(dirinfo.FullName));
                    it.SubItems.Add(fShrdder.Switch_to_fileSize(0L));
                    it.SubItems.Add(fShrdder.Format_DirAttrib(dirinfo));
                    it.ForeColor = System.Drawing.Color.Blue;
                    it.SubItems.Add(dirinfo.CreationTime.ToString() + "  -  " + dirinfo.LastAccessTime.ToString());
                    this.lvRechts1.Groups[Lng.Load_Language(this.Sprache, 62)].Items.Add(it);
                    this.lvRechts1.Items.Add(it);
                }
            }
            if (System.IO.File.Exists(e.FullPath))
            {
                System.IO.FileInfo finfo = new System.IO.FileInfo(e.FullPath);
                if (finfo.Exists)
                {
                    System.Windows.Forms.ListViewItem it = new System.Windows.Forms.ListViewItem();
                    this.SetImageListLv(finfo.FullName, this.ShellRechts1, it);
                    this.SetImageListLv(finfo.FullName, this.ShellRechts2, it);
                    it.Text = finfo.Name;
                    it.SubItems.Add(ImageInfos.TypeName(finfo.FullName));
                    it.SubItems.Add(fShrdder.Switch_to_fileSize(finfo.Length));
                    it.SubItems.Add(fShrdder.Format_FileAttrib(finfo));
                    it.ForeColor = System.Drawing.Color.Blue;
                    it.SubItems.Add(finfo.CreationTime.ToString() + "  -  " + finfo.LastAccessTime.ToString());
                    this.lvRechts1.Groups[Lng.Load_Language(this.Sprache, 63)].Items.Add(it);
                    this.lvRechts1.Items.Add(it);
                }
            }
            long AllSizeFolder = 0L;
            string myPath = this.lblRight1.Text;
            if (!myPath.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                myPath += "\\";
            }
            foreach (System.Windows.Forms.ListViewItem currentLi in this.lvRechts1.Items)
            {
                if (System.IO.File.Exists(myPath + currentLi.Text))
                {
                    System.IO.FileInfo myfinfo = new System.IO.FileInfo(myPath + currentLi.Text);
                    AllSizeFolder += myfinfo.Length;
                }
            }
            this.lvRechts1.EndUpdate();
            this.lblMb2.Text = fShrdder.Switch_to_fileSize(AllSizeFolder);
            this.lblFile2.Text = this.lvRechts1.Items.Count.ToString() + " " + Lng.Load_Language(this.Sprache, 140);
        }

        /// <summary>
        /// Finds the row whose folder plus text equals the old path, ignoring case, and updates it
        /// in place. A renamed folder only gets its new text from e.Name; a renamed file gets a
        /// fresh icon and all four detail columns. The loop stops at the first match, so at most
        /// one row changes.
        /// </summary>
        private void FileWatchLinks1_Renamed(object sender, System.IO.RenamedEventArgs e)
        {
            string MyPath = this.lblleft1.Text;
            if (!MyPath.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                MyPath += Path.DirectorySeparatorChar;
            }
            string buf = "";
            ShellExtension.SystemImagelist.GetFileInfos ImageInfos = new ShellExtension.SystemImagelist.GetFileInfos();
            this.lvLinks1.BeginUpdate();
            foreach (System.Windows.Forms.ListViewItem currentLi in this.lvLinks1.Items)
            {
                buf = MyPath + currentLi.Text;
                // Example: folder C:\Data becomes C:\Data\ above, plus row text Old.txt gives
                // c:\data\old.txt, which matches an e.OldFullPath of C:\DATA\Old.txt once both are
                // lowered.
                if (buf.ToLower() == e.OldFullPath.ToLower())
                {
                    if (System.IO.Directory.Exists(e.FullPath))
                    {
                        currentLi.Text = e.Name;
                    }
                    if (System.IO.File.Exists(e.FullPath))
                    {
                        System.IO.FileInfo myfinfo = new System.IO.FileInfo(e.FullPath);
                        currentLi.Text = myfinfo.Name;
                        this.SetImageListLv(myfinfo.FullName, this.ShellLinks1, currentLi);
                        this.SetImageListLv(myfinfo.FullName, this.ShellLinks2, currentLi);
                        currentLi.ForeColor = System.Drawing.Color.Blue;
                        currentLi.SubItems[1].Text = ImageInfos.TypeName(myfinfo.FullName);
                        currentLi.SubItems[2].Text = fShrdder.Switch_to_fileSize(myfinfo.Length);
                        currentLi.SubItems[3].Text = fShrdder.Format_FileAttrib(myfinfo);
                        currentLi.SubItems[4].Text = myfinfo.CreationTime.ToString() + "  -  " + myfinfo.LastAccessTime.ToString();
                        break;
                    }
                    break;
                }
            }
            this.lvLinks1.EndUpdate();
        }

        /// <summary>
        /// Right-pane twin of FileWatchLinks1_Renamed, working on lvRechts1 and lblRight1.
        /// </summary>
        private void FileWatchRechts1_Renamed(object sender, System.IO.RenamedEventArgs e)
        {
            string MyPath = this.lblRight1.Text;
            if (!MyPath.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                MyPath += Path.DirectorySeparatorChar;
            }
            string buf = "";
            ShellExtension.SystemImagelist.GetFileInfos ImageInfos = new ShellExtension.SystemImagelist.GetFileInfos();
            this.lvRechts1.BeginUpdate();
            foreach (System.Windows.Forms.ListViewItem currentLi in this.lvRechts1.Items)
            {
                buf = MyPath + currentLi.Text;
                if (buf.ToLower() == e.OldFullPath.ToLower())
                {
                    if (System.IO.Directory.Exists(e.FullPath))
                    {
                        currentLi.Text = e.Name;
                    }
                    if (System.IO.File.Exists(e.FullPath))
                    {
                        System.IO.FileInfo myfinfo = new System.IO.FileInfo(e.FullPath);
                        currentLi.Text = myfinfo.Name;
                        this.SetImageListLv(myfinfo.FullName, this.ShellRechts1, currentLi);
                        this.SetImageListLv(myfinfo.FullName, this.ShellRechts2, currentLi);
                        currentLi.ForeColor = System.Drawing.Color.Blue;
                        currentLi.SubItems[1].Text = ImageInfos.TypeName(myfinfo.FullName);
                        currentLi.SubItems[2].Text = fShrdder.Switch_to_fileSize(myfinfo.Length);
                        currentLi.SubItems[3].Text = fShrdder.Format_FileAttrib(myfinfo);
                        currentLi.SubItems[4].Text = myfinfo.CreationTime.ToString() + "  -  " + myfinfo.LastAccessTime.ToString();
                        break;
                    }
                    break;
                }
            }
            this.lvRechts1.EndUpdate();
        }

        /// <summary>
        /// Removes rows whose text equals the deleted name, ignoring case, then recomputes the left
        /// pane's byte total and row count. Size reads that throw are skipped, so an entry that
        /// disappears during the loop just adds nothing.
        /// </summary>
        private void FileWatchLinks1_Deleted(object sender, System.IO.FileSystemEventArgs e)
        {
            string MyPath = this.lblleft1.Text;
            if (!MyPath.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                MyPath += "\\";
            }
            this.lvLinks1.BeginUpdate();
            foreach (System.Windows.Forms.ListViewItem currentLi in this.lvLinks1.Items)
            {
                if (e.Name.ToLower() == currentLi.Text.ToLower())
                {
                    currentLi.Remove();
                }
            }
            long AllSizeFolder = 0L;
            foreach (System.Windows.Forms.ListViewItem currentLi in this.lvLinks1.Items)
            {
                if (System.IO.File.Exists(MyPath + currentLi.Text))
                {
                    try
                    {
                        System.IO.FileInfo myfinfo = new System.IO.FileInfo(MyPath + currentLi.Text);
                        AllSizeFolder += myfinfo.Length;
                    }
                    catch (System.Exception)
                    {
                    }
                }
            }
            this.lvLinks1.EndUpdate();
            this.lblMb1.Text = fShrdder.Switch_to_fileSize(AllSizeFolder);
            this.lblFiles1.Text = this.lvLinks1.Items.Count.ToString() + " " + Lng.Load_Language(this.Sprache, 140);
        }

        /// <summary>
        /// Right-pane twin of FileWatchLinks1_Deleted, updating lvRechts1, lblMb2 and lblFile2.
        /// </summary>
        private void FileWatchRechts1_Deleted(object sender, System.IO.FileSystemEventArgs e)
        {
            string MyPath = this.lblRight1.Text;
            if (!MyPath.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                MyPath += "\\";
            }
            this.lvRechts1.BeginUpdate();
            foreach (System.Windows.Forms.ListViewItem currentLi in this.lvRechts1.Items)
            {
                if (e.Name.ToLower() == currentLi.Text.ToLower())
                {
                    currentLi.Remove();
                }
            }
            long AllSizeFolder = 0L;
            foreach (System.Windows.Forms.ListViewItem currentLi in this.lvRechts1.Items)
            {
                if (System.IO.File.Exists(MyPath + currentLi.Text))
                {
                    try
                    {
                        System.IO.FileInfo myfinfo = new System.IO.FileInfo(MyPath + currentLi.Text);
                        AllSizeFolder += myfinfo.Length;
                    }
                    catch (System.Exception)
                    {
                    }
                }
            }
            this.lvRechts1.EndUpdate();
            this.lblMb2.Text = fShrdder.Switch_to_fileSize(AllSizeFolder);
            this.lblFile2.Text = this.lvRechts1.Items.Count.ToString() + " " + Lng.Load_Language(this.Sprache, 140);
        }

        /// <summary>
        /// Shared by the copy and move buttons: joins Sourcepath, which those button handlers end
        /// with a separator, to each selected row's text and hands the array, the target folder,
        /// the mode and this window's handle to ShellOperations.CopyAndMoveTo. With no selection
        /// nothing happens. Afterwards the source list gets focus and SelColor, marking it as the
        /// active pane.
        /// </summary>
        private void Fileoperation(System.Windows.Forms.ListView lv, int Modus, string Sourcepath, string DestPath)
        {
            if (lv.SelectedItems.Count == 0)
            {
                return;
            }
            // cnt walks the array in the order SelectedItems returns, so Sources holds exactly one
            // path per selected row.
            string[] Sources = new string[lv.SelectedItems.Count];
            long cnt = 0L;
            foreach (System.Windows.Forms.ListViewItem currentLi in lv.SelectedItems)
            {
                Sources[cnt] = Sourcepath + currentLi.Text;
                cnt += 1L;
            }
            ShellExtension.ShellOperations myoperation = new ShellExtension.ShellOperations();
            myoperation.CopyAndMoveTo(Sources, DestPath, Modus, this.Handle);
            lv.Focus();
            lv.BackColor = this.SelColor;
        }

        /// <summary>
        /// Copies the left selection into the right pane's folder; btnCopyRight1, btnCut1 and
        /// btnCut2 differ only in direction and in passing FO_MOVE instead of FO_COPY.
        /// </summary>
        private void btnCopyLeft1_Click(object sender, System.EventArgs e)
        {
            string Sourcepath = this.lblleft1.Text;
            if (!Sourcepath.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                Sourcepath += "\\";
            }
            string destPath = this.lblRight1.Text;
            this.Fileoperation(this.lvLinks1, ShellExtension.ShellOperations.FO_COPY, Sourcepath, destPath);
        }

        private void btnCopyRight1_Click(object sender, System.EventArgs e)
        {
            string Sourcepath = this.lblRight1.Text;
            if (!Sourcepath.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                Sourcepath += "\\";
            }
            string destPath = this.lblleft1.Text;
            this.Fileoperation(this.lvRechts1, ShellExtension.ShellOperations.FO_COPY, Sourcepath, destPath);
        }

        private void btnCut1_Click(object sender, System.EventArgs e)
        {
            string Sourcepath = this.lblleft1.Text;
            if (!Sourcepath.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                Sourcepath += "\\";
            }
            string destPath = this.lblRight1.Text;
            this.Fileoperation(this.lvLinks1, ShellExtension.ShellOperations.FO_MOVE, Sourcepath, destPath);
        }

        private void btnCut2_Click(object sender, System.EventArgs e)
        {
            string Sourcepath = this.lblRight1.Text;
            if (!Sourcepath.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                Sourcepath += "\\";
            }
            string destPath = this.lblleft1.Text;
            this.Fileoperation(this.lvRechts1, ShellExtension.ShellOperations.FO_MOVE, Sourcepath, destPath);
        }

        /// <summary>
        /// Sends the selected rows to ShellOperations.ToRecycler with the given mode. Folder paths
        /// get a trailing backslash, files do not; example: folder Docs under C:\Data\ becomes
        /// C:\Data\Docs\, file a.txt becomes C:\Data\a.txt. An empty selection returns at once;
        /// afterwards the list is focused and marked active with SelColor.
        /// </summary>
        private void DeleteInTotrash(System.Windows.Forms.ListView lv, string SouceDir, int Modus)
        {
            if (lv.SelectedItems.Count == 0)
            {
                return;
            }
            string[] SouceFiles = new string[lv.SelectedItems.Count];
            long cnt = 0L;
            foreach (System.Windows.Forms.ListViewItem currentLi in lv.SelectedItems)
            {
                if (System.IO.Directory.Exists(SouceDir + currentLi.Text))
                {
                    string buf = SouceDir + currentLi.Text;
                    if (!buf.EndsWith("\\"))
                    {
                        buf += "\\";
                    }
                    SouceFiles[cnt] = buf;
                }
                else
                {
                    SouceFiles[cnt] = SouceDir + currentLi.Text;
                }
                cnt += 1L;
            }
            ShellExtension.ShellOperations myoperation = new ShellExtension.ShellOperations();
            myoperation.ToRecycler(SouceFiles, Modus, this.Handle);
            lv.Focus();
            lv.BackColor = this.SelColor;
        }

        /// <summary>
        /// The trash entries pass mode 67 and the delete entries mnuDel1 and mnuDel2 pass mode 3;
        /// apart from that value and the pane, the four handlers are the same.
        /// </summary>
        private void mnuTrash1_Click(object sender, System.EventArgs e)
        {
            string Sourcepath = this.lblleft1.Text;
            if (!Sourcepath.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                Sourcepath += "\\";
            }
            this.DeleteInTotrash(this.lvLinks1, Sourcepath, 67);
        }

        private void mnuTrash2_Click(object sender, System.EventArgs e)
        {
            string Sourcepath = this.lblRight1.Text;
            if (!Sourcepath.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                Sourcepath += "\\";
            }
            this.DeleteInTotrash(this.lvRechts1, Sourcepath, 67);
        }

        private void mnuDel1_Click(object sender, System.EventArgs e)
        {
            string Sourcepath = this.lblleft1.Text;
            if (!Sourcepath.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                Sourcepath += "\\";
            }
            this.DeleteInTotrash(this.lvLinks1, Sourcepath, 3);
        }

        private void mnuDel2_Click(object sender, System.EventArgs e)
        {
            string Sourcepath = this.lblRight1.Text;
            if (!Sourcepath.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                Sourcepath += "\\";
            }
            this.DeleteInTotrash(this.lvRechts1, Sourcepath, 3);
        }

        /// <summary>
        /// Enter opens the first selected row through ExecLinks; Backspace goes up one level only
        /// when the folder text is longer than three characters, so a three-character root such as
        /// C:\ stays put.
        /// </summary>
        private void lvLinks1_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return && this.lvLinks1.SelectedItems.Count > 0)
            {
                this.ExecLinks(this.lvLinks1.SelectedItems[0]);
            }
            if (e.KeyCode == System.Windows.Forms.Keys.Back && this.lblleft1.Text.Length > 3)
            {
                this.UpLeft1_Click(sender, e);
            }
        }

        private void lvRechts1_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // While label editing is switched on for this list, key presses are ignored here
            // entirely, so neither Enter nor Backspace navigates.
            if (this.lvRechts1.LabelEdit)
            {
                return;
            }
            if (e.KeyCode == System.Windows.Forms.Keys.Return && this.lvRechts1.SelectedItems.Count > 0)
            {
                this.ExecRechts(this.lvRechts1.SelectedItems[0]);
            }
            if (e.KeyCode == System.Windows.Forms.Keys.Back && this.lblRight1.Text.Length > 3)
            {
                this.UpRight1_Click(sender, e);
            }
        }

        /// <summary>
        /// Records the left pane in GetSource before starting, and only for a left-button drag; the
        /// drop handlers read GetSource to tell which side the drag came from. The first selected
        /// row is passed as the drag data.
        /// </summary>
        private void lvLinks1_ItemDrag(object sender, System.Windows.Forms.ItemDragEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                this.GetSource = Form1.LvSouce.ssLeft;
                this.lvLinks1.DoDragDrop(this.lvLinks1.SelectedItems[0], System.Windows.Forms.DragDropEffects.Move);
            }
        }

        /// <summary>
        /// Allows a drop only while the two panes show different folders, compared ignoring case;
        /// of the two assignments, All is the one that takes effect. When the folders match, the
        /// effect is left as it was.
        /// </summary>
        private void lvRechts1_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
        {
            if (this.lblRight1.Text.ToLower() != this.lblleft1.Text.ToLower())
            {
                e.Effect = System.Windows.Forms.DragDropEffects.Scroll;
                e.Effect = System.Windows.Forms.DragDropEffects.All;
            }
        }

        /// <summary>
        /// Records the right pane in GetSource; the data passed is the list view itself, and the
        /// drop handlers do not read the data but use GetSource instead.
        /// </summary>
        private void lvRechts1_ItemDrag(object sender, System.Windows.Forms.ItemDragEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                this.GetSource = Form1.LvSouce.ssRight;
                this.lvRechts1.DoDragDrop(this.lvRechts1, System.Windows.Forms.DragDropEffects.Move);
            }
        }

        private void lvLinks1_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
        {
            if (this.lblRight1.Text.ToLower() != this.lblleft1.Text.ToLower())
            {
                e.Effect = System.Windows.Forms.DragDropEffects.Scroll;
                e.Effect = System.Windows.Forms.DragDropEffects.All;
            }
        }

        /// <summary>
        /// A drop here copies the left selection through btnCopyLeft1_Click, whatever effect was
        /// requested, and only when the drag started on the left and the folders differ; a drag
        /// that starts and ends on the same pane does nothing.
        /// </summary>
        private void lvRechts1_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            System.EventArgs myEvent = new System.EventArgs();
            if (this.lblRight1.Text.ToLower() != this.lblleft1.Text.ToLower() && this.GetSource == Form1.LvSouce.ssLeft)
            {
                this.btnCopyLeft1_Click(sender, myEvent);
            }
        }

        private void lvLinks1_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            System.EventArgs myEvent = new System.EventArgs();
            if (this.lblleft1.Text.ToLower() != this.lblRight1.Text.ToLower() && this.GetSource == Form1.LvSouce.ssRight)
            {
                this.btnCopyRight1_Click(sender, myEvent);
            }
        }

        /// <summary>
        /// Starts the given path with Process.Start; the parent handle lets error dialogs open over
        /// this window, and any exception is shown in a message box captioned xExplorer instead of
        /// propagating.
        /// </summary>
        private void ExecuteFile(string fname)
        {
            System.Diagnostics.Process myproc = new System.Diagnostics.Process();
            myproc.StartInfo.FileName = fname;
            myproc.StartInfo.ErrorDialogParentHandle = this.Handle;
            try
            {
                myproc.Start();
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(this, ex.Message, "xExplorer", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Clicking a folder label starts that folder path itself through ExecuteFile.
        /// </summary>
        private void lblRight1_Click(object sender, System.EventArgs e)
        {
            this.ExecuteFile(this.lblRight1.Text);
        }

        private void lblleft1_Click(object sender, System.EventArgs e)
        {
            this.ExecuteFile(this.lblleft1.Text);
        }

        /// <summary>
        /// Nothing happens without a selection; otherwise dlgRename gets the language, the list,
        /// its folder and the second image list, and runs modally.
        /// </summary>
        private void btnRename1_Click(object sender, System.EventArgs e)
        {
            if (this.lvLinks1.SelectedItems.Count == 0)
            {
                return;
            }
            dlgRename m = new dlgRename(this.Sprache, this.lvLinks1, this.lblleft1.Text, this.ShellLinks2);
            m.ShowDialog(this);
        }

        private void btnRename2_Click(object sender, System.EventArgs e)
        {
            if (this.lvRechts1.SelectedItems.Count == 0)
            {
                return;
            }
            dlgRename m = new dlgRename(this.Sprache, this.lvRechts1, this.lblRight1.Text, this.ShellRechts2);
            m.ShowDialog(this);
        }

        /// <summary>
        /// Fills the shredder dialog's list with the selected rows of lv. A selected folder becomes
        /// one checked "*.*" row in a group named after the folder itself, a file becomes a checked
        /// row in its parent folder's group. The last column holds the folder with a trailing
        /// backslash, and CheckIsExistsLvItem on folder plus name stops the same entry from being
        /// added twice. The start button and mnuBegin1 are enabled only when the list ends up
        /// non-empty.
        /// </summary>
        private void InsertFilesInToTrash(System.Windows.Forms.ListView lv, string sourcePath, dlgTrash Trash)
        {
            ShellExtension.SystemImagelist.GetFileInfos ImageInfos = new ShellExtension.SystemImagelist.GetFileInfos();
            if (!sourcePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                sourcePath += "\\";
            }
            foreach (System.Windows.Forms.ListViewItem currentLi in lv.SelectedItems)
            {
                if (System.IO.Directory.Exists(sourcePath + currentLi.Text))
                {
                    System.IO.DirectoryInfo dirinfo = new System.IO.DirectoryInfo(sourcePath + currentLi.Text);
                    string dirname = dirinfo.FullName;
                    if (!dirname.EndsWith("\\"))
                    {
                        dirname += "\\";
                    }
                    Trash.listView1.Groups.Add(dirinfo.FullName, dirinfo.FullName);
                    // Example: selecting folder C:\Data\Old checks for C:\Data\Old\*.*, while
                    // selecting file a.txt in C:\Data checks for C:\Data\a.txt.
                    if (!Trash.CheckIsExistsLvItem(dirname + "*.*"))
                    {
                        System.Windows.Forms.ListViewItem it = new System.Windows.Forms.ListViewItem();
                        Trash.SetImageListLv(dirinfo.FullName, it);
                        it.Checked = true;
                        it.Text = "*.*";
                        it.SubItems.Add(ImageInfos.TypeName(dirinfo.FullName));
                        it.SubItems.Add(fShrdder.Switch_to_fileSize(0L));
                        it.SubItems.Add(fShrdder.Format_DirAttrib(dirinfo));
                        it.SubItems.Add(dirname);
                        Trash.listView1.Groups[dirinfo.FullName].Items.Add(it);
                        Trash.listView1.Items.Add(it);
                    }
                }
                if (System.IO.File.Exists(sourcePath + currentLi.Text))
                {
                    System.IO.FileInfo finfo = new System.IO.FileInfo(sourcePath + currentLi.Text);
                    Trash.listView1.Groups.Add(finfo.DirectoryName, finfo.DirectoryName);
                    string dir = finfo.DirectoryName;
                    if (!dir.EndsWith("\\"))
                    {
                        dir += "\\";
                    }
                    if (!Trash.CheckIsExistsLvItem(dir + currentLi.Text))
                    {
                        System.Windows.Forms.ListViewItem it = new System.Windows.Forms.ListViewItem();
                        Trash.SetImageListLv(finfo.FullName, it);
                        it.Checked = true;
                        it.Text = finfo.Name;
                        it.SubItems.Add(ImageInfos.TypeName(finfo.FullName));
                        it.SubItems.Add(fShrdder.Switch_to_fileSize(finfo.Length));
                        it.SubItems.Add(fShrdder.Format_FileAttrib(finfo));
                        it.SubItems.Add(dir);
                        Trash.listView1.Groups[finfo.DirectoryName].Items.Add(it);
                        Trash.listView1.Items.Add(it);
                    }
                }
            }
            if (Trash.listView1.Items.Count > 0)
            {
                Trash.button2.Enabled = true;
            }
            else
            {
                Trash.button2.Enabled = false;
            }
            Trash.mnuBegin1.Enabled = Trash.button2.Enabled;
        }

        /// <summary>
        /// Opens the shredder dialog for the left selection. It is sized to the primary working
        /// area width minus 120, placed at the bottom and centred; example: a 1920 by 1040 area and
        /// a 400 pixel high dialog give Width 1800, Top 640, Left 60. Language and the settings
        /// from xShredder.ini in WorkDir are applied before the rows are inserted, and the dialog
        /// runs modally with this form as sForm.
        /// </summary>
        private void mnuxShredder1_Click(object sender, System.EventArgs e)
        {
            dlgTrash Trash = new dlgTrash();
            Trash.Width = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width - 120;
            Trash.Top = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height - Trash.Height;
            Trash.Left = (System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width - Trash.Width) / 2;
            Trash.sForm = this;
            Trash.Sprache = this.Sprache;
            Trash.SetLanguage(this.Sprache);
            Trash.IniFilename = this.WorkDir + "xShredder.ini";
            Trash.ReadIni(Trash.IniFilename);
            this.InsertFilesInToTrash(this.lvLinks1, this.lblleft1.Text, Trash);
            Trash.ShowDialog(this);
        }

        /// <summary>
        /// Same as mnuxShredder1_Click, but filled from the right pane's selection and folder.
        /// </summary>
        private void mnuxShredder2_Click(object sender, System.EventArgs e)
        {
            dlgTrash Trash = new dlgTrash();
            Trash.Width = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width - 120;
            Trash.Top = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height - Trash.Height;
            Trash.Left = (System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width - Trash.Width) / 2;
            Trash.sForm = this;
            Trash.Sprache = this.Sprache;
            Trash.SetLanguage(this.Sprache);
            Trash.IniFilename = this.WorkDir + "xShredder.ini";
            Trash.ReadIni(Trash.IniFilename);
            this.InsertFilesInToTrash(this.lvRechts1, this.lblRight1.Text, Trash);
            Trash.ShowDialog(this);
        }

        /// <summary>
        /// Swaps the two folder labels, then reloads both lists from their new folders through
        /// ReadasThreadLinks and ReadasThreadRight.
        /// </summary>
        private void mnuSpwap1_Click(object sender, System.EventArgs e)
        {
            string buf1 = this.lblleft1.Text;
            string buf2 = this.lblRight1.Text;
            this.lblleft1.Text = buf2;
            this.lblRight1.Text = buf1;
            this.ReadasThreadLinks();
            this.ReadasThreadRight();
        }

        private static void AddText(System.IO.TextWriter st, string Value)
        {
            st.WriteLine(Value);
        }

        /// <summary>
        /// Appends forFolder as a new line unless the file already holds a line equal to it
        /// ignoring case; a missing file is created by the appending StreamWriter, which is
        /// disposed even when the write fails. Read or write errors are shown in a message box.
        /// </summary>
        private void WriteFavorites(string fileName, string forFolder)
        {
            try
            {
                bool isFound = false;
                if (System.IO.File.Exists(fileName))
                {
                    string[] myzeilen = System.IO.File.ReadAllLines(fileName);
                    foreach (string s in myzeilen)
                    {
                        if (s.ToLower() == forFolder.ToLower())
                        {
                            isFound = true;
                        }
                    }
                }
                if (!isFound)
                {
                    System.IO.TextWriter tw = new System.IO.StreamWriter(fileName, true);
                    try
                    {
                        Form1.AddText(tw, forFolder);
                    }
                    finally
                    {
                        tw.Dispose();
                    }
                }
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(this, ex.Message, "xExplorer", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Uses the clicked menu item's Name, which ReadFavorites sets to the folder path, and
        /// rewrites xExplorer.Favorites without any line equal to it ignoring case. The ListBox
        /// only collects the kept lines. The menus are rebuilt from the file the next time the edit
        /// menu opens.
        /// </summary>
        private void RemoveFromFavorites(object sender, System.EventArgs e)
        {
            try
            {
                System.Windows.Forms.ToolStripMenuItem myClickedItem = (System.Windows.Forms.ToolStripMenuItem)sender;
                string[] myzeilen = System.IO.File.ReadAllLines(this.WorkDir + "xExplorer.Favorites");
                System.Windows.Forms.ListBox items = new System.Windows.Forms.ListBox();
                foreach (string s in myzeilen)
                {
                    if (s.ToLower() != myClickedItem.Name.ToLower())
                    {
                        items.Items.Add(s);
                    }
                }
                string[] sArray = new string[items.Items.Count];
                int j = 0;
                foreach (string line in items.Items)
                {
                    sArray[j] = line;
                    j++;
                }
                System.IO.File.WriteAllLines(this.WorkDir + "xExplorer.Favorites", sArray);
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(this, ex.Message, "xExplorer", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Rebuilds both favourites submenus from the file: lines are sorted, lines that are not
        /// existing folders are skipped, and each folder gets one entry that opens it and one that
        /// removes it, both named by the path and labelled with its display name. A missing or
        /// unreadable file leaves the menus empty, and each submenu is disabled when it has no
        /// entries.
        /// </summary>
        private void ReadFavorites(string fileName)
        {
            this.FavoOpen1.DropDownItems.Clear();
            this.FavoRemove1.DropDownItems.Clear();
            ShellExtension.SystemImagelist.GetFileInfos ImageInfos = new ShellExtension.SystemImagelist.GetFileInfos();
            try
            {
                if (System.IO.File.Exists(fileName))
                {
                    string[] myzeilen = System.IO.File.ReadAllLines(fileName);
                    System.Array.Sort(myzeilen);
                    foreach (string s in myzeilen)
                    {
                        if (System.IO.Directory.Exists(s))
                        {
                            System.Windows.Forms.ToolStripMenuItem mymnu = new System.Windows.Forms.ToolStripMenuItem();
                            mymnu.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
                            mymnu.Click += new System.EventHandler(this.ClickDirectory);
                            mymnu.Image = this.ShellImage(s);
                            mymnu.Name = s;
                            mymnu.ToolTipText = s;
                            mymnu.Text = ImageInfos.DisplayName(s);
                            this.FavoOpen1.DropDownItems.Add(mymnu);
                            System.Windows.Forms.ToolStripMenuItem mymnu2 = new System.Windows.Forms.ToolStripMenuItem();
                            mymnu2.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
                            mymnu2.Click += new System.EventHandler(this.RemoveFromFavorites);
                            mymnu2.Image = this.ShellImage(s);
                            mymnu2.Name = s;
                            mymnu2.ToolTipText = s;
                            mymnu2.Text = ImageInfos.DisplayName(s);
                            this.FavoRemove1.DropDownItems.Add(mymnu2);
                        }
                    }
                }
            }
            catch (System.Exception)
            {
            }
            if (this.FavoOpen1.DropDownItems.Count == 0)
            {
                this.FavoOpen1.Enabled = false;
            }
            else
            {
                this.FavoOpen1.Enabled = true;
            }
            if (this.FavoRemove1.DropDownItems.Count == 0)
            {
                this.FavoRemove1.Enabled = false;
            }
            else
            {
                this.FavoRemove1.Enabled = true;
            }
        }

        /// <summary>
        /// Runs each time the edit menu opens: enables the filter, select and invert entries from
        /// the pane contents, points FavoSave1's and mnuFolder1's tooltips at the active pane's
        /// folder, and reloads the favourites. When both lists show SelColor the right pane wins,
        /// being checked last; when neither does, the path stays empty.
        /// </summary>
        private void mnuEdit1_DropDownOpening(object sender, System.EventArgs e)
        {
            if (this.cbFilter1.Items.Count == 0)
            {
                this.FileFilter1.Enabled = false;
            }
            else
            {
                this.FileFilter1.Enabled = true;
            }
            if (this.cbFilter2.Items.Count == 0)
            {
                this.FileFilter2.Enabled = false;
            }
            else
            {
                this.FileFilter2.Enabled = true;
            }
            this.AllFolder1.Enabled = this.lvLinksContainFolder;
            this.AllFiles1.Enabled = this.lvLinksContainFile;
            this.FileExt1.Enabled = this.lvLinksContainFile;
            this.AllFolder2.Enabled = this.lvRechtsContainFolder;
            this.AllFiles2.Enabled = this.lvRechtsContainFile;
            this.FileExt2.Enabled = this.lvRechtsContainFile;
            if (this.lvLinks1.Items.Count == 0)
            {
                this.InvertSelection1.Enabled = false;
            }
            else
            {
                this.InvertSelection1.Enabled = true;
            }
            if (this.lvRechts1.Items.Count == 0)
            {
                this.InvertSelection2.Enabled = false;
            }
            else
            {
                this.InvertSelection2.Enabled = true;
            }
            string myPath = "";
            if (this.lvLinks1.BackColor == this.SelColor)
            {
                myPath = this.lblleft1.Text;
            }
            if (this.lvRechts1.BackColor == this.SelColor)
            {
                myPath = this.lblRight1.Text;
            }
            this.FavoSave1.ToolTipText = myPath;
            this.ReadFavorites(this.WorkDir + "xExplorer.Favorites");
            if (this.lvLinks1.BackColor == this.SelColor)
            {
                this.mnuFolder1.ToolTipText = this.lblleft1.Text + " [" + this.mnuFolder1.Text + "]";
            }
            if (this.lvRechts1.BackColor == this.SelColor)
            {
                this.mnuFolder1.ToolTipText = this.lblRight1.Text + " [" + this.mnuFolder1.Text + "]";
            }
        }

        /// <summary>
        /// Creates a folder in the active pane's folder; the dialog also gets mnuFolder1's tooltip,
        /// which the edit menu set to that folder plus the entry text.
        /// </summary>
        private void mnuFolder1_Click(object sender, System.EventArgs e)
        {
            string myPath = "";
            if (this.lvLinks1.BackColor == this.SelColor)
            {
                myPath = this.lblleft1.Text;
            }
            if (this.lvRechts1.BackColor == this.SelColor)
            {
                myPath = this.lblRight1.Text;
            }
            dlgCreateFolder m = new dlgCreateFolder(this.mnuFolder1.ToolTipText, this.Sprache, myPath);
            m.ShowDialog(this);
        }

        /// <summary>
        /// Fixed-pane variant using the left folder; mnuFolder3 does the same for the right folder,
        /// and both still pass mnuFolder1's tooltip.
        /// </summary>
        private void mnuFolder2_Click(object sender, System.EventArgs e)
        {
            string myPath = "";
            myPath = this.lblleft1.Text;
            dlgCreateFolder m = new dlgCreateFolder(this.mnuFolder1.ToolTipText, this.Sprache, myPath);
            m.ShowDialog(this);
        }

        private void mnuFolder3_Click(object sender, System.EventArgs e)
        {
            string myPath = "";
            myPath = this.lblRight1.Text;
            dlgCreateFolder m = new dlgCreateFolder(this.mnuFolder1.ToolTipText, this.Sprache, myPath);
            m.ShowDialog(this);
        }

        /// <summary>
        /// Hovering marks the left pane active by colour and focuses it. With thumbnail view on,
        /// pnlThumb1 moves to splitContainer1.Panel2; each BringToFront puts its control above its
        /// siblings, so the calls run from the lowest to the highest wanted layer and end with
        /// lvLinks1.
        /// </summary>
        private void lvLinks1_MouseEnter(object sender, System.EventArgs e)
        {
            this.lvLinks1.BackColor = this.SelColor;
            this.lvRechts1.BackColor = this.NonSelCoor;
            if (this.thumbView1.Checked && this.pnlThumb1.Parent != this.splitContainer1.Panel2 && this.lvLinks1.BackColor == this.SelColor)
            {
                this.pnlThumb1.Parent = this.splitContainer1.Panel2;
                this.pnlThumb1.BringToFront();
                this.toolStrip2.BringToFront();
                this.lvRechts1.BringToFront();
                this.lvLinks1.BringToFront();
            }
            if (!this.lvLinks1.Focused)
            {
                this.lvLinks1.Focus();
            }
        }

        /// <summary>
        /// Right-pane counterpart: with thumbnail view on, pnlThumb1 moves to
        /// splitContainer1.Panel1 and lvRechts1 ends on top.
        /// </summary>
        private void lvRechts1_MouseEnter(object sender, System.EventArgs e)
        {
            this.lvRechts1.BackColor = this.SelColor;
            this.lvLinks1.BackColor = this.NonSelCoor;
            if (this.thumbView1.Checked && this.pnlThumb1.Parent != this.splitContainer1.Panel1)
            {
                this.pnlThumb1.Parent = this.splitContainer1.Panel1;
                this.pnlThumb1.BringToFront();
                this.toolStrip3.BringToFront();
                this.lvLinks1.BringToFront();
                this.lvRechts1.BringToFront();
            }
            if (!this.lvRechts1.Focused)
            {
                this.lvRechts1.Focus();
            }
        }

        /// <summary>
        /// Saves the active pane's folder to the favourites; with no pane marked by SelColor an
        /// empty path is passed on.
        /// </summary>
        private void FavoSave1_Click(object sender, System.EventArgs e)
        {
            string myPath = "";
            if (this.lvLinks1.BackColor == this.SelColor)
            {
                myPath = this.lblleft1.Text;
            }
            if (this.lvRechts1.BackColor == this.SelColor)
            {
                myPath = this.lblRight1.Text;
            }
            this.WriteFavorites(this.WorkDir + "xExplorer.Favorites", myPath);
        }

        /// <summary>
        /// Stores the chosen language in Sprache before SetLanguage, so later text lookups through
        /// Lng use the same language.
        /// </summary>
        private void cbLang1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            this.Sprache = this.cbLang1.SelectedItem.ToString();
            this.SetLanguage(this.cbLang1.SelectedItem.ToString());
        }

        private void SelLinks1_Click(object sender, System.EventArgs e)
        {
        }
    }
}
