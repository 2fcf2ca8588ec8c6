/*
 * Parses a shell link file's bytes to find its target path. Open checks the header, skips the ID
 * list, takes the local base path plus common suffix from LinkInfo, and only if that yields
 * nothing falls back to the relative path in the string data, resolved against the link's own
 * folder; Text reads the zero-terminated strings that LinkInfo points to.
 */
using System;
using System.IO;
using System.Text;

namespace ShellExtension
{
		/// <summary>
		/// Liest eine Verknüpfung (.lnk, Shell-Link-Binärformat) und gibt ihr Ziel.
		/// </summary>
		public class ShellLink
		{
			const int HasLinkTargetIDList = 0x01;
			const int HasLinkInfo = 0x02;
			const int HasName = 0x04;
			const int HasRelativePath = 0x08;
			const int IsUnicode = 0x80;
			
			string target = "";
			
			/// <summary>
			/// Zielpfad der geöffneten Verknüpfung.
			/// </summary>
			public string Target
			{
				get { return target; }
			}
			
			/// <summary>
			/// Öffnet eine Verknüpfung.
			/// </summary>
			/// <param name="lnkFile">Pfad der .lnk-Datei</param>
			public void Open(string lnkFile)
			{
				byte[] b = File.ReadAllBytes(lnkFile);
				// The first four bytes must equal 0x4C, the header length that reading then skips;
				// shorter or different files raise InvalidDataException with the file path as
				// message.
				if (b.Length < 0x4C || BitConverter.ToInt32(b, 0) != 0x4C)
					throw new InvalidDataException(lnkFile);
				int flags = BitConverter.ToInt32(b, 0x14);
				int pos = 0x4C;
				target = "";
				if ((flags & HasLinkTargetIDList) != 0)
					pos += 2 + BitConverter.ToUInt16(b, pos);
				if ((flags & HasLinkInfo) != 0)
				{
					// LinkInfo: lokaler Basispfad + gemeinsames Pfadende
					int headerSize = BitConverter.ToInt32(b, pos + 4);
					if ((BitConverter.ToInt32(b, pos + 8) & 1) != 0)
					{
						// Headers of 0x24 bytes or more carry offsets to Unicode strings at 0x1C
						// and 0x20, smaller ones only the ANSI offsets at 0x10 and 0x18; all
						// offsets count from the block start pos.
						if (headerSize >= 0x24)
							target = Text(b, pos + BitConverter.ToInt32(b, pos + 0x1C), true) + Text(b, pos + BitConverter.ToInt32(b, pos + 0x20), true);
						else
							target = Text(b, pos + BitConverter.ToInt32(b, pos + 0x10), false) + Text(b, pos + BitConverter.ToInt32(b, pos + 0x18), false);
					}
					pos += BitConverter.ToInt32(b, pos);
				}
				if (target == "" && (flags & HasRelativePath) != 0)
				{
					// StringData: Name überspringen, dann der Pfad relativ zur Verknüpfung
					int unit = (flags & IsUnicode) != 0 ? 2 : 1;
					if ((flags & HasName) != 0)
						pos += 2 + unit * BitConverter.ToUInt16(b, pos);
					int count = BitConverter.ToUInt16(b, pos);
					string relative = unit == 2 ? Encoding.Unicode.GetString(b, pos + 2, 2 * count) : Encoding.Default.GetString(b, pos + 2, count);
					target = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(lnkFile)), relative);
				}
			}
			
			static string Text(byte[] b, int start, bool unicode)
			{
				int end = start;
				if (unicode)
				{
					while (b[end] != 0 || b[end + 1] != 0) end += 2;
					return Encoding.Unicode.GetString(b, start, end - start);
				}
				while (b[end] != 0) end++;
				return Encoding.Default.GetString(b, start, end - start);
			}
		}
}
