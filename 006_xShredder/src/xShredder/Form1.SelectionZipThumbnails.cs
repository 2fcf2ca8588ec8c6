/*
 * Provides the selection helpers, extension highlighting, zip export, thumbnail strip and property
 * dialogs for two list panes: the left pane lvLinks1 shows the folder named in lblleft1 and the
 * right pane lvRechts1 shows the folder in lblRight1. Each handler joins an item's text onto its
 * pane's folder path to find the item on disk. For zipping, an mnuZip handler disables both lists
 * and the tool menus and asks for a destination, MakeZip archives the selection and turns
 * everything back on, and button1_Click can stop it. For thumbnails, the pane whose BackColor
 * equals SelColor is the source: UpdateThumbnail fills pnlFiles1 with crtlThumb controls and
 * RemoveControls empties it.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace xShredder
{
	public partial class Form1 : Form
	{
		/// <summary>
		/// Replaces the selection with the items that exist as directories under lblleft1's folder.
		/// A backslash is added when the path lacks a trailing separator, so "C:\Data" and item
		/// "Docs" test "C:\Data\Docs".
		/// </summary>
		private void AllFolder1_Click(object sender, EventArgs e)
		{
			string dir = this.lblleft1.Text;
			if (!dir.EndsWith(Path.DirectorySeparatorChar.ToString()))
			{
				dir += "\\";
			}
			foreach (ListViewItem item in this.lvLinks1.Items)
			{
				item.Selected = false;
			}
			foreach (ListViewItem listViewItem in this.lvLinks1.Items)
			{
				if (Directory.Exists(dir + listViewItem.Text))
				{
					listViewItem.Selected = true;
					listViewItem.EnsureVisible();
				}
			}
		}

		/// <summary>
		/// Does the same as AllFolder1_Click for the right pane, using lblRight1 and lvRechts1.
		/// </summary>
		private void AllFolder2_Click(object sender, EventArgs e)
		{
			string dir = this.lblRight1.Text;
			if (!dir.EndsWith(Path.DirectorySeparatorChar.ToString()))
			{
				dir += "\\";
			}
			foreach (ListViewItem item in this.lvRechts1.Items)
			{
				item.Selected = false;
			}
			foreach (ListViewItem listViewItem in this.lvRechts1.Items)
			{
				if (Directory.Exists(dir + listViewItem.Text))
				{
					listViewItem.Selected = true;
					listViewItem.EnsureVisible();
				}
			}
		}

		/// <summary>
		/// Replaces the selection with the items that exist as files, so folders and names no
		/// longer on disk stay unselected.
		/// </summary>
		private void AllFiles1_Click(object sender, EventArgs e)
		{
			string dir = this.lblleft1.Text;
			if (!dir.EndsWith(Path.DirectorySeparatorChar.ToString()))
			{
				dir += "\\";
			}
			foreach (ListViewItem item in this.lvLinks1.Items)
			{
				item.Selected = false;
			}
			foreach (ListViewItem listViewItem in this.lvLinks1.Items)
			{
				if (File.Exists(dir + listViewItem.Text))
				{
					listViewItem.Selected = true;
					listViewItem.EnsureVisible();
				}
			}
		}

		/// <summary>
		/// Does the same as AllFiles1_Click for the right pane.
		/// </summary>
		private void AllFiles2_Click(object sender, EventArgs e)
		{
			string dir = this.lblRight1.Text;
			if (!dir.EndsWith(Path.DirectorySeparatorChar.ToString()))
			{
				dir += "\\";
			}
			foreach (ListViewItem item in this.lvRechts1.Items)
			{
				item.Selected = false;
			}
			foreach (ListViewItem listViewItem in this.lvRechts1.Items)
			{
				if (File.Exists(dir + listViewItem.Text))
				{
					listViewItem.Selected = true;
					listViewItem.EnsureVisible();
				}
			}
		}

		/// <summary>
		/// Flips each item's selection. Only newly selected items are scrolled into view, so the
		/// view ends on the last item that was selected by this flip.
		/// </summary>
		private void InvertSelection1_Click(object sender, EventArgs e)
		{
			foreach (ListViewItem item in this.lvLinks1.Items)
			{
				if (item.Selected)
				{
					item.Selected = false;
				}
				else
				{
					item.Selected = true;
					item.EnsureVisible();
				}
			}
		}

		/// <summary>
		/// Does the same as InvertSelection1_Click for lvRechts1.
		/// </summary>
		private void InvertSelection2_Click(object sender, EventArgs e)
		{
			foreach (ListViewItem item in this.lvRechts1.Items)
			{
				if (item.Selected)
				{
					item.Selected = false;
				}
				else
				{
					item.Selected = true;
					item.EnsureVisible();
				}
			}
		}

		/// <summary>
		/// Adds to the current selection, because nothing is deselected first.
		/// </summary>
		private void FeExtLinks1_SelectedIndexChanged(object sender, EventArgs e)
		{
			string dir = this.lblleft1.Text;
			if (!dir.EndsWith(Path.DirectorySeparatorChar.ToString()))
			{
				dir += "\\";
			}
			// An entry without "*.*" must equal the item's lowercase extension with its dot, so
			// "Notes.TXT" matches ".txt". File.Exists keeps directories out of this branch. An
			// entry containing "*.*" selects every item, folders included.
			if (!this.FeExtLinks1.SelectedItem.ToString().Contains("*.*"))
			{
				foreach (ListViewItem item in this.lvLinks1.Items)
				{
					if (File.Exists(dir + item.Text) && Path.GetExtension(item.Text).ToLower() == this.FeExtLinks1.SelectedItem.ToString())
					{
						item.Selected = true;
						item.EnsureVisible();
					}
				}
				return;
			}
			foreach (ListViewItem item in this.lvLinks1.Items)
			{
				item.Selected = true;
				item.EnsureVisible();
			}
		}

		/// <summary>
		/// Does the same as FeExtLinks1_SelectedIndexChanged for the right pane, using FExtRechts1.
		/// </summary>
		private void FExtRechts1_SelectedIndexChanged(object sender, EventArgs e)
		{
			string dir = this.lblRight1.Text;
			if (!dir.EndsWith(Path.DirectorySeparatorChar.ToString()))
			{
				dir += "\\";
			}
			if (!this.FExtRechts1.SelectedItem.ToString().Contains("*.*"))
			{
				foreach (ListViewItem item in this.lvRechts1.Items)
				{
					if (File.Exists(dir + item.Text) && Path.GetExtension(item.Text).ToLower() == this.FExtRechts1.SelectedItem.ToString())
					{
						item.Selected = true;
						item.EnsureVisible();
					}
				}
				return;
			}
			foreach (ListViewItem item in this.lvRechts1.Items)
			{
				item.Selected = true;
				item.EnsureVisible();
			}
		}

		/// <summary>
		/// Highlights items without selecting them. Every item in the group whose name equals
		/// language string 63 turns light grey, and those whose lowercase extension equals the
		/// chosen filter turn red. Items in other groups keep their colour. RemoveFilter1 is
		/// checked and enabled so the user can undo this.
		/// </summary>
		private void cbFilter1_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.RemoveFilter1.Checked = true;
			this.RemoveFilter1.Enabled = true;
			foreach (ListViewItem item in this.lvLinks1.Items)
			{
				if (item.Group.Name == this.Lng.Load_Language(this.Sprache, 63))
				{
					item.ForeColor = Color.LightGray;
					if (Path.GetExtension(item.Text).ToLower() == this.cbFilter1.SelectedItem.ToString())
					{
						item.ForeColor = Color.Red;
						item.EnsureVisible();
					}
				}
			}
		}

		/// <summary>
		/// Does the same as cbFilter1_SelectedIndexChanged for lvRechts1, with RemoveFilter2 as its
		/// reset.
		/// </summary>
		private void cbFilter2_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.RemoveFilter2.Checked = true;
			this.RemoveFilter2.Enabled = true;
			foreach (ListViewItem item in this.lvRechts1.Items)
			{
				if (item.Group.Name == this.Lng.Load_Language(this.Sprache, 63))
				{
					item.ForeColor = Color.LightGray;
					if (Path.GetExtension(item.Text).ToLower() == this.cbFilter2.SelectedItem.ToString())
					{
						item.ForeColor = Color.Red;
						item.EnsureVisible();
					}
				}
			}
		}

		/// <summary>
		/// Sets every item back to black, not just the filtered group, then disables itself until
		/// the next filter choice.
		/// </summary>
		private void RemoveFilter2_Click(object sender, EventArgs e)
		{
			foreach (ListViewItem item in this.lvRechts1.Items)
			{
				item.ForeColor = Color.Black;
			}
			this.RemoveFilter2.Checked = false;
			this.RemoveFilter2.Enabled = false;
		}

		/// <summary>
		/// Does the same as RemoveFilter2_Click for the left pane.
		/// </summary>
		private void RemoveFilter1_Click(object sender, EventArgs e)
		{
			foreach (ListViewItem item in this.lvLinks1.Items)
			{
				item.ForeColor = Color.Black;
			}
			this.RemoveFilter1.Checked = false;
			this.RemoveFilter1.Enabled = false;
		}

		/// <summary>
		/// Writes lv's selected items into Destfile. Callers disable both lists and the tool menus
		/// first, and this method enables them again at the end. That happens even when the outer
		/// catch has handled an exception, because the cleanup follows the try block.
		/// </summary>
		private void MakeZip(ListView lv, string Destfile, string BaseDir, bool isLeft)
		{
			this.isZipCancel = false;
			this.label3.Text = "0,00 %";
			this.label4.Text = "0,00 %";
			this.label2.Text = "";
			this.label5.Text = "";
			this.ZipProgress1.Value = 0;
			if (isLeft)
			{
				this.ProgressLeft1.Visible = true;
			}
			else
			{
				this.ProgressRight1.Visible = true;
			}
			this.panel2.Visible = true;
			this.panel2.BringToFront();
			// Lets panel2 and the progress bar paint before the archiving blocks the UI thread.
			System.Windows.Forms.Application.DoEvents();
			this.Zip.CompressionLevel = ComponentAce.Compression.Archiver.CompressionLevel.Max;
			this.Zip.FileName = Destfile;
			this.Zip.BaseDir = BaseDir;
			// dir gets a trailing separator for building item paths, while BaseDir itself goes
			// into the archive comment unchanged.
			string dir = BaseDir;
			if (!dir.EndsWith(Path.DirectorySeparatorChar.ToString()))
			{
				dir += "\\";
			}
			long done = 0L;
			try
			{
				// Deletes any file already at the destination, so the archive is built new rather
				// than added to.
				if (File.Exists(this.Zip.FileName))
				{
					File.Delete(this.Zip.FileName);
				}
				this.Zip.OpenArchive(FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
				// Records in the archive comment the creation time and the base folder, labelled
				// with language strings 64 and 43.
				this.Zip.Comment = string.Concat(new string[]
				{
					"xExplorer v4.x.x.x\n\n",
					this.Lng.Load_Language(this.Sprache, 64),
					":\t",
					DateTime.Now.ToString(),
					"\n\n",
					this.Lng.Load_Language(this.Sprache, 43),
					":\t",
					BaseDir
				});
				this.Zip.StoreNTFSTimeStamps = true;
				foreach (ListViewItem listViewItem in lv.SelectedItems)
				{
					// isZipCancel is set by button1_Click. It is checked before each item, and
					// after a break the loop exits normally so CloseArchive still runs on what was
					// added.
					if (this.isZipCancel)
					{
						break;
					}
					// ProzentSatz receives the total selected count and the running count, so with
					// 4 items the third call passes (4, 3).
					done++;
					if (isLeft)
					{
						this.ProgressLeft1.Value = this.fShrdder.ProzentSatz(lv.SelectedItems.Count, done);
					}
					else
					{
						this.ProgressRight1.Value = this.fShrdder.ProzentSatz(lv.SelectedItems.Count, done);
					}
					// Resets recursion for every item, so a folder's Recurse = true does not carry
					// over to the next item.
					this.Zip.Options.Recurse = false;
					try
					{
						// For a folder, BaseDir becomes its parent ("C:\Data" for "C:\Data\Docs").
						// Paths are stored relative to that parent, with recursion on. A failure
						// here shows a message and moves on to the file check and the next item.
						if (Directory.Exists(dir + listViewItem.Text))
						{
							this.Zip.BaseDir = Path.GetDirectoryName(dir + listViewItem.Text);
							this.Zip.Options.StorePath = ComponentAce.Compression.Archiver.StorePathMode.RelativePath;
							string folder = dir + listViewItem.Text;
							if (!folder.EndsWith("\\"))
							{
								folder += "\\";
							}
							this.Zip.Options.Recurse = true;
							this.Zip.AddFiles(folder + "*.*", FileAttributes.ReadOnly | FileAttributes.System | FileAttributes.Archive | FileAttributes.Normal);
						}
					}
					catch (Exception ex)
					{
						MessageBox.Show(this, ex.Message, "xExplorer", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					}
					try
					{
						// For a file, BaseDir is the file's own directory and recursion is off, so
						// only that file is added.
						if (File.Exists(dir + listViewItem.Text))
						{
							string file = dir + listViewItem.Text;
							this.Zip.BaseDir = Path.GetDirectoryName(file);
							this.Zip.Options.StorePath = ComponentAce.Compression.Archiver.StorePathMode.RelativePath;
							this.Zip.Options.Recurse = false;
							this.Zip.AddFiles(file, FileAttributes.ReadOnly | FileAttributes.System | FileAttributes.Archive | FileAttributes.Normal);
						}
					}
					catch (Exception ex)
					{
						MessageBox.Show(this, ex.Message, "xExplorer", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					}
				}
				// Skipped when an earlier step in this try block throws, for example OpenArchive;
				// the outer catch then shows the message.
				this.Zip.CloseArchive();
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, ex.Message, "xExplorer", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			if (isLeft)
			{
				this.ProgressLeft1.Visible = false;
			}
			else
			{
				this.ProgressRight1.Visible = false;
			}
			this.panel2.Visible = false;
			this.lvRechts1.Enabled = true;
			this.lvLinks1.Enabled = true;
			// Re-enables the tool menus of both panes; the second argument picks the pane.
			this.EnableToolMenu(true, true);
			this.EnableToolMenu(true, false);
		}

		/// <summary>
		/// Proposes a zip name. With one item selected, that item's extension is swapped, so
		/// "Report.docx" gives "Report.zip". With a folder path longer than 3 characters, the
		/// folder name is used, so "C:\Data" gives "Data.zip". For a drive root such as "C:\", the
		/// shell display name is used with its colons removed.
		/// </summary>
		private void mnuZip2_Click(object sender, EventArgs e)
		{
			ShellExtension.SystemImagelist.GetFileInfos fileInfos = new ShellExtension.SystemImagelist.GetFileInfos();
			string zipName = "";
			if (this.lvRechts1.SelectedItems.Count == 1)
			{
				zipName = Path.ChangeExtension(this.lvRechts1.SelectedItems[0].Text, ".zip");
			}
			else if (this.lblRight1.Text.Length > 3)
			{
				zipName = Path.ChangeExtension(Path.GetFileName(this.lblRight1.Text), ".zip");
			}
			else
			{
				zipName = fileInfos.DisplayName(this.lblRight1.Text);
				zipName = zipName.Replace(":", "");
			}
			// The UI is locked before the dialog opens. On OK, MakeZip unlocks it; on cancel, the
			// lines below do.
			this.lvRechts1.Enabled = false;
			this.lvLinks1.Enabled = false;
			this.EnableToolMenu(false, true);
			this.EnableToolMenu(false, false);
			SaveFileDialog saveFileDialog = new SaveFileDialog();
			saveFileDialog.FileName = zipName;
			// The dialog opens in the other pane's folder and lists this pane's folder as a custom
			// place.
			saveFileDialog.InitialDirectory = this.lblleft1.Text;
			saveFileDialog.AddExtension = true;
			saveFileDialog.AutoUpgradeEnabled = true;
			saveFileDialog.CustomPlaces.Add(this.lblRight1.Text);
			saveFileDialog.Filter = "Zip (*.zip)|*.zip";
			if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
			{
				this.MakeZip(this.lvRechts1, saveFileDialog.FileName, this.lblRight1.Text, false);
				return;
			}
			this.lvRechts1.Enabled = true;
			this.lvLinks1.Enabled = true;
			this.EnableToolMenu(true, true);
			this.EnableToolMenu(true, false);
		}

		/// <summary>
		/// Does the same as mnuZip2_Click with the panes swapped: it zips the left selection and
		/// proposes the right pane's folder.
		/// </summary>
		private void mnuZip1_Click(object sender, EventArgs e)
		{
			ShellExtension.SystemImagelist.GetFileInfos fileInfos = new ShellExtension.SystemImagelist.GetFileInfos();
			string zipName = "";
			if (this.lvLinks1.SelectedItems.Count == 1)
			{
				zipName = Path.ChangeExtension(this.lvLinks1.SelectedItems[0].Text, ".zip");
			}
			else if (this.lblleft1.Text.Length > 3)
			{
				zipName = Path.ChangeExtension(Path.GetFileName(this.lblleft1.Text), ".zip");
			}
			else
			{
				zipName = fileInfos.DisplayName(this.lblleft1.Text);
				zipName = zipName.Replace(":", "");
			}
			this.lvRechts1.Enabled = false;
			this.lvLinks1.Enabled = false;
			this.EnableToolMenu(false, true);
			this.EnableToolMenu(false, false);
			SaveFileDialog saveFileDialog = new SaveFileDialog();
			saveFileDialog.FileName = zipName;
			saveFileDialog.InitialDirectory = this.lblRight1.Text;
			saveFileDialog.AddExtension = true;
			saveFileDialog.AutoUpgradeEnabled = true;
			saveFileDialog.CustomPlaces.Add(this.lblleft1.Text);
			saveFileDialog.Filter = "Zip (*.zip)|*.zip";
			if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
			{
				this.MakeZip(this.lvLinks1, saveFileDialog.FileName, this.lblleft1.Text, true);
				return;
			}
			this.lvRechts1.Enabled = true;
			this.lvLinks1.Enabled = true;
			this.EnableToolMenu(true, true);
			this.EnableToolMenu(true, false);
		}

		/// <summary>
		/// Asks the Zip component to cancel its current update and sets isZipCancel, so MakeZip's
		/// loop stops before the next item.
		/// </summary>
		private void button1_Click(object sender, EventArgs e)
		{
			this.Zip.CancelUpdate();
			this.isZipCancel = true;
		}

		/// <summary>
		/// Moves pnlThumb1 into splitContainer1.Panel2 when the left list's BackColor equals
		/// SelColor, and into Panel1 otherwise. label6 joins string 185 with 164 or 165 by the same
		/// test. The thumbnails are then rebuilt according to thumbView1.
		/// </summary>
		private void toolStripMenuItem2_Click(object sender, EventArgs e)
		{
			if (this.lvLinks1.BackColor == this.SelColor)
			{
				this.label6.Text = this.Lng.Load_Language(this.Sprache, 185) + " " + this.Lng.Load_Language(this.Sprache, 164);
			}
			else
			{
				this.label6.Text = this.Lng.Load_Language(this.Sprache, 185) + " " + this.Lng.Load_Language(this.Sprache, 165);
			}
			if (this.lvLinks1.BackColor == this.SelColor)
			{
				this.pnlThumb1.Parent = this.splitContainer1.Panel2;
				this.pnlThumb1.Dock = DockStyle.Fill;
				this.pnlThumb1.Height = this.lvLinks1.Height;
				this.pnlThumb1.BringToFront();
			}
			else
			{
				this.pnlThumb1.Parent = this.splitContainer1.Panel1;
				this.pnlThumb1.Dock = DockStyle.Fill;
				this.pnlThumb1.Height = this.lvRechts1.Height;
				this.pnlThumb1.BringToFront();
			}
			this.pnlThumb1.Update();
			this.pnlThumb1.Refresh();
			this.UpdateThumbnail(this.thumbView1.Checked);
		}

		/// <summary>
		/// Disposing a child control removes it from pnlFiles1.Controls, so repeatedly disposing
		/// index 0 empties the collection. The preview then shows pictureBox1's ErrorImage: Zoom
		/// when that image is wider or taller than pictureBox2, and CenterImage otherwise.
		/// </summary>
		private void RemoveControls()
		{
			while (this.pnlFiles1.Controls.Count > 0)
			{
				this.pnlFiles1.Controls[0].Dispose();
			}
			this.pictureBox2.Image = this.pictureBox1.ErrorImage;
			if (this.pictureBox2.Image != null)
			{
				SizeF physicalDimension = this.pictureBox2.Image.PhysicalDimension;
				if (physicalDimension.Width > this.pictureBox2.Width || this.pictureBox2.Image.PhysicalDimension.Height > this.pictureBox2.Height)
				{
					this.pictureBox2.SizeMode = PictureBoxSizeMode.Zoom;
					return;
				}
				this.pictureBox2.SizeMode = PictureBoxSizeMode.CenterImage;
			}
		}

		/// <summary>
		/// When isChecked is false, this only hides and clears the strip. Otherwise it rebuilds
		/// thumbnails from the pane whose BackColor equals SelColor, or else from the right pane.
		/// </summary>
		private void UpdateThumbnail(bool isChecked)
		{
			bool hasImages = false;
			if (!isChecked)
			{
				this.pnlThumb1.Visible = false;
				this.RemoveControls();
				return;
			}
			System.Windows.Forms.Application.DoEvents();
			string dir = "";
			PictureBox pictureBox = new PictureBox();
			System.Windows.Forms.Application.DoEvents();
			if (this.lvLinks1.BackColor == this.SelColor)
			{
				this.RemoveControls();
				dir = this.lblleft1.Text;
				if (!dir.EndsWith(Path.DirectorySeparatorChar.ToString()))
				{
					dir += "\\";
				}
				// In the left branch, every existing file advances the progress count, whether or
				// not it is an image.
				int done = 0;
				this.ProgressLeft1.Visible = true;
				foreach (ListViewItem listViewItem in this.lvLinks1.Items)
				{
					FileInfo fileInfo = new FileInfo(dir + listViewItem.Text);
					if (fileInfo.Exists)
					{
						try
						{
							done++;
							this.ProgressLeft1.Value = this.fShrdder.ProzentSatz(this.lvLinks1.Items.Count, done);
							string ext = fileInfo.Extension.ToLower();
							// Only these six lowercase extensions get thumbnails. Any exception
							// while loading a file is swallowed, and that file is skipped.
							if (ext == ".jpg" || ext == ".jpeg" || ext == ".bmp" || ext == ".emf" || ext == ".png" || ext == ".wmf")
							{
								hasImages = true;
								// One temporary PictureBox loads each image in turn. Each
								// crtlThumb receives the Image that is current at the moment it is
								// constructed.
								pictureBox.Load(fileInfo.FullName);
								crtlThumb thumb = new crtlThumb(this.Sprache, this.pictureBox2, dir + listViewItem.Text, this, pictureBox.Image, this.WorkDir);
								thumb.Parent = this.pnlFiles1;
								thumb.Dock = DockStyle.Left;
							}
						}
						catch (Exception)
						{
						}
					}
				}
				// With DockStyle.Left, the z-order decides the left-to-right order, so bringing
				// each child to the front re-stacks the row.
				foreach (Control control in this.pnlFiles1.Controls)
				{
					control.BringToFront();
				}
				this.ProgressLeft1.Visible = false;
				pictureBox.Image = this.pictureBox1.ErrorImage;
				if (pictureBox.Image != null)
				{
					SizeF physicalDimension = pictureBox.Image.PhysicalDimension;
					if (physicalDimension.Width > pictureBox.Width || pictureBox.Image.PhysicalDimension.Height > pictureBox.Height)
					{
						pictureBox.SizeMode = PictureBoxSizeMode.Zoom;
					}
					else
					{
						pictureBox.SizeMode = PictureBoxSizeMode.CenterImage;
					}
				}
			}
			else
			{
				this.RemoveControls();
				dir = this.lblRight1.Text;
				if (!dir.EndsWith(Path.DirectorySeparatorChar.ToString()))
				{
					dir += "\\";
				}
				int done = 0;
				this.ProgressRight1.Visible = true;
				foreach (ListViewItem listViewItem in this.lvRechts1.Items)
				{
					FileInfo fileInfo = new FileInfo(dir + listViewItem.Text);
					if (fileInfo.Exists)
					{
						try
						{
							string ext = fileInfo.Extension.ToLower();
							if (ext == ".jpg" || ext == ".jpeg" || ext == ".bmp" || ext == ".emf" || ext == ".png" || ext == ".wmf")
							{
								hasImages = true;
								// In the right branch, only image files advance the progress
								// count.
								done++;
								this.ProgressRight1.Value = this.fShrdder.ProzentSatz(this.lvRechts1.Items.Count, done);
								pictureBox.Load(fileInfo.FullName);
								crtlThumb thumb = new crtlThumb(this.Sprache, this.pictureBox2, dir + listViewItem.Text, this, pictureBox.Image, this.WorkDir);
								thumb.Parent = this.pnlFiles1;
								thumb.Dock = DockStyle.Left;
							}
						}
						catch (Exception)
						{
						}
					}
				}
				foreach (Control control in this.pnlFiles1.Controls)
				{
					control.BringToFront();
				}
				this.ProgressRight1.Visible = false;
				pictureBox.Image = this.pictureBox1.ErrorImage;
				if (pictureBox.Image != null)
				{
					SizeF physicalDimension = pictureBox.Image.PhysicalDimension;
					if (physicalDimension.Width > pictureBox.Width || pictureBox.Image.PhysicalDimension.Height > pictureBox.Height)
					{
						this.pictureBox2.SizeMode = PictureBoxSizeMode.Zoom;
					}
					else
					{
						this.pictureBox2.SizeMode = PictureBoxSizeMode.CenterImage;
					}
				}
				this.pnlFiles1.Visible = true;
				pictureBox.Dispose();
			}
			// The strip is shown only when at least one image file was found.
			this.pnlThumb1.Visible = hasImages;
		}

		/// <summary>
		/// Closes the thumbnail strip by unchecking thumbView1, hiding the panel and clearing the
		/// thumbnails.
		/// </summary>
		private void button2_Click(object sender, EventArgs e)
		{
			this.thumbView1.Checked = false;
			this.pnlThumb1.Visible = this.thumbView1.Checked;
			this.RemoveControls();
		}

		/// <summary>
		/// Opens frmProperty in list mode (first argument false) for lv's selection and labels its
		/// controls from language strings. The title names the item for one selection, or for three
		/// items shows "[3 " plus string 140 plus "]". The dialog is modal.
		/// </summary>
		private void ShowPropertyFormLv(ListView lv, string sDir)
		{
			frmProperty frmProperty = new frmProperty(false, this.WorkDir, this.Sprache, this, this.PropertyisFormLeft);
			frmProperty.button1.Text = this.Lng.Load_Language(this.Sprache, 4);
			frmProperty.label4.Text = this.Lng.Load_Language(this.Sprache, 191);
			frmProperty.label5.Text = this.Lng.Load_Language(this.Sprache, 192);
			frmProperty.label6.Text = this.Lng.Load_Language(this.Sprache, 193);
			frmProperty.button2.Text = this.Lng.Load_Language(this.Sprache, 182);
			frmProperty.button3.Text = this.Lng.Load_Language(this.Sprache, 142);
			frmProperty.fromLv = lv;
			frmProperty.fromDirectory = sDir;
			string selection = "";
			if (lv.SelectedItems.Count == 1)
			{
				selection = "[" + lv.SelectedItems[0].Text + "]";
			}
			else
			{
				selection = "[" + lv.SelectedItems.Count.ToString() + " " + this.Lng.Load_Language(this.Sprache, 140) + "]";
			}
			frmProperty.lblSdir1.Text = sDir;
			frmProperty.Text = this.Lng.Load_Language(this.Sprache, 183) + " " + selection;
			frmProperty.ShowDialog(this);
		}

		/// <summary>
		/// Opens frmProperty in directory mode (first argument true). For paths longer than 3
		/// characters, the title shows the parent: "C:\Data\Docs" gives "C:\Data". A root such as
		/// "C:\" is shown as it is.
		/// </summary>
		private void ShowPropertyFromDir(string directory)
		{
			frmProperty frmProperty = new frmProperty(true, this.WorkDir, this.Sprache, this, this.PropertyisFormLeft);
			frmProperty.button1.Text = this.Lng.Load_Language(this.Sprache, 4);
			frmProperty.label4.Text = this.Lng.Load_Language(this.Sprache, 191);
			frmProperty.label5.Text = this.Lng.Load_Language(this.Sprache, 192);
			frmProperty.label6.Text = this.Lng.Load_Language(this.Sprache, 193);
			frmProperty.button2.Text = this.Lng.Load_Language(this.Sprache, 182);
			frmProperty.button3.Text = this.Lng.Load_Language(this.Sprache, 142);
			frmProperty.fromDirectory = directory;
			string titleDir = directory;
			if (titleDir.Length > 3)
			{
				titleDir = Path.GetDirectoryName(directory);
			}
			frmProperty.lblSdir1.Text = directory;
			frmProperty.Text = this.Lng.Load_Language(this.Sprache, 183) + " [" + titleDir + "]";
			frmProperty.ShowDialog(this);
		}

		/// <summary>
		/// PropertyisFormLeft is set before the dialog is built because it is passed to the
		/// frmProperty constructor. With a selection, the list mode is used; otherwise the current
		/// folder's properties are shown.
		/// </summary>
		private void FileProperty2_Click(object sender, EventArgs e)
		{
			this.PropertyisFormLeft = false;
			if (this.lvRechts1.SelectedItems.Count > 0)
			{
				this.ShowPropertyFormLv(this.lvRechts1, this.lblRight1.Text);
				return;
			}
			this.ShowPropertyFromDir(this.lblRight1.Text);
		}

		/// <summary>
		/// Does the same as FileProperty2_Click for the left pane.
		/// </summary>
		private void FileProperty1_Click(object sender, EventArgs e)
		{
			this.PropertyisFormLeft = true;
			if (this.lvLinks1.SelectedItems.Count > 0)
			{
				this.ShowPropertyFormLv(this.lvLinks1, this.lblleft1.Text);
				return;
			}
			this.ShowPropertyFromDir(this.lblleft1.Text);
		}

		/// <summary>
		/// Disposes the components container only when disposing is true, then lets the base Form
		/// release its own resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
