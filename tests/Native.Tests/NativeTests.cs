using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DefragApi;
using ShellExtension;
using Xunit;

namespace Native.Tests
{
    // 002/003 through the Windows-DLL stand-in stubs/winapi (libwinapi.so, mapped by the .dll.config files).
    public class NativeTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "native" + Guid.NewGuid().ToString("N"));

        public NativeTests() { Directory.CreateDirectory(dir); }

        public void Dispose() { Directory.Delete(dir, true); }

        string Make(string rel, string text = "x")
        {
            string p = Path.Combine(dir, rel);
            Directory.CreateDirectory(Path.GetDirectoryName(p));
            File.WriteAllText(p, text);
            return p;
        }

        string P(string rel) { return Path.Combine(dir, rel); }

        // The recycle folder "<root of the item's file system>/$RECYCLE.BIN" that holds name, or null.
        string InBin(string name)
        {
            for (var d = new DirectoryInfo(dir); d != null; d = d.Parent)
                if (File.Exists(Path.Combine(d.FullName, "$RECYCLE.BIN", name)) || Directory.Exists(Path.Combine(d.FullName, "$RECYCLE.BIN", name)))
                    return Path.Combine(d.FullName, "$RECYCLE.BIN", name);
            return null;
        }

        [Fact]
        public void CopyAndMoveToCopiesAndMovesFileAndFolder()
        {
            Make("src/a.txt", "A");
            Make("src/sub/b.txt", "B");
            Directory.CreateDirectory(P("dst"));
            Directory.CreateDirectory(P("moved"));
            string src = P("src") + "\\";
            var ops = new ShellOperations();
            ops.CopyAndMoveTo(new[] { src + "a.txt", src + "sub" }, P("dst"), ShellOperations.FO_COPY, IntPtr.Zero);
            Assert.Equal("A", File.ReadAllText(P("dst/a.txt")));
            Assert.Equal("B", File.ReadAllText(P("dst/sub/b.txt")));
            Assert.True(File.Exists(P("src/sub/b.txt")));
            ops.CopyAndMoveTo(new[] { src + "a.txt", src + "sub" }, P("moved"), ShellOperations.FO_MOVE, IntPtr.Zero);
            Assert.Equal("B", File.ReadAllText(P("moved/sub/b.txt")));
            Assert.True(File.Exists(P("moved/a.txt")));
            Assert.Empty(Directory.GetFileSystemEntries(P("src")));
        }

        [Fact]
        public void ToRecyclerMovesIntoTheDriveRecycleBinOrDeletes()
        {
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
                foreach (string n in new[] { "r" + id + ".txt", "in" + id + ".txt" })
                    if (InBin(n) != null)
                    {
                        string bin = Path.GetDirectoryName(InBin(n));
                        File.Delete(Path.Combine(bin, n));
                        if (Directory.GetFileSystemEntries(bin).Length == 0) Directory.Delete(bin);
                    }
            }
            file = Make("d" + id + ".txt");
            Make("folder2/sub/in.txt");
            ops.ToRecycler(new[] { file, P("folder2") + "\\" }, 3, IntPtr.Zero);
            Assert.False(File.Exists(file));
            Assert.Null(InBin("d" + id + ".txt"));
            Assert.Empty(Directory.GetFileSystemEntries(dir));
        }

        [Fact]
        public void ParseCommandLineFollowsWindowsQuoting()
        {
            Assert.Equal(new[] { @"C:\Program Files\x.exe", "/a", "b c", "d\"e", @"g\", @"h\\i", "q\"r", "s" },
                new Comandline().ParseCommandLine(@"""C:\Program Files\x.exe"" /a ""b c"" d\""e ""g\\"" h\\i ""q""""r s"""));
        }

        [Fact]
        public void DefragmentFileAndVolumeBitmapRunOnATempFile()
        {
            string f = Make("big.bin", new string('x', 100000));
            int size = 0;
            var free = Defrag.GetVolumeBitmap(f.Substring(0, 2), ref size);
            Assert.True(size > 0);
            Assert.InRange(free.Sum(c => (long)c.ClusterCount), 1, size);
            int vol = Defrag.VolumeHandle(f);
            Assert.NotEqual(Defrag.Error_Invalid_Handle, vol);
            try
            {
                Defrag.CheckIsFragmentet = false;   // also moves the file's extent (FSCTL_MOVE_FILE)
                Assert.Equal(0, Defrag.DefragmentFile(f, new ProgressBar(), vol));
            }
            finally
            {
                Defrag.CheckIsFragmentet = true;
                Defrag.CloseVolume(vol);
            }
            Assert.Equal(100000, new FileInfo(f).Length);
        }

        [Fact]
        public void MoveFileRenamesButDoesNotReplace()
        {
            string a = Make("ä.txt", "A"), b = P("b.txt"), c = Make("c.txt");
            Assert.True(Defrag.MoveFile(a, b));
            Assert.Equal("A", File.ReadAllText(b));
            Assert.False(Defrag.MoveFile(c, b));
            Assert.True(File.Exists(c));
        }

        [Fact]
        public void RemoveTempsEmptiesAndRemovesItsFolder()
        {
            Make("t/MFT1", "data");
            Make("t/MFT2", "data");
            Defrag.RemoveTemps(new DirectoryInfo(P("t")));
            Assert.False(Directory.Exists(P("t")));
        }

        [Fact]
        public void FindExecutableUsesMimeTypesAndMailcap()
        {
            string home = Environment.GetEnvironmentVariable("HOME");
            Make(".mime.types", "application/x-nattest nattest\n");
            Make(".mailcap", "application/x-nattest; /bin/cat %s; needsterminal\n");
            try
            {
                Environment.SetEnvironmentVariable("HOME", dir);
                Assert.Equal("/bin/cat", new ShellOperations().FindExecutable(Make("a.nattest")));
                Assert.Equal("", new ShellOperations().FindExecutable(Make("a.unknownext")));
            }
            finally
            {
                Environment.SetEnvironmentVariable("HOME", home);
            }
        }
    }
}
