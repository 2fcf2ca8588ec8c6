/*
 * Tests the file shredder on real files in a fresh temp folder per instance. The cases are
 * overwriting then deleting, refusing locked or missing files, recursive folder shredding with its
 * stop flag, pruning empty folders, growing a wipe file, and listing files while skipping
 * unreadable folders. Calls into libc make the hard links and a folder whose name is not valid
 * UTF-8, neither of which the managed file API can create. Each instance has its own shredder and
 * progress bar, and the tests set the stop flags on that shredder directly.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Fileutils.Security;
using Xunit;

namespace Shredder.Tests
{
    public class ShredderTests : IDisposable
    {
        /// <summary>
        /// With SetLastError the errno stays available, though the tests check only the return
        /// value.
        /// </summary>
        [DllImport("libc", SetLastError = true)]
        static extern int link(string oldpath, string newpath);
        [DllImport("libc", SetLastError = true)]
        static extern int mkdir(byte[] path, uint mode);
        [DllImport("libc", SetLastError = true)]
        static extern int rmdir(byte[] path);

        readonly string dir = Path.Combine(Path.GetTempPath(), "shredtest_" + Guid.NewGuid().ToString("N"));
        readonly Fileutils.Security.Shredder sh = new Fileutils.Security.Shredder();
        readonly ProgressBar bar = new ProgressBar();

        public ShredderTests() { Directory.CreateDirectory(dir); }
        public void Dispose() { Directory.Delete(dir, true); }

        string MakeFile(string name, int size)
        {
            string path = Path.Combine(dir, name);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            // Every byte is 0x41 ('A'), so original bytes left over after shredding can be
            // counted.
            File.WriteAllBytes(path, Enumerable.Repeat((byte)0x41, size).ToArray());
            return path;
        }

        // A hard link keeps the inode after the delete, so it shows what was written into the file.
        [Theory]
        [InlineData(Fileutils.Security.Shredder.ShredMethod.Zero)]
        [InlineData(Fileutils.Security.Shredder.ShredMethod.Gutmann)]
        public void ShredFileOverwritesThenDeletes(Fileutils.Security.Shredder.ShredMethod method)
        {
            string file = MakeFile("secret.txt", 3000);
            string watch = Path.Combine(dir, "watch");
            // link returns 0 on success, and watch then shares the inode with file.
            Assert.Equal(0, link(file, watch));

            sh.ShredFile(new FileInfo(file), method, bar, Fileutils.Security.Shredder.File_Block._512_Byte,
                Fileutils.Security.Shredder.Is_Disk_shredder.No, 0);

            byte[] after = File.ReadAllBytes(watch);
            Assert.Equal(new[] { watch }, Directory.GetFiles(dir)); // renamed copy is gone too
            // The length stays 3000, so the passes rewrote the data in place without truncating
            // it.
            Assert.Equal(3000, after.Length);
            // Fewer than 100 of the 3000 bytes may still be 'A', leaving room for pass bytes that
            // happen to be 0x41.
            Assert.True(after.Count(b => b == 0x41) < 100);
            // Only the Zero method leaves a known pattern: every byte 0.
            if (method == Fileutils.Security.Shredder.ShredMethod.Zero) Assert.All(after, b => Assert.Equal(0, b));
            Assert.Equal(100, bar.Value);
        }

        [Fact]
        public void ShredFileThrowsOnLockedOrMissingFile()
        {
            string file = MakeFile("locked.txt", 100);
            // FileShare.None on an open stream makes the shredder's own open fail with an
            // IOException.
            using (new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.None))
            {
                Assert.ThrowsAny<IOException>(() => sh.ShredFile(new FileInfo(file), Fileutils.Security.Shredder.ShredMethod.Zero, bar,
                    Fileutils.Security.Shredder.File_Block.Auto, Fileutils.Security.Shredder.Is_Disk_shredder.No, 0, true));
            }
            // The first byte is still 'A', so nothing was written before the failure.
            Assert.Equal(0x41, File.ReadAllBytes(file)[0]);
            // Assert.Throws needs exactly FileNotFoundException, not a subclass.
            Assert.Throws<FileNotFoundException>(() => sh.ShredFile(new FileInfo(file + ".missing"), Fileutils.Security.Shredder.ShredMethod.Zero,
                bar, Fileutils.Security.Shredder.File_Block.Auto, Fileutils.Security.Shredder.Is_Disk_shredder.No, 0));
        }

        [Fact]
        public void ShredDirectoryRemovesTreeUnlessStopped()
        {
            MakeFile(Path.Combine("a", "b", "one.txt"), 10);
            MakeFile(Path.Combine("a", "two.txt"), 10);
            DirectoryInfo a = new DirectoryInfo(Path.Combine(dir, "a"));

            // With StopShredder set beforehand the call removes nothing, and both files stay.
            sh.StopShredder = true;
            sh.ShredDirectory(a, Fileutils.Security.Shredder.ShredMethod.FAST_METHOD, bar,
                Fileutils.Security.Shredder.File_Block.GREAT_FILE, Fileutils.Security.Shredder.Is_Disk_shredder.No);
            Assert.Equal(2, Directory.GetFiles(a.FullName, "*", SearchOption.AllDirectories).Length);

            sh.StopShredder = false;
            sh.ShredDirectory(a, Fileutils.Security.Shredder.ShredMethod.FAST_METHOD, bar,
                Fileutils.Security.Shredder.File_Block.GREAT_FILE, Fileutils.Security.Shredder.Is_Disk_shredder.No);
            // With the flag cleared, the same call removes every file and folder, including a
            // itself.
            Assert.False(Directory.Exists(a.FullName));
        }

        [Fact]
        public void ShredEmptyDirectoryKeepsFilesAndStartFolder()
        {
            Directory.CreateDirectory(Path.Combine(dir, "x", "empty", "deeper"));
            string kept = MakeFile(Path.Combine("x", "full", "keep.txt"), 1);

            // Folders holding only empty folders go along with those folders, so empty and deeper
            // are removed, while full keeps its file and x itself stays.
            sh.ShredEmptyDirectory(Path.Combine(dir, "x"), false);

            Assert.Equal(new[] { Path.Combine(dir, "x", "full") }, Directory.GetDirectories(Path.Combine(dir, "x")));
            Assert.True(File.Exists(kept));
        }

        [Fact]
        public void ShredNtfsContinuedWritesSizeAndContinues()
        {
            // The test folder plus a separator serves as the drive root, so the wipe file lands
            // directly inside it.
            string drive = dir + Path.DirectorySeparatorChar;
            string wipe = drive + "xShredder.$$$";
            Label label = new Label();

            // The first call creates the wipe file at 3000000 bytes, and the label shows that size
            // as Switch_to_fileSize formats it.
            sh.shred_NTFS_Continued(drive, bar, label, 3000000, false);
            Assert.Equal(3000000, new FileInfo(wipe).Length);
            Assert.Equal(sh.Switch_to_fileSize(3000000), label.Text);
            // The first 1000 bytes are kept to prove that the next call appends rather than
            // rewrites.
            byte[] head = File.ReadAllBytes(wipe).Take(1000).ToArray();

            sh.shred_NTFS_Continued(drive, bar, label, 1000, false);
            // Growing by 1000 gives 3001000 bytes and leaves the head unchanged.
            Assert.Equal(3001000, new FileInfo(wipe).Length);
            Assert.Equal(head, File.ReadAllBytes(wipe).Take(1000).ToArray());

            sh.StopDiskShredder = true;
            // With StopDiskShredder set and the last argument true, the call removes the wipe
            // file.
            sh.shred_NTFS_Continued(drive, bar, label, 1000, true);
            Assert.False(File.Exists(wipe));
        }

        // Running as root, permissions stop nothing: a folder whose name is not valid UTF-8 is listed
        // but cannot be opened by Mono, which is an unreadable folder all the same.
        [Fact]
        public void GetFilesSkipsUnreadableFolder()
        {
            string ok = MakeFile(Path.Combine("good", "ok.txt"), 1);
            string top = MakeFile("top.txt", 1);
            // The path bytes end in 0xFF, which is not valid UTF-8, and then the terminating 0.
            byte[] bad = Encoding.UTF8.GetBytes(dir + "/bad").Concat(new byte[] { 0xFF, 0 }).ToArray();
            // mkdir returns 0 on success.
            Assert.Equal(0, mkdir(bad, 0x1ED));
            try
            {
                string[] files = sh.GetFiles(new DirectoryInfo(dir), "*.*", SearchOption.AllDirectories);
                // Only the two readable files appear, sorted for the comparison; the bad folder is
                // skipped and the listing does not fail.
                Assert.Equal(new[] { ok, top }, files.OrderBy(f => f).ToArray());
            }
            finally
            {
                // The folder is removed through libc because the managed API cannot open it.
                rmdir(bad);
            }
        }
    }
}
