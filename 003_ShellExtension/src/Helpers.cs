using System;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using static Class_Language.Language;
using System.Diagnostics;
using System.Security.Principal;

namespace ShellExtension
{
	public class Helpers
	{
		
		/// <summary>
		/// Liefert die Version der angegebenen Datei zurück
		/// </summary>
		/// <param name="fi"></param>
		/// <returns></returns>
		public string GetVersionFromFile(FileInfo fi)
		{
			try
			{
				FileVersionInfo v =
					FileVersionInfo.GetVersionInfo(fi.FullName);
				return v.FileVersion;
			}
			catch (Exception)
			{
				return "0.0.0.0";
			}
		}
		
		public class InfoToolTip
		{
			public bool ShowToolTipAfterSetup(string sprache,string Titel, string InfoText, string UpdateText, bool asDialog, Form Mainform,FormStartPosition StartPosition, bool showinTaskbar)
			{
				Class_Language.Language lang = new Class_Language.Language();
				var frmDlgTool = new dlgToolTipAfterSetup();
				frmDlgTool.textBox1.Text = UpdateText;
				frmDlgTool.label1.Text =InfoText;
				// Captions are looked up by numeric text id for the language passed in sprache.
				frmDlgTool.button1.Text = lang.Load_Language(sprache,4);
				frmDlgTool.checkBox1.Text = lang.Load_Language(sprache,247);
				frmDlgTool.linkLabel1.Text = lang.Load_Language (sprache, 250);
				frmDlgTool.ShowInTaskbar = showinTaskbar;
				frmDlgTool.StartPosition = StartPosition;
				frmDlgTool.Text = Titel;
				// As a dialog the call blocks until the form closes; otherwise it returns as soon
				// as the form is shown, owned by Mainform.
				if (asDialog) {
					frmDlgTool.ShowDialog (Mainform);
				} else {
					frmDlgTool.Show (Mainform);
				}
				return frmDlgTool.checkBox1.Checked;
			}
		}
	}
}
