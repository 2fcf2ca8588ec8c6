/*
 * Asks for a new base name for a shredded file and returns the full new path through NewFilename,
 * with DialogResult OK. The text box starts with the current name without its extension. Each edit
 * is checked for characters not allowed in file names, and a bad entry resets the box to the
 * original name. On confirm, by click or Enter, the name is joined to the original folder and
 * given the .shd extension. An unchanged name closes without OK, and a name already on disk is
 * refused.
 * Second use (xExplorer's Rename, the four-argument constructor): renames the selected items of a
 * pane one by one. Each item shows its old name; OK renames it in its folder (an existing name is
 * refused with text 155) and "Next file" skips it; the dialog closes after the last one.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace xShredder
{
    public class dlgRename : Form
    {
        private IContainer components;
        public TextBox textBox1;
        private Button button1;
        private Button button2;
        private Label label1;
        private Label label2;
        private Label label3;
        private PictureBox pictureBox1;

        private String Sprache = "English";
        private Class_Language.Language Lng = new Class_Language.Language();
        /// <summary>
        /// Full path of the file being renamed; it supplies the folder, the reset text and the
        /// comparison target.
        /// </summary>
        private string forFilename = "";

        /// <summary>
        /// Holds the last composed path; it is meaningful to the caller only when DialogResult is
        /// OK.
        /// </summary>
        public string NewFilename = "";

        /// <summary>Items still to rename (xExplorer mode), their list, folder and icons; null in erase-job mode.</summary>
        private ListViewItem[] RenameItems;
        private int RenameIndex;
        private ListView RenameLv;
        private string RenameFolder = "";
        private ImageList RenameImages;

        public dlgRename(string sSprache, ListView lv, string sFolder, ImageList images)
        {
            this.InitializeComponent();
            this.Sprache = sSprache;
            this.RenameLv = lv;
            this.RenameFolder = sFolder.EndsWith("\\") ? sFolder : sFolder + "\\";
            this.RenameImages = images;
            this.RenameItems = new ListViewItem[lv.SelectedItems.Count];
            lv.SelectedItems.CopyTo(this.RenameItems, 0);

            this.Text = Lng.Load_Language(sSprache, 150);
            this.button1.Text = Lng.Load_Language(sSprache, 4);
            this.button2.Text = Lng.Load_Language(sSprache, 153);
            this.label3.Text = Lng.Load_Language(sSprache, 154);
            this.label2.Text = Lng.Load_Language(sSprache, 152);
            this.label1.Visible = this.label2.Visible = this.label3.Visible = true;
            this.button2.Visible = this.pictureBox1.Visible = true;
            this.textBox1.Location = new Point(130, 64);
            this.textBox1.Size = new Size(390, 27);
            this.button1.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            this.button1.Location = new Point(376, 100);
            this.ClientSize = new Size(532, 152);
            this.ShowItem(0);
        }

        /// <summary>Shows item i (old name, icon, new-name box), or closes after the last one.</summary>
        private void ShowItem(int i)
        {
            this.RenameIndex = i;
            if (i >= this.RenameItems.Length)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
                return;
            }
            ListViewItem item = this.RenameItems[i];
            this.forFilename = this.RenameFolder + item.Text;
            this.label1.Text = Lng.Load_Language(this.Sprache, 151) + ":  " + item.Text + "   [" + (i + 1) + "/" + this.RenameItems.Length + "]";
            this.pictureBox1.Image = (this.RenameImages != null && item.ImageKey.Length > 0) ? this.RenameImages.Images[item.ImageKey] : null;
            this.textBox1.Text = item.Text;
            this.textBox1.Select(0, Path.GetFileNameWithoutExtension(item.Text).Length);
            this.textBox1.Focus();
        }

        /// <summary>Renames the shown item to the name in the box, then shows the next one.</summary>
        private void RenameItem()
        {
            ListViewItem item = this.RenameItems[this.RenameIndex];
            string sOld = this.RenameFolder + item.Text;
            string sNew = this.RenameFolder + this.textBox1.Text;
            if (sNew == sOld)
            {
                this.ShowItem(this.RenameIndex + 1);
                return;
            }
            // A change of letter case only is allowed (same file on Windows).
            if ((File.Exists(sNew) || Directory.Exists(sNew)) && sNew.ToLower() != sOld.ToLower())
            {
                MessageBox.Show(this, Lng.Load_Language(this.Sprache, 155), "xExplorer", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.textBox1.Text = item.Text;
                this.textBox1.SelectAll();
                this.textBox1.Focus();
                return;
            }
            try
            {
                if (Directory.Exists(sOld))
                {
                    Directory.Move(sOld, sNew);
                }
                else
                {
                    File.Move(sOld, sNew);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "xExplorer", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The pane's FileSystemWatcher brings the list item up to date.
            this.ShowItem(this.RenameIndex + 1);
        }

        private void button2_Click(object sender, EventArgs e)
        {
            this.ShowItem(this.RenameIndex + 1);
        }

        public dlgRename(string sSprache, string sforFilename)
        {
            this.InitializeComponent();
            this.Sprache = sSprache;


            this.SetLanguage(this.Sprache);

            // Must be set before textBox1.Text is assigned, because that assignment raises
            // TextChanged, whose reset reads this field.
            this.forFilename = sforFilename;

            this.textBox1.Text = Path.GetFileNameWithoutExtension(this.forFilename);
        }

        private void SetLanguage(string sSprache)
        {
            this.Text = Lng.Load_Language(sSprache, 83);
            this.button1.Text = Lng.Load_Language(sSprache, 4);

        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            // Re-enabled on every edit and disabled only for empty text, so neither the button nor
            // Enter acts on an empty box.
            this.button1.Enabled = true;
            if (this.textBox1.Text.Length == 0)
            {
                this.button1.Enabled = false;
                return;
            }

            Boolean isInvalid = false;

            if (this.textBox1.Text.Contains("\\"))
            {
                isInvalid = true;
            }
            if (this.textBox1.Text.Contains("/"))
            {
                isInvalid = true;
            }
            if (this.textBox1.Text.Contains(":"))
            {
                isInvalid = true;
            }
            if (this.textBox1.Text.Contains("?"))
            {
                isInvalid = true;
            }
            if (this.textBox1.Text.Contains("<"))
            {
                isInvalid = true;
            }
            if (this.textBox1.Text.Contains(">"))
            {
                isInvalid = true;
            }
            if (this.textBox1.Text.Contains("|"))
            {
                isInvalid = true;
            }
            // Together with the checks above, this rejects \ / : ? < > | * and the double quote.
            if (this.textBox1.Text.Contains("*") || this.textBox1.Text.Contains("\""))
            {
                isInvalid = true;
            }

            if (isInvalid)
            {
                MessageBox.Show(this,Lng.Load_Language(this.Sprache,47),"xShredder",MessageBoxButtons.OK,MessageBoxIcon.Error);
                // Setting Text raises TextChanged again. The original name is a bare file name
                // without these characters, so the reset passes.
                this.textBox1.Text = this.RenameItems != null ? this.RenameItems[this.RenameIndex].Text : Path.GetFileNameWithoutExtension(this.forFilename);
                this.textBox1.SelectAll();
                this.textBox1.Focus();

                return;
            }


            
        }

        private void button1_Click(object sender, EventArgs e)
        {
                if (this.RenameItems != null)
                {
                    this.RenameItem();
                    return;
                }

                // For C:\data\x.shd this gives C:\data, and a backslash is added. A root such as
                // C:\ already ends with one.
                String sPath = Path.GetDirectoryName(this.forFilename);

                if (sPath.EndsWith(Path.DirectorySeparatorChar.ToString()) == false)
                {
                    sPath = sPath + Path.DirectorySeparatorChar;
                }

                // Any extension the user types is replaced: entering report.txt yields
                // C:\data\report.shd.
                this.NewFilename = Path.ChangeExtension(sPath + this.textBox1.Text, ".shd");

                // The comparison ignores case, so changing only letter case counts as unchanged
                // and closes without OK.
                if (this.NewFilename.ToLower() == this.forFilename.ToLower())
                {
                    this.Close();
                    return;
                }

                if (File.Exists(this.NewFilename) == true)
                {
                    MessageBox.Show(this, Path.GetFileNameWithoutExtension(this.NewFilename) + Lng.Load_Language(this.Sprache, 158), "xShredder", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.textBox1.Text = Path.GetFileNameWithoutExtension(this.forFilename);
                    this.textBox1.SelectAll();
                    this.textBox1.Focus();

                    return;
                }


                this.DialogResult = DialogResult.OK;
                this.Close();
        }

        private void dlgRename_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes without setting OK. KeyPreview lets the form see this key even while
            // the text box has focus.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }

            if (e.KeyCode == Keys.Return)
            {
                // Follows the button's enabled state, so Enter on an empty box is ignored.
                if (this.button1.Enabled)
                {
                    EventArgs ex = new EventArgs();
                    button1_Click(sender,ex);
                }
            }

        }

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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(dlgRename));
            this.textBox1 = new TextBox();
            this.button1 = new Button();
            this.button2 = new Button();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.pictureBox1 = new PictureBox();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            this.textBox1.BackColor = SystemColors.Info;
            this.textBox1.Font = new Font("Microsoft Sans Serif", 10.2F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBox1.Location = new Point(12, 15);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(341, 27);
            this.textBox1.TabIndex = 2;
            this.textBox1.TextChanged += new EventHandler(this.textBox1_TextChanged);
            // 
            // button1
            // 
            this.button1.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
            this.button1.Cursor = Cursors.Hand;
            this.button1.Image = xShredder.Properties.Resources.rename;
            this.button1.ImageAlign = ContentAlignment.MiddleLeft;
            this.button1.Location = new Point(370, 8);
            this.button1.Name = "button1";
            this.button1.Size = new Size(150, 44);
            this.button1.TabIndex = 3;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // button2 (xExplorer mode: next file)
            // 
            this.button2.Cursor = Cursors.Hand;
            this.button2.Location = new Point(220, 100);
            this.button2.Name = "button2";
            this.button2.Size = new Size(144, 44);
            this.button2.TabIndex = 4;
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Visible = false;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // label3 (xExplorer mode: question)
            // 
            this.label3.Location = new Point(56, 8);
            this.label3.Name = "label3";
            this.label3.Size = new Size(464, 20);
            this.label3.Visible = false;
            // 
            // label1 (xExplorer mode: old name)
            // 
            this.label1.AutoEllipsis = true;
            this.label1.Location = new Point(56, 32);
            this.label1.Name = "label1";
            this.label1.Size = new Size(464, 22);
            this.label1.Visible = false;
            // 
            // label2 (xExplorer mode: new name)
            // 
            this.label2.Location = new Point(12, 68);
            this.label2.Name = "label2";
            this.label2.Size = new Size(116, 22);
            this.label2.Visible = false;
            // 
            // pictureBox1 (xExplorer mode: icon of the item)
            // 
            this.pictureBox1.Location = new Point(12, 8);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(40, 48);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox1.Visible = false;
            // 
            // dlgRename
            // 
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Gold;
            this.ClientSize = new Size(532, 60);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "dlgRename";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "dlgRename";
            this.KeyDown += new KeyEventHandler(this.dlgRename_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
