/*
 * Asks in which pane of the explorer a folder opens: radioButton1 is the left pane, radioButton2
 * the right one. OK closes with DialogResult OK, Cancel with DialogResult Cancel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace xShredder
{
    public class dlgSelect : Form
    {
        private IContainer components = null;
        public RadioButton radioButton1;
        public RadioButton radioButton2;
        private Button button1;
        private Button button2;

        /// <summary>
        /// Text lookup used only by SetLanguage to replace the designer captions.
        /// </summary>
        private Class_Language.Language Lng = new Class_Language.Language();

        public dlgSelect(string Sprache)
        {
            this.InitializeComponent();
            // Must follow InitializeComponent, because the controls whose texts it sets are
            // created there.
            this.SetLanguage(Sprache);
        }

        private void SetLanguage(string sSprache)
        {
            // Each text is fetched by its number in the chosen language; the designer's English
            // captions show only if this is never reached.
            this.radioButton1.Text = Lng.Load_Language(sSprache, 164);
            this.radioButton2.Text = Lng.Load_Language(sSprache, 165);
            this.button1.Text = Lng.Load_Language(sSprache, 4);
            this.button2.Text = Lng.Load_Language(sSprache, 2);
        }

        protected override void Dispose(bool disposing)
        {
            // The container is released only on an explicit Dispose, not from the finalizer path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls with radioButton1 checked, so the left pane is the answer unless the
        /// user changes it; AcceptButton and CancelButton make Enter and Esc act as OK and Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // radioButton1
            // 
            this.radioButton1.Checked = true;
            this.radioButton1.Location = new System.Drawing.Point(20, 16);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(200, 24);
            this.radioButton1.TabIndex = 0;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "Left";
            // 
            // radioButton2
            // 
            this.radioButton2.Location = new System.Drawing.Point(20, 46);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(200, 24);
            this.radioButton2.TabIndex = 1;
            this.radioButton2.Text = "Right";
            // 
            // button1
            // 
            this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button1.Location = new System.Drawing.Point(40, 84);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(88, 27);
            this.button1.TabIndex = 2;
            this.button1.Text = "OK";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // button2
            // 
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button2.Location = new System.Drawing.Point(136, 84);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(88, 27);
            this.button2.TabIndex = 3;
            this.button2.Text = "Cancel";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // dlgSelect
            // 
            this.AcceptButton = this.button1;
            this.CancelButton = this.button2;
            this.ClientSize = new System.Drawing.Size(240, 124);
            this.Controls.Add(this.radioButton1);
            this.Controls.Add(this.radioButton2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dlgSelect";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "xExplorer";
            this.ResumeLayout(false);
        }
    }
}
