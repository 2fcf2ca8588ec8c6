namespace xExplorer
{
    using System.Windows.Forms;

    /// <summary>
    /// The window that shows the FindFiles panel. While the panel shows, the host hides
    /// menuStrip1 and statusStrip1 and disables Find1..Find3 (its entries that open the panel);
    /// FindFiles restores them when it closes.
    /// </summary>
    public interface xExplorer
    {
        ToolStripItem Find1 { get; }
        ToolStripItem Find2 { get; }
        ToolStripItem Find3 { get; }
        MenuStrip menuStrip1 { get; }
        StatusStrip statusStrip1 { get; }

        /// <summary>
        /// Shreds the files listed in listFile (one full path a line; blank lines are skipped),
        /// texts in the given language, progress on the bar; returns when done and deletes listFile
        /// (FindFiles appends its tree selection to that file).
        /// </summary>
        void loadContextMenu(string listFile, string language, ProgressBar progress);

        /// <summary>Shows the files of folder that match mask.</summary>
        void ListFiles(string folder, string mask);
    }
}
