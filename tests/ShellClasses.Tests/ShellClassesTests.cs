/*
 * Checks the shell helper classes: icon indices and sizes from the system image list, type and
 * display names, moving files into a separate file system's recycle bin, and reading .lnk shortcut
 * files to their target. Each instance creates a fresh folder holding one text file, notes.txt,
 * and Dispose removes it. The shortcut test writes its .lnk files byte by byte with a
 * BinaryWriter, then opens each with ShellLink.
 */
using System;
using System.IO;
using System.Text;
using ShellExtension;
using ShellExtension.SystemImagelist;
using Xunit;

public class ShellClassesTests : IDisposable
{
    readonly string dir = Path.Combine(Path.GetTempPath(), "shellclasses-" + Guid.NewGuid().ToString("N"));
    readonly string txt;

    public ShellClassesTests()
    {
        Directory.CreateDirectory(dir);
        txt = Path.Combine(dir, "notes.txt");
        File.WriteAllText(txt, "x");
    }

    public void Dispose() { Directory.Delete(dir, true); }

    [Fact]
    public void IconIndexIsStableAndDiffersBetweenFolderAndTxtFile()
    {
        SysImageList small = new SysImageList(SysImageListSize.smallIcons);
        SysImageList large = new SysImageList(SysImageListSize.largeIcons);
        // The index must not depend on the list size or on the bool argument, but it must differ
        // between the folder and the text file.
        int folder = small.IconIndex(dir, true);
        Assert.Equal(folder, large.IconIndex(dir, Directory.Exists(dir)));
        Assert.NotEqual(folder, small.IconIndex(txt, true));
        Assert.Equal(small.IconIndex(txt, true), small.IconIndex(txt, false));
        // Small icons are 16 pixels wide and large ones 32.
        Assert.Equal(16, small.Icon(folder).Width);
        Assert.Equal(32, large.Icon(folder).Width);
    }

    [Fact]
    public void TypeNameAndDisplayNameOfDriveFolderAndFile()
    {
        GetFileInfos infos = new GetFileInfos();
        // A drive root shows as its type name followed by the path in parentheses, and that type
        // is not the folder type.
        Assert.Equal(infos.TypeName("/") + " (/)", infos.DisplayName("/"));
        Assert.NotEqual("File folder", infos.TypeName("/"));
        // A trailing slash on a folder path does not change its display name.
        Assert.Equal(Path.GetFileName(dir), infos.DisplayName(dir + "/"));
        Assert.Equal("File folder", infos.TypeName(dir));
        Assert.Equal("notes.txt", infos.DisplayName(txt));
        // A file's type name is its upper-case extension followed by " File".
        Assert.Equal("TXT File", infos.TypeName(txt));
    }

    [Fact]
    public void MovedFileIsCountedAndClearRecyclerEmptiesTheBin()
    {
        // /dev/shm is its own file system, so its bin is not the one of "/".
        string root = "/dev/shm", bin = "/dev/shm/$RECYCLE.BIN", work = Path.Combine(root, Path.GetFileName(dir));
        // The bin is deleted in finally only if this test created it, so a bin that existed before
        // survives.
        bool hadBin = Directory.Exists(bin);
        Directory.CreateDirectory(work);
        try
        {
            Recycler recycler = new Recycler();
            // Emptying first makes the count below start from zero.
            recycler.ClearRecycler(root, Recycler.RemptyFlags.RECYCLE_SILENT);
            File.WriteAllText(Path.Combine(work, "a.txt"), "x");
            recycler.MoveToRecycler(Path.Combine(work, "a.txt"), 0x10);
            // After the move the file is gone from its folder, and the bin counts exactly one
            // item.
            Assert.False(File.Exists(Path.Combine(work, "a.txt")));
            Assert.Equal(1, recycler.GetFilesInRecycler(root));
            recycler.ClearRecycler(root, Recycler.RemptyFlags.SHERB_NOCONFIRMATION | Recycler.RemptyFlags.SHERB_NOSOUND);
            Assert.Equal(0, recycler.GetFilesInRecycler(root));
        }
        finally
        {
            Directory.Delete(work, true);
            if (!hadBin && Directory.Exists(bin)) Directory.Delete(bin, true);
        }
    }

    [Fact]
    public void ShortcutGivesItsTarget()
    {
        // Header (flags: IDList + LinkInfo), an IDList, a LinkInfo with local base path and suffix.
        MemoryStream ms = new MemoryStream();
        BinaryWriter w = new BinaryWriter(ms);
        // Write(int) writes 4 little-endian bytes, a ushort 2 and a byte 1, so the cast sets each
        // field's width.
        w.Write(0x4C); w.Write(new Guid("00021401-0000-0000-C000-000000000046").ToByteArray()); w.Write(0x03); w.Write(new byte[52]);
        w.Write((ushort)6); w.Write((ushort)4); w.Write((ushort)0x501F); w.Write((ushort)0);
        byte[] basePath = Encoding.ASCII.GetBytes(@"C:\Data\" + "\0"), suffix = Encoding.ASCII.GetBytes("Docs\0");
        // The LinkInfo size is its 0x1C header plus the 0x11 block plus both strings, and the
        // offsets that follow add up to where each string begins.
        w.Write(0x1C + 0x11 + basePath.Length + suffix.Length); w.Write(0x1C); w.Write(1);
        w.Write(0x1C); w.Write(0x1C + 0x11); w.Write(0); w.Write(0x1C + 0x11 + basePath.Length);
        w.Write(0x11); w.Write(3); w.Write(0); w.Write(0x10); w.Write((byte)0);
        w.Write(basePath); w.Write(suffix); w.Write(0);
        File.WriteAllBytes(Path.Combine(dir, "a.lnk"), ms.ToArray());

        // Only StringData (Unicode): name, then the path relative to the .lnk.
        ms = new MemoryStream(); w = new BinaryWriter(ms);
        w.Write(0x4C); w.Write(new Guid("00021401-0000-0000-C000-000000000046").ToByteArray()); w.Write(0x8C); w.Write(new byte[52]);
        // Each string is a character count followed by UTF-16 bytes, so "sub" takes a count of 3.
        w.Write((ushort)1); w.Write(Encoding.Unicode.GetBytes("n")); w.Write((ushort)3); w.Write(Encoding.Unicode.GetBytes("sub")); w.Write(0);
        File.WriteAllBytes(Path.Combine(dir, "b.lnk"), ms.ToArray());

        ShellLink link = new ShellLink();
        link.Open(Path.Combine(dir, "a.lnk"));
        // The target is the base path joined with the suffix.
        Assert.Equal(@"C:\Data\Docs", link.Target);
        link.Open(Path.Combine(dir, "b.lnk"));
        // A relative path is resolved against the folder that holds the .lnk file.
        Assert.Equal(Path.Combine(dir, "sub"), link.Target);
    }
}
