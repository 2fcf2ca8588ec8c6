/*
 * Asks for a new base name for a shredded file and returns the full new path through NewFilename,
 * with DialogResult OK. The text box starts with the current name without its extension. Each edit
 * is checked for characters not allowed in file names, and a bad entry resets the box to the
 * original name. On confirm, by click or Enter, the name is joined to the original folder and
 * given the .shd extension. An unchanged name closes without OK, and a name already on disk is
 * refused.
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

            Boolean isChanged = false;

            if (this.textBox1.Text.Contains("\\"))
            {
                isChanged = true;
            }
            if (this.textBox1.Text.Contains("/"))
            {
                isChanged = true;
            }
            if (this.textBox1.Text.Contains(":"))
            {
                isChanged = true;
            }
            if (this.textBox1.Text.Contains("?"))
            {
                isChanged = true;
            }
            if (this.textBox1.Text.Contains("<"))
            {
                isChanged = true;
            }
            if (this.textBox1.Text.Contains(">"))
            {
                isChanged = true;
            }
            if (this.textBox1.Text.Contains("|"))
            {
                isChanged = true;
            }
            // Together with the checks above, this rejects \ / : ? < > | * and the double quote.
            if (this.textBox1.Text.Contains("*") || this.textBox1.Text.Contains("\""))
            {
                isChanged = true;
            }

            if (isChanged)
            {
                MessageBox.Show(this,Lng.Load_Language(this.Sprache,47),"xShredder",MessageBoxButtons.OK,MessageBoxIcon.Error);
                // Setting Text raises TextChanged again. The original name is a bare file name
                // without these characters, so the reset passes.
                this.textBox1.Text = Path.GetFileNameWithoutExtension(this.forFilename);
                this.textBox1.SelectAll();
                this.textBox1.Focus();

                return;
            }


            
        }

        private void button1_Click(object sender, EventArgs e)
        {
                // For C:\data\x.shd this gives C:\data, and a backslash is added. A root such as
                // C:\ already ends with one.
                String sPath = Path.GetDirectoryName(this.forFilename);

                if (sPath.EndsWith("\\") == false)
                {
                    sPath = sPath + "\\";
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
            // dlgRename
            // 
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Gold;
            this.ClientSize = new Size(532, 60);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.button1);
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
