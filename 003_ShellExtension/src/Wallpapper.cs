/*
 * Sets the desktop wallpaper from a PictureBox image. The image is scaled to fit the primary
 * screen and saved as a bitmap in the parent of the system folder. The chosen style is written to
 * the user's desktop registry settings, and SystemParametersInfo applies the file. The
 * PictureBox's image is replaced by the scaled copy.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Win32;

namespace ShellExtension
{
	public class Wallpapper
	{
		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		private static extern int SystemParametersInfo(int uAction, int uParam, string lpvParam, int fuWinIni);
		
		private const int SPI_SETDESKWALLPAPER = 20;
		private const int SPIF_UPDATEINIFILE = 0x01;
		private const int SPIF_SENDWININICHANGE = 0x02;
		
		private int Breite;
		private int Höhe;
		private float Img_Width;
		private float img_height;

		
		private Image resizeImage(Image imgToResize, Size size)
		{
			int sourceWidth = imgToResize.Width;
			int sourceHeight = imgToResize.Height;
			
			float nPercent = 0;
			float nPercentW = 0;
			float nPercentH = 0;
			
			nPercentW = ((float)size.Width / (float)sourceWidth);
			nPercentH = ((float)size.Height / (float)sourceHeight);
			
			// The smaller ratio is used so the whole image fits and keeps its aspect ratio;
			// 4000x3000 on a 1920x1080 screen gives 0.48 and 0.36, so 0.36 and a 1440x1080 result.
			if (nPercentH < nPercentW)
				nPercent = nPercentH;
			else
				nPercent = nPercentW;
			
			
			
			int destWidth = (int)(sourceWidth * nPercent);
			int destHeight = (int)(sourceHeight * nPercent);
			Bitmap b = new Bitmap(destWidth, destHeight);
			Graphics g = Graphics.FromImage(b);
			g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
			
			g.DrawImage(imgToResize, 0, 0, destWidth, destHeight);
			
			Breite = destWidth;
			Höhe = destHeight;
			Img_Width = Breite * 0.254f;
			img_height = Höhe * 0.254f;
	
			g.Dispose();
			
			return b;
		}
		
		public enum SetWallpapperStyle : int
		{
			Tiled,
			Centered,
			Stretched
		};
		
		public void SetWallpaper(PictureBox img, SetWallpapperStyle style)
		{
			try
			{
				
				// The parent of the system folder is the save location, for example C:\Windows for
				// C:\Windows\System32.
				string Assdir = Path.GetDirectoryName(Environment.GetFolderPath(Environment.SpecialFolder.System));
				// A root such as C:\ already ends in a separator, so one is added only to longer
				// paths.
				if (Assdir.Length > 3)
					Assdir = Assdir + "\\";
				
				Rectangle resolution;
				resolution = System.Windows.Forms.Screen.PrimaryScreen.Bounds;
				Size size = new Size(resolution.Width,System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height);
				
				img.Image = resizeImage(img.Image,size);
				img.Image.Save(Assdir + "xDavinvi.bmp", System.Drawing.Imaging.ImageFormat.Bmp);
				
				string wallpaper = Assdir + "xDavinvi.bmp";
				
				if (System.IO.File.Exists(wallpaper))
				{
					//set new value in registry
					var key = Registry.CurrentUser.OpenSubKey(@"Control Panel\Desktop", true);
					// Tiled and Centered both write WallpaperStyle 1 and differ only in
					// TileWallpaper; Stretched uses style 2.
					switch (style)
					{
						case SetWallpapperStyle.Stretched:
							key.SetValue(@"WallpaperStyle", 2.ToString());
							key.SetValue(@"TileWallpaper", 0.ToString());
							break;
						case SetWallpapperStyle.Centered:
							key.SetValue(@"WallpaperStyle", 1.ToString());
							key.SetValue(@"TileWallpaper", 0.ToString());
							break;
						case SetWallpapperStyle.Tiled:
							key.SetValue(@"WallpaperStyle", 1.ToString());
							key.SetValue(@"TileWallpaper", 1.ToString());
							break;
					}
					key.Close();
					
					//apply the changes
					SystemParametersInfo(SPI_SETDESKWALLPAPER, 0, wallpaper, SPIF_UPDATEINIFILE | SPIF_SENDWININICHANGE);
				}
				else
				{
					throw new FileNotFoundException();
				}
				
			}
			catch (Exception)
			{
				throw;
			}
		}
		
	
	}
}
