/*
 * Fills a drive's free space with generated files and moves file clusters into contiguous free
 * runs through Windows volume control codes, reporting progress on WinForms labels and progress
 * bars. GetFileBitmap reads a file's extent list, GetVolumeBitmap reads the volume allocation
 * bitmap, and ProcessBitmap turns that bitmap into runs of free clusters. DefragmentFile combines
 * both and moves each extent of a file, one after another, into the first free run large enough,
 * through MoveFileExtent. DefragDirectory walks a directory tree file by file. DefragFilesSystem
 * keeps creating files with CreateTempFile until free space runs low, defragmenting each one, and
 * RemoveTemps deletes them afterwards. The static flags StopDefrag and bStop are polled between
 * steps, while Application.DoEvents keeps the UI responsive enough to set them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Globalization;


namespace DefragApi
{


    /// <summary>
    /// All members are static, so every caller shares the stop flags, the random generator and the
    /// name of the last temp file written.
    /// </summary>
    public class Defrag
    {



        //opening mode
        public const int OPEN_EXISTING = 3;
        //share mode
        public const int FILE_SHARE_READ = 0x1;
        /// <summary>
        /// The opens below combine both share flags so that other processes can keep reading and
        /// writing files that are being inspected or moved.
        /// </summary>
        public const int FILE_SHARE_WRITE = 0x2;
        //filemode
        public const int GENERIC_READ = unchecked((int)0x80000000);
        /// <summary>
        /// GENERIC_READ above needs an unchecked cast because its bit pattern exceeds int.MaxValue;
        /// it is stored as a negative int with the same bits.
        /// </summary>
        public const int GENERIC_WRITE = 0x40000000;

        //deleteFlag
        public const int DELETE = 0x10000;
        /// <summary>
        /// GetFileBitmap opens files with DELETE | FILE_READ_ACCESS, which is enough to query
        /// extents without asking for read or write data access.
        /// </summary>
        public const int FILE_READ_ACCESS = 0x1;
        //byte
        private const Int64 Byte_128 = 131072;
        /// <summary>
        /// These values are byte counts picked by DefragFilesSystem as temp file sizes; for example
        /// Byte_128 holds 131072 bytes while Byte_1024 holds 1024 bytes.
        /// </summary>
        private const Int64 Byte_256 = 262144;
        private const Int64 Byte_512 = 524288;
        private const Int64 Byte_1024 = 0x400;
        private const Int64 Byte_2048 = 0x800;
        private const Int64 Byte_4096 = 4096;
        private const Int64 Byte_8192 = 8192;
        private const Int64 Byte_16384 = 16384;
        private const Int64 Byte_32768 = 32768;
        private const Int64 Byte_65536 = 65536;

        /// <summary>
        /// Powers of two from 1 MiB upward, also used as temp file sizes by the size switch in
        /// DefragFilesSystem.
        /// </summary>
        private const Int64 MB_1 = 1048576;
        private const Int64 MB_2 = 2097152;
        private const Int64 MB_4 = 4194304;
        private const Int64 MB_8 = 8388608;
        private const Int64 MB_16 = 16777216;
        private const Int64 MB_32 = 33554432;
        private const Int64 MB_64 = 67108864;
        private const Int64 MB_128 = 134217728;
        private const Int64 MB_256 = 268435456;
        private const Int64 MB_512 = 536870912;

        private const Int64 Gigabyte_1 = 1073741824;


        public const int FILE_FLAG_BACKUP_SEMANTICS = 0x2000000;
        /// <summary>
        /// I/O control codes passed to DeviceIoControl for the retrieval-pointer query, the cluster
        /// move and the volume bitmap query.
        /// </summary>
        private const int FSCTL_GET_RETRIEVAL_POINTERS = 589939;
        private const int FSCTL_MOVE_FILE = 589940;
        public const int ERROR_INVALID_PARAMETER = 87;
        public const int ERROR_ACCESS_DENIED = 0x5;
        /// <summary>
        /// -1 is what CreateFileW returns for an invalid handle. DefragmentFile also uses it as its
        /// general failure result.
        /// </summary>
        public const int Error_Invalid_Handle = -1;
        /// <summary>
        /// GetFileBitmap and GetVolumeBitmap keep issuing requests while the last Win32 error
        /// equals this code, meaning the output buffer filled before the data ran out.
        /// </summary>
        public const int ERROR_MORE_DATA = 234;
        private const int FSCTL_GET_VOLUME_BITMAP = 589935;
        /// <summary>
        /// Once set, CreateTempFile, DefragFilesSystem, DefragDirectory and DefragmentFile each
        /// return or break at their next check of this flag.
        /// </summary>
        public static bool StopDefrag = false;
        /// <summary>
        /// When true, DefragmentFile moves only files with more than one extent. When false, it
        /// moves every non-empty file through its second branch.
        /// </summary>
        public static bool CheckIsFragmentet = true;

        /// <summary>
        /// Only GetVolumeFilesBitmap and GetVolumeBitmap poll this flag. StopDefrag does not affect
        /// them.
        /// </summary>
        public static bool bStop = false;
        /// <summary>
        /// Written by CreateTempFile with the full path of the file it just finished, then read by
        /// DefragFilesSystem right after the call.
        /// </summary>
        static string Defragname;
        /// <summary>
        /// The fixed seed makes the sequence of temp file sizes the same on every run of the
        /// process.
        /// </summary>
        static Random rnd = new Random(21);
        /// <summary>
        /// Holds the most recent draw from rnd, which DefragFilesSystem maps to a file size.
        /// </summary>
        static int RandomTimer = 1;


        // //platform function 
        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern int DeviceIoControl(int hDevice,
        int dwIoControlCode,
        ref LARGE_INTEGER lpInBuffer,
        int nInBufferSize,
        ref RETRIEVAL_POINTERS_BUFFER lpOutBuffer,
        int nOutBufferSize,
        ref int lpBytesReturned,
        int lpOverlapped);

        // Function overloaded to support move file
        [DllImport("kernel32.dll")]
        private static extern int DeviceIoControl(int hDevice,
        int dwIoControlCode,
        ref MOVE_FILE_DATA lpInBuffer,
        int nInBufferSize,
        ref int lpOutBuffer,
        int nOutBufferSize,
        ref int lpBytesReturned,
        int lpOverlapped);

        /// <summary>
        /// Returns the raw handle as an int, or -1 on failure. Every caller compares against
        /// Error_Invalid_Handle.
        /// </summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Unicode)]
        public static extern int CreateFileW(string lpFileName,
        int dwDesiredAccess,
        int dwShareMode,
        int lpSecurityAttributes,
        int dwCreationDisposition,
        int dwFlagsAndAttributes,
        int hTemplateFile);

        [DllImport("kernel32.dll")]
        public static extern int ReadFile(int hFile,
        int lpBuffer,
        int nNumberOfBytesToRead,
        ref int lpNumberOfBytesRead,
        int lpOverlapped);

        [DllImport("kernel32.dll")]
        public static extern int CloseHandle(int hObject);

        // Function overloaded to support the volume bitmap
        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern int DeviceIoControl(int hDevice,
        int dwIoControlCode,
        ref LARGE_INTEGER lpInBuffer,
        int nInBufferSize,
        ref VOLUME_BITMAP_BUFFER lpOutBuffer,
        int nOutBufferSize,
        ref int lpBytesReturned,
        int lpOverlapped);

        /// <summary>
        /// Used by Get_Clusters to compute the cluster size of a drive.
        /// </summary>
        [DllImport("kernel32", SetLastError = true, CharSet = CharSet.Auto)]
        static extern bool GetDiskFreeSpace(
           [MarshalAs(UnmanagedType.LPTStr)] string lpRootPathName,
           out uint lpSectorsPerCluster,
           out uint lpBytesPerSector,
           out uint lpNumberOfFreeClusters,
           out uint lpTotalNumberOfClusters);

        /// <summary>
        /// MoveFile calls this with write-through only, so an existing destination is not replaced
        /// and the rename is flushed before it returns.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        static extern bool MoveFileEx(
        string lpExistingFileName, string lpNewFileName,
        MoveFileFlags dwFlags);

        //End Platform Function

        [StructLayout(LayoutKind.Sequential)]
        private struct STARTING_VCN_INPUT_BUFFER
        {
            LARGE_INTEGER StartingVcn;
            public static STARTING_VCN_INPUT_BUFFER CreateInstance()
            {
                return new STARTING_VCN_INPUT_BUFFER();
            }
        }
        [StructLayout(LayoutKind.Sequential)]
        private struct STARTING_LCN_INPUT_BUFFER
        {
            LARGE_INTEGER StartingLcn;
            public static STARTING_LCN_INPUT_BUFFER CreateInstance()
            {
                return new STARTING_LCN_INPUT_BUFFER();
            }
        }
        /// <summary>
        /// Two 32-bit halves, low half first, give the 8-byte layout of the Windows 64-bit integer.
        /// Most arithmetic in this class reads and adds only LowDWORD.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct LARGE_INTEGER
        {
            public int LowDWORD;
            public int HighDWORD;
        };
        /// <summary>
        /// Mirrors one retrieval-pointer entry. NextVcn is the file-relative cluster after this
        /// extent and LCN is where the extent starts on disk, so an extent's length is its NextVcn
        /// minus the previous entry's NextVcn.
        /// </summary>
        public struct Extent
        {
            public LARGE_INTEGER NextVcn;
            public LARGE_INTEGER LCN;

        };
        /// <summary>
        /// Result of GetFileBitmap. Moveable is 1 when the file could be opened and 0 otherwise,
        /// ExtentsCount sums the counts the driver reported, and Extents holds the entries that
        /// were copied.
        /// </summary>
        public class fileClusters
        {
            public String File;
            public int Moveable;
            public int ExtentsCount;
            /// <summary>
            /// Initialised here so callers can index or count Extents without a null check, even
            /// for a file that could not be opened.
            /// </summary>
            public List<Extent> Extents = new List<Extent>();
        };

        /// <summary>
        /// Padding and Padd fill the gaps that 8-byte alignment leaves around the 64-bit fields,
        /// because sequential layout of plain ints would not insert them.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct MOVE_FILE_DATA
        	{
            	public int FileHandle;
	            public int Padding;
	            public LARGE_INTEGER StartingVcn;
	            public LARGE_INTEGER StartingLcn;
	            public int ClusterCount;
	            public int Padd;
        	};
    #pragma warning disable CA1707

    /// <summary>
    /// Values of the MoveFileEx flag bits. Only MOVEFILE_WRITE_THROUGH is passed in this class.
    /// </summary>
    public enum MoveFileFlags : int
        	{
	            MOVEFILE_REPLACE_EXISTING = 0x00000001,
	            MOVEFILE_COPY_ALLOWED = 0x00000002,
	            MOVEFILE_DELAY_UNTIL_REBOOT = 0x00000004,
	            MOVEFILE_WRITE_THROUGH = 0x00000008
        	}

      #pragma warning restore CA1707

#pragma warning disable CA1051, CA1720
        /// <summary>
        /// The fixed array holds up to 512 extents per call. ExtentCount says how many slots are
        /// valid, and it can exceed 512 when more data remains.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct RETRIEVAL_POINTERS_BUFFER
        {
            public int ExtentCount;
            public int Padding;
            public LARGE_INTEGER StartingVcn;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 512)]
            public Extent[] Extents;
        };

#pragma warning restore CA1051, CA1720

        /// <summary>
        /// The 4096-byte Buffer holds 32768 cluster bits, one per cluster, where a set bit marks
        /// the cluster as in use. BitmapSize is the number of clusters from StartingLcn to the end
        /// of the volume.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        	public struct VOLUME_BITMAP_BUFFER
        	{
				public LARGE_INTEGER StartingLcn;
				public LARGE_INTEGER BitmapSize;
				[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4096)]
				public byte[] Buffer;
			};
        /// <summary>
        /// One contiguous run of ClusterCount free clusters beginning at startLCN, as produced by
        /// ProcessBitmap.
        /// </summary>
        public struct VolumeFreeClusters
        {
            public LARGE_INTEGER startLCN;
            public int ClusterCount;
        };

        /// <summary>
        /// Queries the extents in batches of up to 512, starting at VCN 0, and appends each batch
        /// to the result. A file that cannot be opened comes back with Moveable 0 and no extents.
        /// </summary>
        public static fileClusters GetFileBitmap(string File)
        {
            fileClusters fileBitmap = new fileClusters();
            RETRIEVAL_POINTERS_BUFFER RPB = new RETRIEVAL_POINTERS_BUFFER();
            int dwRPB = 0;
            LARGE_INTEGER StartingVCN = new LARGE_INTEGER();
            int BytesReturned = 0;
            int LastError = 0;
            int hFile = CreateFileW(File, DELETE | FILE_READ_ACCESS, FILE_SHARE_READ | FILE_SHARE_WRITE, 0, OPEN_EXISTING, 0, 0);
            fileBitmap.File = File;
            // On a failed open the method returns at once, so ExtentsCount stays 0 and callers see
            // an empty extent list.
            if (hFile == Error_Invalid_Handle)
            {
                fileBitmap.Moveable = 0;
                if (hFile == Error_Invalid_Handle)
                {
                    return fileBitmap;
                }
            }
            else
            {
                fileBitmap.Moveable = 1;
            }

            // The first request starts at VCN 0, the beginning of the file.
            StartingVCN.HighDWORD = 0;
            StartingVCN.LowDWORD = 0;
            do
            {
                // Process windows messages during long operations
                Application.DoEvents();
                // DeviceIoControl returns zero on failure. A zero return together with
                // ERROR_MORE_DATA is the only combination that continues the loop, meaning the
                // buffer was full and more extents follow.
                LastError = DeviceIoControl(hFile,
                FSCTL_GET_RETRIEVAL_POINTERS,
                ref StartingVCN,
                8,
                ref RPB,
                Marshal.SizeOf(RPB),
                ref BytesReturned,
                0);

                // Preserve the extents

                if (RPB.ExtentCount > 0)
                {
                    // Adds the full reported count, even when it exceeds the 512 entries that fit
                    // in one buffer.
                    fileBitmap.ExtentsCount += RPB.ExtentCount;
                }

                // The copy is capped at the array size, so at most 512 entries are taken from each
                // response.
                if (RPB.ExtentCount > 512)
                {
                    for (int index = 0; index <= 511; index++)
					{
                        fileBitmap.Extents.Add(RPB.Extents[index]);
					}   
                    dwRPB += 512;
                }
                else if (RPB.ExtentCount > 0)
                {
                    for (int i = 0; i <= RPB.ExtentCount - 1; i++)
                    {
                        fileBitmap.Extents.Add(RPB.Extents[i]);
                    }
                    dwRPB += RPB.ExtentCount;
                }
                // The next request starts where slot 511 ends. That is the last extent of a full
                // buffer, which is the case in which the loop repeats.
                StartingVCN.LowDWORD = RPB.Extents[511].NextVcn.LowDWORD;
                StartingVCN.HighDWORD = RPB.Extents[511].NextVcn.HighDWORD;
            }
            while (LastError == 0 && Marshal.GetLastWin32Error() == ERROR_MORE_DATA);
            // The handle is closed only on this path; the early return above never opened one.
            CloseHandle(hFile);
            return fileBitmap;
        }

        /// <summary>
        /// Lists every file under Volume recursively, then builds extent information for each file
        /// in turn, advancing Progress one step per file.
        /// </summary>
        public static fileClusters[] GetVolumeFilesBitmap(string Volume, ProgressBar Progress)
        {
            string[] fileNames = modEnumerate.GetVolumeFiles(new System.IO.DirectoryInfo(Volume));
            // For an empty listing UB is -1, so the array is empty and the progress maximum is 0.
            int UB = fileNames.GetUpperBound(0);
            fileClusters[] tempFiles = new fileClusters[UB + 1];
            Progress.Minimum = 0;
            Progress.Maximum = UB + 1;
            Progress.Value = 0;

            for (int i = 0; i <= UB; i++)
            {
                // If stopped, the partly filled array is returned, and entries not yet reached are
                // null.
                if (bStop)
                {
                    return tempFiles;
                }
                tempFiles[i] = GetFileBitmap(fileNames[i]);
                Progress.Value += 1;
                System.Windows.Forms.Application.DoEvents();
            }
            return tempFiles;
        }
        /// <summary>
        /// Moves fClusterCount clusters starting at file-relative fStartingVCN to disk position
        /// newLCN through the volume handle. Returns 0 on success and -1 when DeviceIoControl
        /// reports failure.
        /// </summary>
        private static int MoveFileExtent(int volHandle, int fHandle, LARGE_INTEGER fStartingVCN, int fClusterCount, LARGE_INTEGER newLCN)
        {
            MOVE_FILE_DATA MFD = new MOVE_FILE_DATA();
            int BytesReturned = 0;

            MFD.ClusterCount = fClusterCount;
            MFD.FileHandle = fHandle;
            MFD.StartingLcn = newLCN;
            MFD.StartingVcn = fStartingVCN;
            int fBytesMoved = 0;
            // The move needs no output data, so the output buffer size passed is 0.
            int result = DeviceIoControl(volHandle,
                                     FSCTL_MOVE_FILE,
                                     ref MFD,
                                     Marshal.SizeOf(MFD),
                                     ref fBytesMoved,
                                     0,
                                     ref BytesReturned,
                                     0);
            if (result == 0)
            {
                return -1;
            }
            return 0;
        }



        /// <summary>
        /// Cluster size in bytes is sectors per cluster times bytes per sector; for example 8 × 512
        /// gives 4096.
        /// </summary>
        static int Get_Clusters(System.IO.DriveInfo Disk)
        {
            uint lpSectorsPerCluster;
            uint lpBytesPerSector;
            uint lpNumberOfFreeClusters;
            uint lpTotalNumberOfClusters;
            GetDiskFreeSpace(Disk.Name, out lpSectorsPerCluster, out lpBytesPerSector, out lpNumberOfFreeClusters, out lpTotalNumberOfClusters);
            // If the product is zero, 4096 is used as the cluster size instead.
            if ((lpSectorsPerCluster * lpBytesPerSector) > 0)
            {
                return Convert.ToInt32(lpSectorsPerCluster * lpBytesPerSector);
            }
            else
            {
                return 4096;
            }
        }
        /// <summary>
        /// Integer percentage of Status out of Grundwert; for example 3 of 8 gives 300 / 8 = 37. A
        /// zero base gives 0.
        /// </summary>
        static int ProzentSatz(Int64 Grundwert, Int64 Status)
        {
            if (Grundwert == 0)
            {
                return 0;
            }

            try
            {
                Int64 res = ((Status * 100) / Grundwert);
                // Convert.ToInt16 throws on results outside the Int16 range, and the catch turns
                // that into 0.
                return Convert.ToInt16(res);
            }
            catch (Exception)
            {

                return 0;
            }
        }

        /// <summary>
        /// Builds a six-character flag string in the order N, A, C, R, H, S, with a dot for each
        /// unset attribute; archive plus read-only gives ".A.R..".
        /// </summary>
        static String Format_FileAttrib(FileInfo fi)
        {
            string n, a, c, r, h, s;
            n = ".";
            a = ".";
            c = ".";
            r = ".";
            h = ".";
            s = ".";
            if ((fi.Attributes & FileAttributes.Normal) != 0)
            {
                n = "N";
            }
            if ((fi.Attributes & FileAttributes.Archive) != 0)
            {
                a = "A";
            }
            if ((fi.Attributes & FileAttributes.Compressed) != 0)
            {
                c = "C";
            }
            if ((fi.Attributes & FileAttributes.ReadOnly) != 0)
            {
                r = "R";
            }
            if ((fi.Attributes & FileAttributes.Hidden) != 0)
            {
                h = "H";
            }
            if ((fi.Attributes & FileAttributes.System) != 0)
            {
                s = "S";

            }
            return n + a + c + r + h + s;
        }
        /// <summary>
        /// Divides by 1024 per unit step and truncates to two decimals at each step. For 5,000,000:
        /// 5,000,000 / 1024 = 4882.81, then 4882.81 / 1024 = 4.76, giving "4.76 MB". Formatting
        /// follows the current culture.
        /// </summary>
        static String Switch_to_fileSize(Int64 bytes)
        {
            double len = bytes;
            string[] sizes = { "{0} bytes", "{0} KB", "{0} MB", "{0} GB", "{0} TB", "{0} PB", "{0} EB" };
            int order;
            for (order = 0; order < sizes.Length && len >= 1024; order++)
            {
                len = (Int64)(100 * len / 1024) / 100d;
            }

            return (string.Format(sizes[order] + "",
                len));
        }
        /// <summary>
        /// Writes fsize bytes of random data into a file named "MFT" plus fNumber inside directory
        /// fi, 64 KiB at a time, and records the path in Defragname. Returns false if stopped
        /// before starting or on any exception; stopping mid-write still returns true.
        /// </summary>
        static bool CreateTempFile(System.IO.DirectoryInfo fi, Int64 fsize, Int64 fNumber, ProgressBar prg, Label infolbl)
        {

            if (StopDefrag)
            {
                return false;
            }
            DriveInfo Drive = new DriveInfo(Path.GetPathRoot(fi.FullName));
            string filename = fi.FullName;
            // A drive root such as "C:\" already ends in a separator and has length 3, so only
            // longer paths get a backslash appended.
            if (filename.Length > 3)
            {
                filename += "\\";
            }
            FileStream fileStream = null;
            try
            {
                Int64 siz = fsize;
                byte[] buffer = new byte[0x10000];
                // The local generator uses a fixed seed, so every temp file repeats the same 64
                // KiB pattern.
                Random rnd = new Random(0x10000);
                rnd.NextBytes(buffer);
                FileOptions FileOption = System.IO.FileOptions.WriteThrough | System.IO.FileOptions.RandomAccess | System.IO.FileOptions.SequentialScan;
                // OpenOrCreate writes over an existing file of the same name from offset 0 rather
                // than failing.
                fileStream = new FileStream(filename + "MFT" + fNumber.ToString(CultureInfo.CurrentCulture), System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.Write, System.IO.FileShare.ReadWrite, 0x10000, FileOption);
                while (siz > 0)
                {
                    Application.DoEvents();
                    if (StopDefrag)
                    {
                        break;
                    }
                    // The remaining size is capped at the current free space on each pass, so the
                    // file stops growing when the drive fills.
                    if (siz > Drive.AvailableFreeSpace)
                    {
                        siz = Drive.AvailableFreeSpace;
                    }
                    // Chunk size is the smaller of 64 KiB and the remainder. For 200,000 bytes,
                    // three chunks of 65536 are written, then one of 3392.
                    int count = (siz > buffer.Length) ? buffer.Length : ((int)siz);
                    fileStream.Write(buffer, 0, count);
                    siz -= count;
                    // Progress here shows how much of the requested size has been written, not how
                    // full the drive is.
                    prg.Value = Convert.ToInt32(ProzentSatz(fsize, fileStream.Position), CultureInfo.CurrentCulture);
                    infolbl.Text = "MFT:\nMFT " + filename + "MFT" + fNumber.ToString(CultureInfo.CurrentCulture) + "\n\n" + Switch_to_fileSize(fsize) + "  " +
                                          prg.Value.ToString(CultureInfo.CurrentCulture) + "%  -->> " + Switch_to_fileSize(fileStream.Position) +
                                          "\n\n" + Drive.Name + " " + Switch_to_fileSize(Drive.TotalSize) + " -->> " + Switch_to_fileSize(Drive.AvailableFreeSpace);
                }

                fileStream.Flush();
                fileStream.Close();
                Defragname = filename + "MFT" + fNumber.ToString(CultureInfo.CurrentCulture);
                return true;
            }
            catch (Exception)
            {
                // Closes the stream if it was opened; an IOException from closing is swallowed so
                // the method still returns false.
                try { if (fileStream != null) fileStream.Close(); } catch (IOException) { }
                return false;
            }
        }

       

        /// <summary>
        /// Repeatedly creates a temp file of a randomly chosen size in root, then defragments it,
        /// until free space is exhausted, a file cannot be created, StopDefrag is set, or less than
        /// Byte_512 (524288 bytes) remains free.
        /// </summary>
        public static void DefragFilesSystem(System.IO.DirectoryInfo root, Label infoLbl, ProgressBar progress, int VolumeHandle, ProgressBar DefragProgress)
        {
            if (StopDefrag)
            {
                return;
            }
            infoLbl.Text = "Init MFT... \n" + root.FullName;
            if (!root.Exists)
            {
                root.Create();
            }

            System.IO.DriveInfo Drive = new DriveInfo(Path.GetPathRoot(root.FullName));
            Int64 number = 0;
            Int64 bSize = 0;
            while (Drive.AvailableFreeSpace > 0)
            {
                if (StopDefrag)
                {
                    return;
                }
                // Next(1, 21) excludes its upper bound, so each draw is in 1 to 20.
                RandomTimer = rnd.Next(1, 21);
                if (RandomTimer > 21)
                {
                    RandomTimer = 20;
                }
                // Each draw maps to one size constant. If free space is not larger than that size,
                // bSize keeps its previous value, which is 0 before any size has been set.
                switch (RandomTimer)
                {
                    case 1:
                        if (Drive.AvailableFreeSpace > Byte_128)
                        {
                            bSize = Byte_128;
                        }
                        break;
                    case 2:
                        if (Drive.AvailableFreeSpace > Byte_256)
                        {
                            bSize = Byte_256;
                        }
                        break;
                    case 3:
                        if (Drive.AvailableFreeSpace > Byte_512)
                        {
                            bSize = Byte_512;

                        }
                        break;
                    case 4:
                        if (Drive.AvailableFreeSpace > Byte_1024)
                        {
                            bSize = Byte_1024;
                        }
                        break;
                    case 5:
                        if (Drive.AvailableFreeSpace > Byte_2048)
                        {
                            bSize = Byte_2048;
                        }
                        break;
                    case 6:
                        if (Drive.AvailableFreeSpace > Byte_4096)
                        {
                            bSize = Byte_4096;
                        }
                        break;
                    case 7:
                        if (Drive.AvailableFreeSpace > Byte_8192)
                        {
                            bSize = Byte_8192;
                        }
                        break;
                    case 8:
                        if (Drive.AvailableFreeSpace > Byte_16384)
                        {
                            bSize = Byte_16384;
                        }
                        break;
                    case 9:
                        if (Drive.AvailableFreeSpace > Byte_32768)
                        {
                            bSize = Byte_32768;
                        }
                        break;
                    case 10:
                        if (Drive.AvailableFreeSpace > Byte_65536)
                        {
                            bSize = Byte_65536;
                        }
                        break;

                    case 11:
                        if (Drive.AvailableFreeSpace > MB_1)
                        {
                            bSize = MB_1;
                        }
                        break;
                    case 12:
                        if (Drive.AvailableFreeSpace > MB_2)
                        {
                            bSize = MB_2;
                        }
                        break;
                    case 13:
                        if (Drive.AvailableFreeSpace > MB_4)
                        {
                            bSize = MB_4;
                        }
                        break;
                    case 14:
                        if (Drive.AvailableFreeSpace > MB_8)
                        {
                            bSize = MB_8;
                        }
                        break;
                    case 15:
                        if (Drive.AvailableFreeSpace > MB_16)
                        {
                            bSize = MB_16;
                        }
                        break;
                    case 16:
                        if (Drive.AvailableFreeSpace > MB_32)
                        {
                            bSize = MB_32;
                        }
                        break;
                    case 17:
                        if (Drive.AvailableFreeSpace > MB_64)
                        {
                            bSize = MB_64;
                        }
                        break;
                    case 18:
                        if (Drive.AvailableFreeSpace > MB_128)
                        {
                            bSize = MB_128;
                        }
                        break;
                    case 19:
                        if (Drive.AvailableFreeSpace > MB_512)
                        {
                            bSize = MB_512;
                        }
                        break;
                    case 20:
                        if (Drive.AvailableFreeSpace > Gigabyte_1)
                        {
                            bSize = Gigabyte_1;
                        }
                        break;
                }

                // Clamps the size to current free space; for example draw 12 with 1 MiB free
                // leaves bSize at its prior value, then caps it to 1 MiB.
                if (bSize > Drive.AvailableFreeSpace)
                {
                    bSize = Drive.AvailableFreeSpace;
                }
                Application.DoEvents();
                // The counter gives each temp file a new name: MFT1, MFT2, and so on.
                number++;
                // A zero bSize produces an empty file, which DefragmentFile rejects with
                // Error_Invalid_Handle, and the loop carries on.
                if (!(CreateTempFile(root, bSize, number, progress, infoLbl)))
                {
                    break;
                }
                try
                {
                    // Overall progress is used space as a percentage of total size; a failed
                    // assignment is ignored.
                    progress.Value = Convert.ToInt32(ProzentSatz(Drive.TotalSize, (Drive.TotalSize - Drive.AvailableFreeSpace)), CultureInfo.CurrentCulture);
                }
                catch (Exception) { }

                FileInfo Temp = new FileInfo(Defragname);

                infoLbl.Text = "MFT : \nMFT: " + Temp.FullName + "\nDefrag: " + Switch_to_fileSize(Temp.Length) +
                                         "\n" + Format_FileAttrib(Temp) + "\n\n" + Temp.Directory.Root + " " + Switch_to_fileSize(Drive.TotalSize) +
                                         " -->> " + Switch_to_fileSize(Drive.AvailableFreeSpace);
                int i;
                // The call is repeated while the result equals ERROR_INVALID_PARAMETER or
                // ERROR_ACCESS_DENIED; any other value moves on to the next file.
                do
                {
                    i = DefragmentFile(Temp.FullName, DefragProgress, VolumeHandle);
                    Application.DoEvents();
                }
                while ((i == ERROR_INVALID_PARAMETER | i == ERROR_ACCESS_DENIED));
                if (Drive.AvailableFreeSpace < Byte_512)
                {
                    return;
                }
            }
        }


        /// <summary>
        /// Deletes every file directly inside root, then root itself. Each file is opened with
        /// DeleteOnClose and truncated to zero so that closing it removes it. Errors on individual
        /// files, and on the directory delete, are ignored.
        /// </summary>
        public static void RemoveTemps(System.IO.DirectoryInfo root)
        {
            string[] Filez = System.IO.Directory.GetFiles(root.FullName, "*.*");
            foreach (string file in Filez)
            {
                try
                {
                    var temp = new FileStream(file, System.IO.FileMode.Open, System.IO.FileAccess.ReadWrite, System.IO.FileShare.Read | System.IO.FileShare.Write | System.IO.FileShare.Delete, 4096, System.IO.FileOptions.DeleteOnClose);
                    temp.SetLength(0L);
                    temp.Flush();
                    temp.Close();
                }
                catch (Exception) { }
            }
            try
            {
                // Directory.Delete without recursion fails if anything is left inside root; that
                // error is swallowed.
                root.Delete();
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Defrag specific directory 
        /// statusProgress = individual file defrag status
        /// Progress = complete volume progress.
        /// </summary>
        public static void DefragDirectory(System.IO.DirectoryInfo root, Label infoLbl, ProgressBar progress, ProgressBar statusProgress, int volHandle)
        {
            // Defragments the files of root first, then recurses depth-first into each
            // subdirectory, passing along the same controls and volume handle.
            infoLbl.Text = "Init MFT...  \n" + root.FullName;
            if (StopDefrag)
            {
                return;
            }
            System.IO.FileInfo[] fileNames = null;
            System.IO.DirectoryInfo[] dirNames = null;
            try
            {
                // If the listing is denied or the directory is gone, fileNames stays null and the
                // whole directory, subdirectories included, is skipped.
                fileNames = root.GetFiles("*.*");
            }
            catch (System.UnauthorizedAccessException)
            {
            }
            catch (System.IO.DirectoryNotFoundException)
            {
            }

            if (fileNames != null)
            {
                Int64 count = 0;
                int i;
                // The total counts only this directory's files, so the progress bar starts over in
                // each directory.
                Int64 LongAmount = Convert.ToInt64(fileNames.LongLength, CultureInfo.CurrentCulture);
                foreach (System.IO.FileInfo fileName in fileNames)
                {
                    if (StopDefrag)
                    {
                        break;
                    }
                    Application.DoEvents();
                    do
                    {
                        infoLbl.Text = "MFT : \n" + fileName.FullName + "\nDefrag: " + Switch_to_fileSize(fileName.Length) +
                                                                     "\n" + Format_FileAttrib(fileName) + "\n\n" + fileName.Directory.Root;

                        i = DefragmentFile(fileName.FullName, statusProgress, volHandle);
                        Application.DoEvents();
                        // count goes up on every attempt, retries included.
                        count += 1;
                        try
                        {
                            progress.Value = ProzentSatz(LongAmount, count);
                        }
                        catch (Exception) { }
                    }
                    while (i == ERROR_INVALID_PARAMETER | i == ERROR_ACCESS_DENIED);
                }
                dirNames = root.GetDirectories();
                foreach (System.IO.DirectoryInfo dirName in dirNames)
                {
                    if (StopDefrag)
                    {
                        return;
                    }
                    DefragDirectory(dirName, infoLbl, progress, statusProgress, volHandle);
                }
            }

        }
        /// <summary>
        ///    Opens the volume of the given path
        /// </summary>
        public static int VolumeHandle(string szFileName)
        {
            // The first two characters form the drive name; for "C:\data\x.txt" this opens "C:" as
            // the volume. Returns -1 if the open fails.
            int hVol = OpenVolume(szFileName.Substring(0, Math.Min(2, szFileName.Length)));
            if (hVol == Error_Invalid_Handle)
                return Error_Invalid_Handle;
            return hVol;
        }

        /// <summary>
        /// Renames with write-through and without replacing an existing target. Returns false on
        /// failure.
        /// </summary>
        public static bool MoveFile(string SourceFile, string DestFile)
        {
            return MoveFileEx(SourceFile, DestFile, MoveFileFlags.MOVEFILE_WRITE_THROUGH);
        }
        #pragma warning disable CA1502
        /// <summary>
        /// Returns 0 when it finishes, Error_Invalid_Handle for a missing or empty file, an open
        /// failure or any exception, or MoveFileExtent's failure code. A file with
        /// CheckIsFragmentet set and at most one extent skips both move branches and returns 0.
        /// </summary>
        public static int DefragmentFile(string szFileName, ProgressBar statusProgress, int volHandle)
        {
            // Backup folder at the drive root, used by the second branch below to rename a file
            // away and back.
            string dir = Path.GetPathRoot(szFileName) + "xShredder.Backup\\";
            if (StopDefrag)
            {
                return (Error_Invalid_Handle);
            }
           
            try
            {
                FileInfo fi = new FileInfo(szFileName);
                if (!fi.Exists)
                {
                    return Error_Invalid_Handle;
                }
                // An empty file has no clusters to move, so it is rejected.
                if (fi.Length == 0)
                {
                    return Error_Invalid_Handle;
                }
            }
            catch (Exception)
            {

                return Error_Invalid_Handle;
            }
            int result = 0;
            VolumeFreeClusters[] myList = null;
            int AmountClusters = 0;
            fileClusters File = new fileClusters();

            try
            {
                if (volHandle == Error_Invalid_Handle)
                {
                    return Error_Invalid_Handle;
                }

                // The free-run list is re-read for every file, so it reflects clusters freed or
                // used by earlier moves. AmountClusters first receives the volume size and is then
                // reused as each extent's length.
                myList = GetVolumeBitmap(szFileName.Substring(0, Math.Min(2, szFileName.Length)), ref AmountClusters);
                File = GetFileBitmap(szFileName);

                // This branch runs only for files split into more than one extent.
                if (CheckIsFragmentet && File.ExtentsCount > 1)
                {
                    // The move request needs a handle to the file itself as well as the volume
                    // handle.
                    int fmHandle = CreateFileW(szFileName, GENERIC_READ, FILE_SHARE_READ | FILE_SHARE_WRITE, 0, OPEN_EXISTING, 0, 0);
                    if ((fmHandle) == Error_Invalid_Handle)
                        {
                            result = Error_Invalid_Handle;
                            return result;
                        }

                        // First-fit search: free runs are checked in disk order, and the first one
                        // large enough receives the whole file.
                        for (int index = 0; index < myList.Length; index++)
                        {
                            VolumeFreeClusters myFree = myList[index];
                            // Process windows messages during what can be a time consuming process
                            Application.DoEvents();
                           

                            if (StopDefrag)
                            {
                                break;
                            }

                            try
                            {
                                statusProgress.Value = ProzentSatz(myList.Length, index);
                            }
                            catch (Exception) { }
                            // Grab out the free space entries that can hold parts of *this* file
                            if (myFree.ClusterCount >= File.Extents[File.ExtentsCount - 1].NextVcn.LowDWORD)
                            {
                                LARGE_INTEGER myFreeLCN = myFree.startLCN;
                                LARGE_INTEGER fStartingVCN = default(LARGE_INTEGER);
                                fStartingVCN.LowDWORD = 0;
                                fStartingVCN.HighDWORD = 0;

                                for (int extentIndex = 0; extentIndex < File.ExtentsCount; extentIndex++)
                                {
                                    // Process windows messages during what can be a time consuming process
                                    Application.DoEvents();
                                   
                                    // Safety precaution. If quitting, don't attempt the move

                                    if (StopDefrag)
                                    {
                                        break;
                                    }

                                    // Extent length is its NextVcn minus the previous one: 10 - 0
                                    // = 10, then 25 - 10 = 15, placed at free-run start s and then
                                    // s + 10.
                                    AmountClusters = File.Extents[extentIndex].NextVcn.LowDWORD - fStartingVCN.LowDWORD;

                                    try
                                    {
                                        statusProgress.Value = ProzentSatz(File.ExtentsCount, extentIndex);
                                    }
                                    catch (Exception) { }
                                    Application.DoEvents();
                                    // On a failed move the file handle is closed and the failure
                                    // code is returned at once, leaving earlier extents where they
                                    // were moved.
                                    result = MoveFileExtent(volHandle, fmHandle, fStartingVCN, AmountClusters, myFreeLCN);
                                    if (result != 0)
                                    {

                                        CloseHandle(fmHandle);
                                        return result;

                                    }


                                    // Fix the starting point for subsequent Moves
                                    fStartingVCN = File.Extents[extentIndex].NextVcn;
                                    myFreeLCN.LowDWORD = myFreeLCN.LowDWORD + AmountClusters;
                                }
                                // After the file is placed in one run, the search over remaining
                                // runs stops.
                                break;
                            }
                        }
                        // If the bar never moved, it is swept from 0 to 99 before being reset, so
                        // each file shows some progress.
                        if (statusProgress.Value == 0)
                        {
                            for (int i = 0; i < 100; i++)
                            {
                                statusProgress.Value = i;
                            }
                        }
                        statusProgress.Value = 0;
                        CloseHandle(fmHandle);
                    
                }
                // With fragmentation checking off, every non-empty file goes through the same
                // first-fit move, which is preceded by a rename round trip.
                if (!CheckIsFragmentet)
                {
                    // The rename out to the backup folder and back applies only to files below a
                    // folder deeper than the drive root and outside the backup folder; results of
                    // both renames are ignored.
                    if (Path.GetDirectoryName(szFileName).Length > 3 & !Path.GetDirectoryName(szFileName).Contains("xShredder.Backup"))
                    {
                        MoveFile(szFileName, dir + Path.GetFileName(szFileName));
                        MoveFile(dir + Path.GetFileName(szFileName), szFileName);
                    }
                    int fmHandle = CreateFileW(szFileName, GENERIC_READ, FILE_SHARE_READ | FILE_SHARE_WRITE, 0, OPEN_EXISTING, 0, 0);
                    if (fmHandle == Error_Invalid_Handle)
                        {
                            result = Error_Invalid_Handle;
                            return result;
                        }
                    for (int index = 0; index < myList.Length; index++)
                        {
                            VolumeFreeClusters myFree = myList[index];
                            // Process windows messages during what can be a time consuming process
                            Application.DoEvents();


                            if (StopDefrag)
                            {
                                break;
                            }
                           
                            try
                            {
                                statusProgress.Value = ProzentSatz(myList.Length, index);
                            }
                            catch (Exception) { }
                            // Grab out the free space entries that can hold parts of *this* file
                            if (File.ExtentsCount > 0 && myFree.ClusterCount >= File.Extents[File.ExtentsCount - 1].NextVcn.LowDWORD)
                            {
                                LARGE_INTEGER myFreeLCN = myFree.startLCN;
                                LARGE_INTEGER fStartingVCN = default(LARGE_INTEGER);
                                fStartingVCN.LowDWORD = 0;
                                fStartingVCN.HighDWORD = 0;

                                for (int extentIndex = 0; extentIndex < File.ExtentsCount; extentIndex++)
                                {
                                    // Process windows messages during what can be a time consuming process
                                    Application.DoEvents();

                                    // Safety precaution. If quitting, don't attempt the move

                                    if (StopDefrag)
                                    {
                                        break;
                                    }

                                    AmountClusters = File.Extents[extentIndex].NextVcn.LowDWORD - fStartingVCN.LowDWORD;

                                    try
                                    {
                                        statusProgress.Value = ProzentSatz(File.ExtentsCount, extentIndex);
                                    }
                                    catch (Exception) { }
                                    Application.DoEvents();
                                    result = MoveFileExtent(volHandle, fmHandle, fStartingVCN, AmountClusters, myFreeLCN);
                                    if (result != 0)
                                    {
                                        CloseHandle(fmHandle);
                                        return result;
                                    }


                                    // Fix the starting point for subsequent Moves
                                    fStartingVCN = File.Extents[extentIndex].NextVcn;
                                    myFreeLCN.LowDWORD = myFreeLCN.LowDWORD + AmountClusters;
                                }
                                break;
                            }

                        }

                        if (statusProgress.Value == 0)
                        {
                            for (int i = 0; i < 100; i++)
                            {
                                statusProgress.Value = i;
                            }
                        }
                        statusProgress.Value = 0;

                        CloseHandle(fmHandle);
                    
                }
                // Final progress sweep shared by all paths that complete without an error.
                if (statusProgress.Value == 0)
                {
                    for (int i = 0; i < 100; i++)
                    {
                        statusProgress.Value = i;
                    }
                }
                statusProgress.Value = 0;
                return 0;
            }
            catch
            {
                // Any exception thrown in the move logic becomes Error_Invalid_Handle.
                return Error_Invalid_Handle;
            }

        }
        #pragma warning restore CA1502

        public static int OpenVolume(String Volume)
        {

            // Prefixing "\\.\" to a drive name such as "C:" gives the device path of the volume,
            // opened for read access and shared read and write. Returns -1 on failure.
            return CreateFileW("\\\\.\\" + Volume, GENERIC_READ, FILE_SHARE_READ | FILE_SHARE_WRITE, 0, OPEN_EXISTING, 0, 0);

        }

        public static void CloseVolume(int hVolume)
        {
            CloseHandle(hVolume);
        }
        /// <summary>
        /// Converts one bitmap chunk into free runs, scanning bit i of byte i / 8. The two ref
        /// counters carry a free run that crosses a chunk boundary into the next call.
        /// </summary>
        private static VolumeFreeClusters[] ProcessBitmap(VOLUME_BITMAP_BUFFER Map, ref int nClustersFree, ref int LCN)
        {
            List<VolumeFreeClusters> Results = new List<VolumeFreeClusters>();
            byte[] bit = new byte[8];

            // The masks are 1, 2, 4, up to 128, one per bit position within a byte.
            for (int i = 0; i <= 7; i++)
            {
                bit[i] = (byte)(1 << i);
            }
            int MaxValue;
            // A chunk with fewer than 32768 bits left is scanned only to BitmapSize; otherwise the
            // full 32768 bits in the buffer are scanned. For example, BitmapSize 10000 scans 10000
            // bits, while BitmapSize 100000 scans 32768.
            if (Map.BitmapSize.LowDWORD / 8 < 4096)
            {
                MaxValue = Map.BitmapSize.LowDWORD;
            }
            else
            {
                MaxValue = 32768;
            }
            // MaxValue is the size of the bitmap (in clusters) in this buffer

            //First call only.  Initialize for a "new" bitmap
            if ((Map.StartingLcn.HighDWORD == 0) && (Map.StartingLcn.LowDWORD == 0))
            {
                LCN = 0;
                nClustersFree = 0;
            }
            for (int i = 0; i <= MaxValue - 1; i++)
            {
                // A used cluster closes any pending free run. For bits 1,0,0,1: LCN becomes 1, two
                // free clusters are counted, then bit 3 records a run at 1 of length 2 and LCN
                // ends at 4.
                if ((Map.Buffer[i / 8] & bit[i % 8]) == bit[i % 8])
                {
                    //USED, previous free cluster counts?
                    if (nClustersFree != 0)
                    {
                        VolumeFreeClusters vc = default(VolumeFreeClusters);

                        vc.ClusterCount = nClustersFree;
                        // The high half of the start position is copied from the chunk's starting
                        // LCN; only the low half is advanced.
                        vc.startLCN.HighDWORD = Map.StartingLcn.HighDWORD;
                        vc.startLCN.LowDWORD = LCN;
                        LCN = LCN + nClustersFree;
                        nClustersFree = 0;
                        Results.Add(vc);
                    }
                    LCN = LCN + 1;
                }
                else
                {
                    nClustersFree = nClustersFree + 1;
                }
            }

            // A trailing free run is emitted only for the final, partial chunk. After a full chunk
            // it stays pending and continues in the next call.
            if ((Map.BitmapSize.LowDWORD / 8 < 4096) && (nClustersFree != 0))
            {
                VolumeFreeClusters vc = default(VolumeFreeClusters);
                vc.ClusterCount = nClustersFree;
                vc.startLCN.HighDWORD = Map.StartingLcn.HighDWORD;
                vc.startLCN.LowDWORD = LCN;
                LCN = LCN + nClustersFree;
                Results.Add(vc);
            }
            return Results.ToArray();
        }

        /// <summary>
        /// Opens its own handle to the volume, reads the bitmap 32768 clusters at a time, and
        /// returns all free runs in disk order. VolumeSize receives the total cluster count from
        /// the first response. It returns an empty array if the volume cannot be opened or bStop is
        /// set.
        /// </summary>
        public static VolumeFreeClusters[] GetVolumeBitmap(string Volume, ref int VolumeSize)
        {
            VOLUME_BITMAP_BUFFER vBitmap = default(VOLUME_BITMAP_BUFFER);
            vBitmap.Buffer = new byte[4096];

            LARGE_INTEGER StartingLCN = default(LARGE_INTEGER);
            int BytesReturned = 0;
            int LastError;
            int hVol = OpenVolume(Volume);
            if (hVol == Error_Invalid_Handle)
            {
                return new VolumeFreeClusters[0];
            }
            StartingLCN.HighDWORD = 0;
            StartingLCN.LowDWORD = 0;
            int nLCN = 0;
            int nFree = 0;
            VolumeSize = 0;

            List<VolumeFreeClusters> Results = new List<VolumeFreeClusters>();

            do
            {
                Application.DoEvents();
                if (bStop)
                {
                    CloseVolume(hVol);
                    return new VolumeFreeClusters[0];
                }
                // The return value is ignored; the loop decision comes from the last Win32 error,
                // which this overload records because it declares SetLastError.
                DeviceIoControl(hVol,
                FSCTL_GET_VOLUME_BITMAP,
                ref StartingLCN,
                8,
                ref vBitmap,
                Marshal.SizeOf(vBitmap),
                ref BytesReturned,
                0);
                LastError = Marshal.GetLastWin32Error();
                if (VolumeSize == 0)
                {
                    // The first request starts at LCN 0, so its BitmapSize is the volume's full
                    // cluster count.
                    VolumeSize = vBitmap.BitmapSize.LowDWORD;
                }
                Results.AddRange(ProcessBitmap(vBitmap, ref nLCN, ref nFree));
                // Advances by exactly the number of bits one buffer holds, so chunks follow each
                // other with no gap or overlap.
                StartingLCN.LowDWORD = StartingLCN.LowDWORD + 32768;
            }
            while (LastError == ERROR_MORE_DATA);
            CloseVolume(hVol);

            return Results.ToArray();
        }


        private class modEnumerate
    {
            
            /// <summary>
            /// Returns full paths of all files below dir; files of subdirectories come before the
            /// directory's own files. An exception stops the listing at that level but keeps what
            /// was gathered there, and subdirectories catch their own errors.
            /// </summary>
            public static string[] GetVolumeFiles(DirectoryInfo dir)
            {
                List<string> files = new List<string>();
                
                try
                {
                    foreach (var subDir in dir.GetDirectories())
                    {
                        files.AddRange(GetVolumeFiles(subDir));
                    }

                    foreach (var file in dir.GetFiles())
                    {
                        files.Add(file.FullName);
                    }
                }
                catch
                {
                }

                return files.ToArray();
            }
        }
    }
}
