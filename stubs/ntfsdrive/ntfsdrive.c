/*
 * Stand-in for an NTFS drive (a device, not rebuilt here): an LD_PRELOAD library for the one mount point
 * named in XSHREDDER_NTFS_DRIVE (mounted by with-ntfs-drive.sh).
 * - statfs() reports that mount as NTFS, so that Mono's DriveInfo.DriveFormat answers "ntfs" for it.
 * - Windows names a drive's root with its separator ("D:\"), Mono without it ("/mnt/x"): a path that the
 *   program builds as root + name ("/mnt/xxShredder.$$$") is led to the file in the drive ("/mnt/x/xShredder.$$$").
 * Every other path and every other field is left as the kernel reports it.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <fcntl.h>
#include <limits.h>
#include <stdarg.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <sys/vfs.h>

#define NTFS_SB_MAGIC 0x5346544e
#define REAL(name) ((__typeof__(&name))dlsym(RTLD_NEXT, #name))

static int is_ntfs_drive(const char *path)
{
    const char *drive = getenv("XSHREDDER_NTFS_DRIVE");
    char a[PATH_MAX], b[PATH_MAX];
    if (drive == NULL || path == NULL || realpath(path, a) == NULL || realpath(drive, b) == NULL)
        return 0;
    return strcmp(a, b) == 0;
}

/* "<drive>name" -> "<drive>/name"; other paths stay. */
static const char *in_drive(const char *path, char *buf)
{
    const char *drive = getenv("XSHREDDER_NTFS_DRIVE");
    size_t n;
    if (drive == NULL || path == NULL)
        return path;
    n = strlen(drive);
    while (n > 1 && drive[n - 1] == '/')
        n--;
    if (n < 2 || strncmp(path, drive, n) != 0 || path[n] == '\0' || path[n] == '/')
        return path;
    snprintf(buf, PATH_MAX, "%.*s/%s", (int)n, drive, path + n);
    return buf;
}

int statfs(const char *path, struct statfs *st)
{
    int rc = REAL(statfs)(path, st);
    if (rc == 0 && is_ntfs_drive(path))
        st->f_type = NTFS_SB_MAGIC;
    return rc;
}

int statfs64(const char *path, struct statfs64 *st)
{
    int rc = REAL(statfs64)(path, st);
    if (rc == 0 && is_ntfs_drive(path))
        st->f_type = NTFS_SB_MAGIC;
    return rc;
}

int open(const char *path, int flags, ...)
{
    char buf[PATH_MAX];
    mode_t mode = 0;
    if (flags & (O_CREAT | O_TMPFILE)) {
        va_list ap;
        va_start(ap, flags);
        mode = va_arg(ap, mode_t);
        va_end(ap);
    }
    return REAL(open)(in_drive(path, buf), flags, mode);
}

int stat(const char *path, struct stat *st)
{
    char buf[PATH_MAX];
    return REAL(stat)(in_drive(path, buf), st);
}

int lstat(const char *path, struct stat *st)
{
    char buf[PATH_MAX];
    return REAL(lstat)(in_drive(path, buf), st);
}

int access(const char *path, int mode)
{
    char buf[PATH_MAX];
    return REAL(access)(in_drive(path, buf), mode);
}

int unlink(const char *path)
{
    char buf[PATH_MAX];
    return REAL(unlink)(in_drive(path, buf));
}

int rename(const char *from, const char *to)
{
    char a[PATH_MAX], b[PATH_MAX];
    return REAL(rename)(in_drive(from, a), in_drive(to, b));
}
