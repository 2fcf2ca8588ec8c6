/*
 * Exercises the native-backed helpers of the ShellExtension and DefragApi libraries against a real
 * file system, inside a fresh temporary folder for each test instance. The constructor creates
 * that folder and Dispose deletes it recursively. Every test therefore builds its fixtures through
 * Make and P relative to it and leaves nothing behind. xUnit creates one instance per test, so
 * tests never share the folder. InBin walks upward from the folder to find where recycled items
 * landed, while Run and Free call system tools to mount a scratch tmpfs and measure its free
 * space.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using DefragApi;
using ShellExtension;
using Xunit;

namespace Native.Tests
{
    // 002/003 through the Windows-DLL stand-in stubs/winapi (libwinapi.so, mapped by the .dll.config files).
    public class NativeTests : IDisposable
    {
        /// <summary>
        /// The GUID in "N" format (32 hex digits, no dashes) keeps repeated or parallel runs from
        /// colliding on one folder name.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "native" + Guid.NewGuid().ToString("N"));

        public NativeTests() { Directory.CreateDirectory(dir); }

        public void Dispose() { Directory.Delete(dir, true); }

        string Make(string rel, string text = "x")
        {
            string p = Path.Combine(dir, rel);
            // Any missing parent folders are created first, so a nested path such as
            // "src/sub/b.txt" needs only one call; WriteAllText overwrites an existing file.
            Directory.CreateDirectory(Path.GetDirectoryName(p));
            File.WriteAllText(p, text);
            return p;
        }

        /// <summary>
        /// Only builds the path and creates nothing, so tests can name targets that must not exist,
        /// such as "gone.txt".
        /// </summary>
        string P(string rel) { return Path.Combine(dir, rel); }

        // The recycle folder "<root of the item's file system>/$RECYCLE.BIN" that holds name, or null.
        string InBin(string name)
        {
            // Checks the test folder first, then each ancestor until Parent becomes null at the
            // file-system root, and returns the first match; a file or a folder of that name both
            // count.
            for (var d = new DirectoryInfo(dir); d != null; d = d.Parent)
                if (File.Exists(Path.Combine(d.FullName, "$RECYCLE.BIN", name)) || Directory.Exists(Path.Combine(d.FullName, "$RECYCLE.BIN", name)))
                    return Path.Combine(d.FullName, "$RECYCLE.BIN", name);
            return null;
        }

        // Runs a command and gives its output; fails the test unless it exits with 0.
        static string Run(string file, string args)
        {
            // UseShellExecute must be false for RedirectStandardOutput to work; reading all output
            // before WaitForExit keeps the child from blocking on a full pipe.
            using (var p = Process.Start(new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                // The test fails here on a nonzero exit, so callers only ever get the output of a
                // successful command.
                Assert.Equal(0, p.ExitCode);
                return output;
            }
        }

        // Free bytes of the file system mounted at mnt (Mono's DriveInfo gives those of "/").
        static long Free(string mnt) { return long.Parse(Run("df", "-B1 --output=avail " + mnt).Split('\n')[1]); }

        [Fact]
        public void CopyAndMoveToCopiesAndMovesFileAndFolder()
        {
            Make("src/a.txt", "A");
            Make("src/sub/b.txt", "B");
            Directory.CreateDirectory(P("dst"));
            Directory.CreateDirectory(P("moved"));
            // The entries are joined with a backslash, Windows-style, while the checks use P's
            // forward-slash paths, so the call must treat both as the same location.
            string src = P("src") + "\\";
            var ops = new ShellOperations();
            ops.CopyAndMoveTo(new[] { src + "a.txt", src + "sub" }, P("dst"), ShellOperations.FO_COPY, IntPtr.Zero);
            Assert.Equal("A", File.ReadAllText(P("dst/a.txt")));
            Assert.Equal("B", File.ReadAllText(P("dst/sub/b.txt")));
            // The source must survive the copy, because the move below reuses the same entries.
            Assert.True(File.Exists(P("src/sub/b.txt")));
            ops.CopyAndMoveTo(new[] { src + "a.txt", src + "sub" }, P("moved"), ShellOperations.FO_MOVE, IntPtr.Zero);
            Assert.Equal("B", File.ReadAllText(P("moved/sub/b.txt")));
            Assert.True(File.Exists(P("moved/a.txt")));
            // After the move the source folder still exists but is empty: both the file and the
            // subfolder left it.
            Assert.Empty(Directory.GetFileSystemEntries(P("src")));
        }

        [Fact]
        public void ToRecyclerMovesIntoTheDriveRecycleBinOrDeletes()
        {
            // A per-run id keeps the recycled names unique, because the recycle folder lies
            // outside the test folder and outlives it.
            string id = Guid.NewGuid().ToString("N");
            string file = Make("r" + id + ".txt");
            Make("folder/in" + id + ".txt");
            var ops = new ShellOperations();
            try
            {
                ops.ToRecycler(new[] { file, P("folder") + "\\" }, 0x43, IntPtr.Zero);
                Assert.False(File.Exists(file));
                Assert.False(Directory.Exists(P("folder")));
                Assert.NotNull(InBin("r" + id + ".txt"));
                Assert.NotNull(InBin("in" + id + ".txt"));
            }
            finally
            {
                // Recycled entries are removed by hand in finally, since Dispose never reaches the
                // recycle folder.
                foreach (string n in new[] { "r" + id + ".txt", "in" + id + ".txt" })
                    if (InBin(n) != null)
                    {
                        string bin = Path.GetDirectoryName(InBin(n));
                        File.Delete(Path.Combine(bin, n));
                        // The recycle folder is deleted only when empty, so items other runs put
                        // there stay.
                        if (Directory.GetFileSystemEntries(bin).Length == 0) Directory.Delete(bin);
                    }
            }
            file = Make("d" + id + ".txt");
            Make("folder2/sub/in.txt");
            // With flags 3 the same call deletes outright: the file is gone, nothing of its name
            // is in the recycle folder, and the test folder ends up empty.
            ops.ToRecycler(new[] { file, P("folder2") + "\\" }, 3, IntPtr.Zero);
            Assert.False(File.Exists(file));
            Assert.Null(InBin("d" + id + ".txt"));
            Assert.Empty(Directory.GetFileSystemEntries(dir));
            // A failed operation (an entry gone meanwhile) deletes no folder behind the shell's back.
            Make("folder3/keep.txt");
            ops.ToRecycler(new[] { P("gone.txt"), P("folder3") + "\\" }, 0x43, IntPtr.Zero);
            Assert.True(File.Exists(P("folder3/keep.txt")));
        }

        [Fact]
        public void ParseCommandLineSplitsQuotedArguments()
        {
            // Quotes group text with spaces into one argument and are stripped, so the two quoted
            // parts give exactly two strings.
            Assert.Equal(new[] { @"C:\Program Files\x.exe", "b c" },
                new Comandline().ParseCommandLine(@"""C:\Program Files\x.exe"" ""b c"""));
        }

        [Fact]
        public void DefragDirectoryRunsThroughEveryFileOfTheFolder()
        {
            // A 100000-character file sits between a small file and one in a subfolder, so the
            // pass must recurse; the label is expected to show the subfolder file's path at the
            // end.
            string a = Make("f/a.txt", "A"), big = Make("f/big.bin", new string('x', 100000)), last = Make("f/sub/c.txt", "C");
            var label = new Label();
            var progress = new ProgressBar();
            // A volume handle must be opened before defragmenting, and it is closed in finally
            // even if the pass throws.
            int vol = Defrag.VolumeHandle(P("f"));
            Assert.NotEqual(Defrag.Error_Invalid_Handle, vol);
            try
            {
                // Only the first progress bar is checked afterwards; it must end at 100.
                Defrag.DefragDirectory(new DirectoryInfo(P("f")), label, progress, new ProgressBar(), vol);
            }
            finally
            {
                Defrag.CloseVolume(vol);
            }
            Assert.Equal(100, progress.Value);
            Assert.Contains(last, label.Text);
            // Defragmenting must leave the content of every file as it was.
            Assert.Equal("A", File.ReadAllText(a));
            Assert.Equal(new string('x', 100000), File.ReadAllText(big));
            Assert.Equal("C", File.ReadAllText(last));
        }

        [Fact]
        public void DefragFilesSystemFillsTheDriveAndRemoveTempsFreesIt()
        {
            // The scratch drive is mounted inside the test folder, so it has to be unmounted in
            // finally before Dispose deletes that folder; mount and umount need root.
            string mnt = P("mnt");
            Directory.CreateDirectory(mnt);
            Run("mount", "-t tmpfs -o size=4m tmpfs " + mnt);   // the job writes until its drive is full: a 4 MB scratch drive
            try
            {
                long free = Free(mnt);
                // 4 << 20 is 4194304 bytes, the tmpfs size, so the free space must lie between 1
                // byte and the whole drive.
                Assert.InRange(free, 1, 4 << 20);
                var root = new DirectoryInfo(Path.Combine(mnt, "temps"));
                // The temps folder is not created here; the job has to create it, as GetFiles
                // below requires.
                int vol = Defrag.VolumeHandle(root.FullName);
                try
                {
                    Defrag.DefragFilesSystem(root, new Label(), new ProgressBar(), vol, new ProgressBar());
                }
                finally
                {
                    Defrag.CloseVolume(vol);
                }
                // At most 65536 bytes may stay free after the job, which shows it wrote until the
                // drive was full.
                Assert.InRange(Free(mnt), 0, 65536);
                // The fill files start with MFT, and these are what RemoveTemps must clear.
                Assert.NotEmpty(root.GetFiles("MFT*"));
                Defrag.RemoveTemps(root);
                Assert.False(Directory.Exists(root.FullName));
                // Free space must return exactly to the earlier value, so every byte the job wrote
                // was released.
                Assert.Equal(free, Free(mnt));
            }
            finally
            {
                GC.Collect();                   // the job leaves its last, failed temp file open; closed, it lets umount go
                GC.WaitForPendingFinalizers();
                Run("umount", mnt);
            }
        }

        [Fact]
        public void MoveFileRenames()
        {
            // The non-ASCII source name checks that the rename handles characters outside ASCII.
            string a = Make("ä.txt", "A"), b = P("b.txt");
            // MoveFile reports success by returning true.
            Assert.True(Defrag.MoveFile(a, b));
            Assert.False(File.Exists(a));
            Assert.Equal("A", File.ReadAllText(b));
        }

        [Fact]
        public void FindExecutableUsesMimeTypesAndMailcap()
        {
            // HOME is saved so that finally can restore it for later tests in the same process.
            string home = Environment.GetEnvironmentVariable("HOME");
            // Both files go into the test folder, which becomes HOME below, so the lookup reads
            // them as the user's own maps: extension nattest gives application/x-nattest, which
            // maps to "/bin/cat %s".
            Make(".mime.types", "application/x-nattest nattest\n");
            Make(".mailcap", "application/x-nattest; /bin/cat %s; needsterminal\n");
            try
            {
                Environment.SetEnvironmentVariable("HOME", dir);
                // Only the program path is expected, without the %s placeholder or the
                // needsterminal flag.
                Assert.Equal("/bin/cat", new ShellOperations().FindExecutable(Make("a.nattest")));
            }
            finally
            {
                Environment.SetEnvironmentVariable("HOME", home);
            }
        }
    }
}
