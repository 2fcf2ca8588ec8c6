using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

namespace ShellExtension.SystemImagelist
{
	/// <summary>
	/// Größe der Icons einer Imageliste (16, 32 oder 48 Pixel).
	/// </summary>
	public enum SysImageListSize
	{
		smallIcons,
		largeIcons,
		extraLargeIcons
	}

	/// <summary>
	/// Imageliste für Laufwerke, Ordner und Dateitypen in verwaltetem Code: jede Art (Laufwerk,
	/// Ordner, Dateityp nach Endung) bekommt einen Index, der für alle Listen und Größen gleich ist.
	/// </summary>
	public class SysImageList
	{
		static readonly List<string> Kinds = new List<string>();
		static readonly Dictionary<string, Icon> Icons = new Dictionary<string, Icon>();
		readonly int size;

		public SysImageList(SysImageListSize listSize)
		{
			size = listSize == SysImageListSize.smallIcons ? 16 : listSize == SysImageListSize.largeIcons ? 32 : 48;
		}

		/// <summary>
		/// Index des Icons für einen Pfad.
		/// </summary>
		/// <param name="path">Laufwerk, Ordner oder Datei</param>
		/// <param name="fromDisk">true: auf dem Datenträger nachsehen, ob es ein Laufwerk/Ordner ist; false: Datei nach Endung</param>
		public int IconIndex(string path, bool fromDisk)
		{
			string kind = fromDisk ? GetFileInfos.Kind(path) : GetFileInfos.Extension(path);
			lock (Kinds)
			{
				int index = Kinds.IndexOf(kind);
				if (index < 0)
				{
					Kinds.Add(kind);
					index = Kinds.Count - 1;
				}
				return index;
			}
		}

		/// <summary>
		/// Icon zum Index in der Größe der Liste.
		/// </summary>
		public Icon Icon(int index)
		{
			lock (Kinds)
			{
				string kind = Kinds[index];
				Icon icon;
				if (!Icons.TryGetValue(size + kind, out icon))
				{
					using (Bitmap bmp = new Bitmap(size, size))
						icon = System.Drawing.Icon.FromHandle(bmp.GetHicon());
					Icons.Add(size + kind, icon);
				}
				return icon;
			}
		}
	}

	/// <summary>
	/// Anzeigename und Typname von Laufwerken, Ordnern und Dateien.
	/// </summary>
	public class GetFileInfos
	{
		internal const string DriveKind = "<drive>";
		internal const string FolderKind = "<folder>";

		/// <summary>
		/// Name wie im Dateimanager: Laufwerk "Bezeichnung (Wurzel)", sonst der Datei- oder Ordnername.
		/// </summary>
		public string DisplayName(string path)
		{
			DriveInfo drive = Directory.Exists(path) ? Drive(path) : null;
			if (drive != null)
			{
				// Mono gibt als Bezeichnung den Namen zurück: dann wie ohne Bezeichnung
				string label = drive.IsReady ? drive.VolumeLabel : "";
				return (label != "" && label != drive.Name ? label : DriveTypeName(drive)) + " (" + drive.Name + ")";
			}
			return Path.GetFileName(path.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar));
		}

		/// <summary>
		/// Art: Laufwerk, Ordner oder Dateityp nach Endung.
		/// </summary>
		public string TypeName(string path)
		{
			string kind = Kind(path);
			if (kind == DriveKind)
				return DriveTypeName(Drive(path));
			if (kind == FolderKind)
				return "File folder";
			return kind == "" ? "File" : kind.Substring(1).ToUpper() + " File";
		}

		internal static string Kind(string path)
		{
			if (Directory.Exists(path))
				return Drive(path) != null ? DriveKind : FolderKind;
			return Extension(path);
		}

		internal static string Extension(string path)
		{
			return Path.GetExtension(path).ToLower();
		}

		static DriveInfo Drive(string path)
		{
			string name = path.Length > 1 ? path.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) : path;
			foreach (DriveInfo d in DriveInfo.GetDrives())
			{
				string root = d.Name.Length > 1 ? d.Name.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) : d.Name;
				if (string.Equals(root, name, StringComparison.OrdinalIgnoreCase))
					return d;
			}
			return null;
		}

		static string DriveTypeName(DriveInfo drive)
		{
			switch (drive.DriveType)
			{
				case DriveType.Removable: return "Removable Disk";
				case DriveType.CDRom: return "CD Drive";
				case DriveType.Network: return "Network Drive";
				case DriveType.Ram: return "RAM Disk";
				default: return "Local Disk";
			}
		}
	}
}
