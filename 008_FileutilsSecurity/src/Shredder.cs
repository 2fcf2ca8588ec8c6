/*
 * Shredder: überschreibt Dateien mit den Durchgängen eines Löschverfahrens und löscht sie danach,
 * entfernt geleerte Ordnerbäume und füllt den freien Platz eines Laufwerks mit Löschdaten (Wipdisk).
 * Dazu die kleinen Hilfen, die die Programme teilen (Größentext, Prozent, Attributbuchstaben).
 * Alles läuft im UI-Thread; die Schleifen rufen zwischen den Blöcken Application.DoEvents auf, so dass
 * StopShredder / StopDiskShredder, von einer Schaltfläche gesetzt, während der Arbeit gesehen werden.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Windows.Forms;
using Microsoft.Win32.SafeHandles;

namespace Fileutils.Security
{
    public class Shredder
    {
        /// <summary>
        /// Löschverfahren; jedes schreibt die Durchgänge seines Standards (siehe GetPasses).
        /// </summary>
        public enum ShredMethod
        {
            Zero, HmgIS5Baseline, Russian, USAFAfssi, HmgIS5Enchanced, USDoD5220, USArmyAR380, German,
            Canadian_RCMP_OPS_II, USDoD5220Enchanced, Schneier, GutmannLite, Gutmann, FAST_METHOD
        }

        /// <summary>
        /// Blockgröße beim Überschreiben in Bytes. Auto wählt nach Dateigröße.
        /// </summary>
        public enum File_Block
        {
            Auto = 0, _512_Byte = 512, _1024_Byte = 1024, _2048_Byte = 2048, _4096_Byte = 4096, _8192_Byte = 8192,
            _16384_Byte = 16384, _32768_Byte = 32768, _65536_Byte = 65536, GREAT_FILE = 1048576
        }

        /// <summary>
        /// No: normale Datei (der Freispeicher-Shredder läuft über shred_NTFS_Continued).
        /// </summary>
        public enum Is_Disk_shredder { No }

        // Abbruch: StopShredder für das Shreddern von Dateien und Ordnern (dlgRecycler), StopDiskShredder
        // für den Assistenten und Wipdisk. Eine laufende Datei wird fertig, die Schleifen enden vor der nächsten.
        public bool StopShredder = false;
        public bool StopDiskShredder = false;

        private RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider();
        private Random fastRandom = new Random();

        // Die 27 festen Muster nach Gutmann (Durchgänge 5 bis 31), an jedem Ende 4 Zufallsdurchgänge.
        private static readonly byte[][] GutmannPatterns = new byte[][]
        {
            new byte[] { 0x55 }, new byte[] { 0xAA }, new byte[] { 0x92, 0x49, 0x24 }, new byte[] { 0x49, 0x24, 0x92 },
            new byte[] { 0x24, 0x92, 0x49 }, new byte[] { 0x00 }, new byte[] { 0x11 }, new byte[] { 0x22 },
            new byte[] { 0x33 }, new byte[] { 0x44 }, new byte[] { 0x55 }, new byte[] { 0x66 }, new byte[] { 0x77 },
            new byte[] { 0x88 }, new byte[] { 0x99 }, new byte[] { 0xAA }, new byte[] { 0xBB }, new byte[] { 0xCC },
            new byte[] { 0xDD }, new byte[] { 0xEE }, new byte[] { 0xFF }, new byte[] { 0x92, 0x49, 0x24 },
            new byte[] { 0x49, 0x24, 0x92 }, new byte[] { 0x24, 0x92, 0x49 }, new byte[] { 0x6D, 0xB6, 0xDB },
            new byte[] { 0xB6, 0xDB, 0x6D }, new byte[] { 0xDB, 0x6D, 0xB6 }
        };

        // Eine Liste von Mustern je Durchgang; null = Zufallsdaten.
        private List<byte[]> GetPasses(ShredMethod method)
        {
            byte[] z = { 0x00 }, f = { 0xFF };
            List<byte[]> p = new List<byte[]>();
            switch (method)
            {
                case ShredMethod.Zero:
                case ShredMethod.HmgIS5Baseline:
                    p.Add(z); break;
                case ShredMethod.Russian:              // GOST P50739-95
                    p.Add(z); p.Add(null); break;
                case ShredMethod.USAFAfssi:            // AFSSI-5020
                case ShredMethod.HmgIS5Enchanced:      // HMG IS5 Enhanced
                case ShredMethod.USDoD5220:            // DoD 5220.22-M
                    p.Add(z); p.Add(f); p.Add(null); break;
                case ShredMethod.USArmyAR380:          // AR 380-19: Zufall, ein Zeichen, sein Komplement
                    byte[] c = new byte[1];
                    rng.GetBytes(c);
                    p.Add(null); p.Add(c); p.Add(new byte[] { (byte)~c[0] }); break;
                case ShredMethod.German:               // VSITR
                    p.Add(z); p.Add(f); p.Add(z); p.Add(f); p.Add(z); p.Add(f); p.Add(new byte[] { 0xAA }); break;
                case ShredMethod.Canadian_RCMP_OPS_II: // RCMP TSSIT OPS-II
                    p.Add(z); p.Add(f); p.Add(z); p.Add(f); p.Add(z); p.Add(f); p.Add(null); break;
                case ShredMethod.USDoD5220Enchanced:   // DoD 5220.22-M ECE: (E), (C) 0x96, (E)
                    p.Add(z); p.Add(f); p.Add(null); p.Add(new byte[] { 0x96 }); p.Add(z); p.Add(f); p.Add(null); break;
                case ShredMethod.Schneier:
                    p.Add(f); p.Add(z); for (int i = 0; i < 5; i++) p.Add(null); break;
                case ShredMethod.GutmannLite:          // gekürzter Gutmann: 2 Zufall, Muster 5-10, 2 Zufall
                    p.Add(null); p.Add(null);
                    for (int i = 0; i < 6; i++) p.Add(GutmannPatterns[i]);
                    p.Add(null); p.Add(null); break;
                case ShredMethod.Gutmann:
                    for (int i = 0; i < 4; i++) p.Add(null);
                    p.AddRange(GutmannPatterns);
                    for (int i = 0; i < 4; i++) p.Add(null); break;
                case ShredMethod.FAST_METHOD:          // ein schneller Zufallsdurchgang (System.Random)
                    p.Add(null); break;
            }
            return p;
        }

        public void ShredFile(FileInfo fi, ShredMethod method, ProgressBar progress, File_Block block, Is_Disk_shredder disk, int count)
        {
            ShredFile(fi, method, progress, block, disk, count, false);
        }

        /// <summary>
        /// Überschreibt die Datei mit allen Durchgängen der Methode, benennt sie zufällig um und löscht sie.
        /// count: wie oft die Durchgänge der Methode laufen (0 = einmal). deleteStreams: NTFS alternative
        /// Datenströme ebenso überschreiben und löschen (nur unter Windows; andere Dateisysteme haben keine).
        /// Wirft, wenn die Datei nicht geöffnet oder geschrieben werden kann.
        /// </summary>
        public void ShredFile(FileInfo fi, ShredMethod method, ProgressBar progress, File_Block block, Is_Disk_shredder disk, int count, bool deleteStreams)
        {
            string path = fi.FullName;
            List<byte[]> passes = new List<byte[]>();
            for (int i = 0; i < Math.Max(count, 1); i++) passes.AddRange(GetPasses(method));
            bool fast = method == ShredMethod.FAST_METHOD;

            // Schreibschutz aufheben, sonst lässt sich die Datei nicht zum Schreiben öffnen
            if ((File.GetAttributes(path) & FileAttributes.ReadOnly) != 0) File.SetAttributes(path, FileAttributes.Normal);

            if (deleteStreams && Environment.OSVersion.Platform == PlatformID.Win32NT)
                ShredStreams(path, passes, block, progress, fast);

            using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Write, FileShare.None, 4096, FileOptions.WriteThrough))
            {
                Overwrite(fs, fs.Length, passes, BlockSize(block, fs.Length), progress, fast);
            }

            string newName = Path.Combine(Path.GetDirectoryName(path), Path.GetRandomFileName());
            File.Move(path, newName);
            File.Delete(newName);
        }

        private int BlockSize(File_Block block, long length)
        {
            if (block != File_Block.Auto) return (int)block;
            // Auto: kleine Dateien in einem Block, größere in 64 KB Blöcken
            int size = 512;
            while (size < length && size < 65536) size *= 2;
            return size;
        }

        private void Overwrite(FileStream fs, long length, List<byte[]> passes, int blockSize, ProgressBar progress, bool fast)
        {
            byte[] buffer = new byte[blockSize];
            long total = length * passes.Count;
            long done = 0;
            foreach (byte[] pattern in passes)
            {
                fs.Position = 0;
                for (long pos = 0; pos < length; pos += blockSize)
                {
                    int n = (int)Math.Min(blockSize, length - pos);
                    if (pattern == null)
                    {
                        if (fast) fastRandom.NextBytes(buffer); else rng.GetBytes(buffer);
                    }
                    else
                    {
                        // mehrbytige Muster laufen über die Blockgrenzen weiter
                        for (int i = 0; i < n; i++) buffer[i] = pattern[(pos + i) % pattern.Length];
                    }
                    fs.Write(buffer, 0, n);
                    done += n;
                    progress.Value = ProzentSatz(total, done);
                    Application.DoEvents();
                }
                fs.Flush(true);
            }
        }

        #region NTFS Alternate Data Streams (Windows)
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct WIN32_FIND_STREAM_DATA
        {
            public long StreamSize;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 296)]
            public string cStreamName;
        }

        [DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern IntPtr FindFirstStreamW(string lpFileName, int InfoLevel, out WIN32_FIND_STREAM_DATA lpFindStreamData, uint dwFlags);
        [DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern bool FindNextStreamW(IntPtr hFindStream, out WIN32_FIND_STREAM_DATA lpFindStreamData);
        [DllImport("kernel32.dll")]
        private static extern bool FindClose(IntPtr hFindFile);
        [DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern SafeFileHandle CreateFileW(string lpFileName, uint dwDesiredAccess, uint dwShareMode, IntPtr lpSecurityAttributes, uint dwCreationDisposition, uint dwFlagsAndAttributes, IntPtr hTemplateFile);
        [DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern bool DeleteFileW(string lpFileName);

        // Jeden benannten Datenstrom (":name:$DATA") überschreiben und löschen; "::$DATA" ist der Inhalt selbst.
        private void ShredStreams(string path, List<byte[]> passes, File_Block block, ProgressBar progress, bool fast)
        {
            List<WIN32_FIND_STREAM_DATA> streams = new List<WIN32_FIND_STREAM_DATA>();
            WIN32_FIND_STREAM_DATA data;
            IntPtr find = FindFirstStreamW(path, 0, out data, 0);
            if (find == new IntPtr(-1)) return;
            try
            {
                do
                {
                    if (data.cStreamName != "::$DATA") streams.Add(data);
                } while (FindNextStreamW(find, out data));
            }
            finally
            {
                FindClose(find);
            }

            foreach (WIN32_FIND_STREAM_DATA stream in streams)
            {
                string streamPath = path + stream.cStreamName;
                // GENERIC_WRITE, kein Teilen, OPEN_EXISTING
                using (SafeFileHandle handle = CreateFileW(streamPath, 0x40000000, 0, IntPtr.Zero, 3, 0, IntPtr.Zero))
                {
                    if (handle.IsInvalid) throw new Win32Exception(Marshal.GetLastWin32Error(), streamPath);
                    using (FileStream fs = new FileStream(handle, FileAccess.Write))
                    {
                        Overwrite(fs, stream.StreamSize, passes, BlockSize(block, stream.StreamSize), progress, fast);
                    }
                }
                if (!DeleteFileW(streamPath)) throw new Win32Exception(Marshal.GetLastWin32Error(), streamPath);
            }
        }
        #endregion

        /// <summary>
        /// Shreddert jede Datei unterhalb des Ordners und entfernt danach den leeren Ordnerbaum samt Ordner.
        /// </summary>
        public void ShredDirectory(DirectoryInfo dir, ShredMethod method, ProgressBar progress, File_Block block, Is_Disk_shredder disk)
        {
            foreach (string file in GetFiles(dir, "*", SearchOption.AllDirectories))
            {
                if (StopShredder || StopDiskShredder) break;
                ShredFile(new FileInfo(file), method, progress, block, disk, 0);
            }
            ShredEmptyDirectory(dir, true);
        }

        public void ShredEmptyDirectory(string dir, bool withStartDir)
        {
            ShredEmptyDirectory(new DirectoryInfo(dir), withStartDir);
        }

        /// <summary>
        /// Entfernt leere Unterordner (tiefste zuerst, vorher zufällig umbenannt); true: auch den Startordner.
        /// Dateien bleiben, ein Ordner mit Inhalt ebenso.
        /// </summary>
        public void ShredEmptyDirectory(DirectoryInfo dir, bool withStartDir)
        {
            try
            {
                foreach (DirectoryInfo sub in dir.GetDirectories()) ShredEmptyDirectory(sub, true);

                if (withStartDir && dir.GetFileSystemInfos().Length == 0)
                {
                    string newName = Path.Combine(dir.Parent.FullName, Path.GetRandomFileName());
                    Directory.Move(dir.FullName, newName);
                    Directory.Delete(newName);
                }
            }
            catch (Exception)
            {
                // nicht leer oder kein Zugriff: Ordner bleibt
            }
        }

        /// <summary>
        /// Wipdisk: schreibt Zufallsdaten in drive + "xShredder.$$$" (eine vorhandene Datei wird fortgesetzt),
        /// bis size Bytes mehr geschrieben sind, das Laufwerk voll ist oder StopDiskShredder gesetzt wird.
        /// deleteAfter: die Datei danach wieder löschen (der freie Platz ist dann überschrieben und frei).
        /// </summary>
        public void shred_NTFS_Continued(string drive, ProgressBar progress, Label info, long size, bool deleteAfter)
        {
            string wipeFile = drive + "xShredder.$$$";
            byte[] buffer = new byte[(int)File_Block.GREAT_FILE];
            long written = 0;

            using (FileStream fs = new FileStream(wipeFile, FileMode.Append, FileAccess.Write, FileShare.Read, 4096))
            {
                while (written < size && !StopDiskShredder)
                {
                    int n = (int)Math.Min(buffer.Length, size - written);
                    fastRandom.NextBytes(buffer);
                    try
                    {
                        fs.Write(buffer, 0, n);
                        fs.Flush(true);
                    }
                    catch (IOException)
                    {
                        break; // Laufwerk voll
                    }
                    written += n;
                    progress.Value = ProzentSatz(size, written);
                    info.Text = Switch_to_fileSize(written);
                    Application.DoEvents();
                }
            }

            if (deleteAfter) File.Delete(wipeFile);
        }

        /// <summary>
        /// Alle Dateipfade unter dir; Ordner, die sich nicht lesen lassen, werden übersprungen.
        /// </summary>
        public string[] GetFiles(DirectoryInfo dir, string pattern, SearchOption option)
        {
            List<string> files = new List<string>();
            CollectFiles(dir, pattern, option, files);
            return files.ToArray();
        }

        private void CollectFiles(DirectoryInfo dir, string pattern, SearchOption option, List<string> files)
        {
            FileInfo[] found;
            DirectoryInfo[] subDirs;
            try
            {
                found = dir.GetFiles(pattern);
                subDirs = option == SearchOption.AllDirectories ? dir.GetDirectories() : new DirectoryInfo[0];
            }
            catch (Exception)
            {
                return; // kein Zugriff
            }
            foreach (FileInfo fi in found) files.Add(fi.FullName);
            foreach (DirectoryInfo sub in subDirs) CollectFiles(sub, pattern, option, files);
        }

        public string Switch_to_fileSize(long bytes)
        {
            double len = bytes;
            string[] sizes = { "{0} bytes", "{0} KB", "{0} MB", "{0} GB", "{0} TB", "{0} PB", "{0} EB" };
            int order;
            for (order = 0; order < sizes.Length && len >= 1024; order++)
            {
                len = (Int64)(100 * len / 1024) / 100d;
            }

            return (string.Format(sizes[order] + "", len));
        }

        /// <summary>
        /// Prozent von Status an Grundwert, begrenzt auf 0..100 (für ProgressBar.Value).
        /// </summary>
        public int ProzentSatz(long Grundwert, long Status)
        {
            if (Grundwert == 0)
            {
                return 0;
            }

            Int64 res = ((Status * 100) / Grundwert);
            return (int)Math.Max(0, Math.Min(100, res));
        }

        public string Format_FileAttrib(FileInfo fi)
        {
            return Format_Attrib(fi.Attributes);
        }

        public string Format_DirAttrib(DirectoryInfo di)
        {
            return Format_Attrib(di.Attributes);
        }

        // N A C R H S, "." für ein nicht gesetztes Attribut
        private string Format_Attrib(FileAttributes attr)
        {
            string n, a, c, r, h, s;
            n = (attr & FileAttributes.Normal) != 0 ? "N" : ".";
            a = (attr & FileAttributes.Archive) != 0 ? "A" : ".";
            c = (attr & FileAttributes.Compressed) != 0 ? "C" : ".";
            r = (attr & FileAttributes.ReadOnly) != 0 ? "R" : ".";
            h = (attr & FileAttributes.Hidden) != 0 ? "H" : ".";
            s = (attr & FileAttributes.System) != 0 ? "S" : ".";
            return n + a + c + r + h + s;
        }

        /// <summary>
        /// true, wenn sich der Ordner auflisten lässt; false (nie eine Ausnahme) für fehlende Pfade und Dateien.
        /// </summary>
        public bool CheckDirectoryAccess(string path)
        {
            try
            {
                using (IEnumerator<string> entries = Directory.EnumerateFileSystemEntries(path).GetEnumerator())
                {
                    entries.MoveNext();
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// true, wenn die Datei von einem anderen Handle gesperrt ist.
        /// </summary>
        public bool isFileInUse(FileInfo fi)
        {
            try
            {
                using (FileStream fs = new FileStream(fi.FullName, FileMode.Open, FileAccess.Read, FileShare.None))
                {
                }
                return false;
            }
            catch (IOException)
            {
                // gesperrt; eine fehlende Datei ist nicht in Benutzung
                return File.Exists(fi.FullName);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Wurzel des Systemlaufwerks mit Trennzeichen, z.B. "C:\"; Mono unter Linux liefert kein
        /// Systemverzeichnis, dort ist es "/".
        /// </summary>
        public string GetRootDrive()
        {
            string sysDir = Environment.SystemDirectory;
            if (sysDir == "") sysDir = Path.DirectorySeparatorChar.ToString();
            return Path.GetPathRoot(sysDir);
        }
    }
}
