/*
 * Plays the host window the FindFiles panel expects. ShowFind puts a new English panel for a work
 * folder over the whole window, hides the menu and status strips and disables the three Find items
 * while it is open. The panel calls back into loadContextMenu with a file listing paths, and into
 * ListFiles with a folder and a mask. Both record what they get in Handed and Listed, which the
 * tests read after driving the panel.
 */
using System.IO;
using System.Windows.Forms;
using Fileutils.Security;
using xExplorer;

namespace FindFilesTests
{
    // A host window for the search panel, as in the README's example.
    public class SearchHost : Form, xExplorer.xExplorer
    {
        public ToolStripItem Find1 { get; } = new ToolStripMenuItem("Find files");
        public ToolStripItem Find2 { get; } = new ToolStripButton("Find");
        public ToolStripItem Find3 { get; } = new ToolStripMenuItem("Find files");
        public MenuStrip menuStrip1 { get; } = new MenuStrip();
        public StatusStrip statusStrip1 { get; } = new StatusStrip();

        public SearchHost()
        {
            menuStrip1.Items.Add(Find1);
            Controls.Add(menuStrip1);
            Controls.Add(statusStrip1);
            // Find1 reopens the panel on the temp folder, as the menu would for a user.
            Find1.Click += (s, e) => ShowFind(Path.GetTempPath());
        }

        public FindFiles ShowFind(string workDir)
        {
            FindFiles find = new FindFiles(this, workDir);
            find.SetLanguage("English");
            find.Dock = DockStyle.Fill;
            menuStrip1.Visible = statusStrip1.Visible = false;
            Find1.Enabled = Find2.Enabled = Find3.Enabled = false;
            Controls.Add(find);
            find.BringToFront();
            return find;
        }

        public void loadContextMenu(string listFile, string language, ProgressBar progress)
        {
            Shredder shredder = new Shredder();
            // Each line of the list file is one path. Missing paths are skipped, and each existing
            // one is recorded before shredding, so it is in Handed even if ShredFile throws.
            foreach (string path in File.ReadAllLines(listFile))
            {
                if (File.Exists(path))
                {
                    Handed.Add(path);
                    shredder.ShredFile(new FileInfo(path), Shredder.ShredMethod.Zero, progress, Shredder.File_Block.Auto, Shredder.Is_Disk_shredder.No, 0);
                }
            }
            // The list file is deleted only after every listed path has been processed.
            File.Delete(listFile);
        }

        public void ListFiles(string folder, string mask)
        {
            // For example, folder "/tmp/x/tree/sub" and mask "*.*" give "/tmp/x/tree/sub *.*".
            Listed = folder + " " + mask;
        }

        // What the tests read back.
        public System.Collections.Generic.List<string> Handed = new System.Collections.Generic.List<string>();
        public string Listed;
    }
}
