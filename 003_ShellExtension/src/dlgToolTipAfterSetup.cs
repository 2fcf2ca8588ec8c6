using System;
using System.Windows.Forms;

namespace ShellExtension
{
	/// <summary>
	/// Hinweisfenster nach einem Setup; zeigt den Info-Text und auf Wunsch den Update-Text
	/// </summary>
	public partial class dlgToolTipAfterSetup : Form
	{
		public dlgToolTipAfterSetup()
		{
			InitializeComponent();
		}
		
		// Update-Text ein- oder ausblenden
		private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			textBox1.Visible = !textBox1.Visible;
		}
		
		private void button1_Click(object sender, EventArgs e)
		{
			this.Close();
		}
	}
}
