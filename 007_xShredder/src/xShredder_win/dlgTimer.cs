/*
 * Asks Taskfrm for the daily start time of one erase job. Taskfrm sets the captions and the
 * current time in dateTimePicker1 and reads dateTimePicker1.Text back after OK (button1); the
 * picker shows only the time as HH:mm:ss, the form Taskfrm stores. Cancel (button2) leaves it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace xShredder_win
{
    public class dlgTimer : Form
    {
        private IContainer components;
        public DateTimePicker dateTimePicker1;
        public Button button1;
        public Button button2;
        public Label label1;

        public dlgTimer()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Taskfrm reads Text after ShowDialog has returned. Mono has destroyed the dialog's handles by
        /// then and its DateTimePicker answers "" without one, so the picker formats its value itself.
        /// </summary>
        private class TimePicker : DateTimePicker
        {
            public override string Text
            {
                get { return this.IsHandleCreated ? base.Text : this.Value.ToString(this.CustomFormat); }
                set { base.Text = value; }
            }
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.dateTimePicker1 = new TimePicker();
            this.button1 = new Button();
            this.button2 = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new Size(180, 20);
            this.label1.Text = "label1";
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.CustomFormat = "HH:mm:ss";
            this.dateTimePicker1.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker1.Location = new Point(198, 12);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.ShowUpDown = true;
            this.dateTimePicker1.Size = new Size(110, 22);
            this.dateTimePicker1.TabIndex = 0;
            // 
            // button1
            // 
            this.button1.DialogResult = DialogResult.OK;
            this.button1.Location = new Point(102, 50);
            this.button1.Name = "button1";
            this.button1.Size = new Size(100, 30);
            this.button1.TabIndex = 1;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // button2
            // 
            this.button2.DialogResult = DialogResult.Cancel;
            this.button2.Location = new Point(208, 50);
            this.button2.Name = "button2";
            this.button2.Size = new Size(100, 30);
            this.button2.TabIndex = 2;
            this.button2.Text = "button2";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // dlgTimer
            // 
            this.AcceptButton = this.button1;
            this.CancelButton = this.button2;
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(320, 92);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dateTimePicker1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "dlgTimer";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "dlgTimer";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
