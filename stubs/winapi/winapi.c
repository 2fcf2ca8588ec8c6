/*
 * Stand-in for the Windows DLLs (shell32, kernel32, user32) that 002_DefragApi and 003_ShellExtension
 * P/Invoke. Under Mono on Linux those DLLs do not exist; DefragApi.dll.config and ShellExtension.dll.config
 * map them (<dllmap>) to this library, libwinapi.so, which the build compiles with gcc (stubs/winapi/Makefile,
 * stubs/winapi/winapi.targets). It exports only the functions the C# code declares, with the layouts Mono
 * marshals on Linux 64-bit (plain string / CharSet.Auto = UTF-8, LPWStr = UTF-16).
 *
 * Real work: SHFileOperation (copy, move, delete; FOF_ALLOWUNDO deletes into "<mount point>/$RECYCLE.BIN"),
 * SHQueryRecycleBin, SHEmptyRecycleBin, CommandLineToArgvW + LocalFree, GetDiskFreeSpace (statvfs),
 * MoveFileEx (rename; MOVEFILE_DELAY_UNTIL_REBOOT is only recorded in
 * $HOME/.local/state/PendingFileRenameOperations.txt, one "source<TAB>target" line each),
 * CreateFileW / ReadFile / CloseHandle (file descriptors; "\\.\X:" opens the mount point of that path),
 * FindExecutableA (mime.types + mailcap).
 * Plain stand-ins (the shell's own windows and the NTFS driver are not rebuilt; each announces itself on
 * stderr): SHFormatDrive (formats nothing, answers "cancelled"), SHObjectProperties, ShellExecuteEx "openas",
 * SystemParametersInfo(SPI_SETDESKWALLPAPER), DeviceIoControl FSCTL_GET_RETRIEVAL_POINTERS (one extent per
 * file), FSCTL_GET_VOLUME_BITMAP (used clusters first, then the free ones statvfs reports), FSCTL_MOVE_FILE
 * (succeeds, moves nothing).
 */
#define _GNU_SOURCE
#include <ctype.h>
#include <dirent.h>
#include <errno.h>
#include <fcntl.h>
#include <ftw.h>
#include <limits.h>
#include <mntent.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <sys/statvfs.h>
#include <unistd.h>

#define EXPORT __attribute__((visibility("default")))
typedef uint16_t wchar16;

static void announce(const char *what, const char *arg)
{
	fprintf(stderr, "winapi stand-in: %s %s\n", what, arg ? arg : "");
}

/* ---- paths: "C:\dir\x" -> "/dir/x" (as MONO_IOMAP=all maps them), no doubled or trailing slash ---- */
static void norm(const char *in, char *out)
{
	size_t n = 0;
	if (isalpha((unsigned char)in[0]) && in[1] == ':') {
		in += 2;
		if (!*in) in = "/";
	}
	for (; *in && n < PATH_MAX - 1; in++) {
		char c = *in == '\\' ? '/' : *in;
		if (c == '/' && n > 0 && out[n - 1] == '/') continue;
		out[n++] = c;
	}
	if (n > 1 && out[n - 1] == '/') n--;
	out[n] = 0;
}

static const char *base(const char *p)
{
	const char *s = strrchr(p, '/');
	return s ? s + 1 : p;
}

static void join(char *out, const char *dir, const char *name)
{
	snprintf(out, PATH_MAX, "%s%s%s", dir, strcmp(dir, "/") ? "/" : "", name);
}

/* Absolute real path of p, or of its nearest existing ancestor. */
static void existing(const char *p, char *abs)
{
	char buf[PATH_MAX];
	snprintf(buf, sizeof buf, "%s", *p ? p : ".");
	while (!realpath(buf, abs)) {
		char *s = strrchr(buf, '/');
		if (!s) strcpy(buf, ".");
		else if (s == buf) strcpy(buf, "/");
		else *s = 0;
	}
}

/* Mount point of the file system that holds p (the topmost ancestor on the same device). */
static void mount_of(const char *p, char *mnt)
{
	struct stat st, up;
	existing(p, mnt);
	if (stat(mnt, &st)) return;
	while (strcmp(mnt, "/")) {
		char parent[PATH_MAX];
		char *s;
		strcpy(parent, mnt);
		s = strrchr(parent, '/');
		if (s == parent) s[1] = 0; else *s = 0;
		if (stat(parent, &up) || up.st_dev != st.st_dev) break;
		strcpy(mnt, parent);
	}
}

static void recycle_bin(const char *mnt, char *bin)
{
	join(bin, mnt, "$RECYCLE.BIN");
}

/* ---- UTF-16 <-> UTF-8 ---- */
static char *u16to8(const wchar16 *w)
{
	size_t n = 0, i = 0;
	char *o;
	if (!w) return NULL;
	while (w[n]) n++;
	o = malloc(n * 3 + 1);
	for (size_t k = 0; k < n; k++) {
		uint32_t c = w[k];
		if (c >= 0xD800 && c < 0xDC00 && k + 1 < n && w[k + 1] >= 0xDC00 && w[k + 1] < 0xE000)
			c = 0x10000 + ((c - 0xD800) << 10) + (w[++k] - 0xDC00);
		if (c < 0x80) o[i++] = c;
		else if (c < 0x800) { o[i++] = 0xC0 | c >> 6; o[i++] = 0x80 | (c & 63); }
		else if (c < 0x10000) { o[i++] = 0xE0 | c >> 12; o[i++] = 0x80 | (c >> 6 & 63); o[i++] = 0x80 | (c & 63); }
		else { o[i++] = 0xF0 | c >> 18; o[i++] = 0x80 | (c >> 12 & 63); o[i++] = 0x80 | (c >> 6 & 63); o[i++] = 0x80 | (c & 63); }
	}
	o[i] = 0;
	return o;
}

static size_t u8to16(const unsigned char *s, wchar16 *o)
{
	size_t i = 0;
	while (*s) {
		uint32_t c = *s++;
		int more = c >= 0xF0 ? 3 : c >= 0xE0 ? 2 : c >= 0xC0 ? 1 : 0;
		c &= more ? 0x3F >> more : 0x7F;
		while (more-- && (*s & 0xC0) == 0x80) c = c << 6 | (*s++ & 63);
		if (c >= 0x10000) { o[i++] = 0xD800 + ((c - 0x10000) >> 10); o[i++] = 0xDC00 + (c & 0x3FF); }
		else o[i++] = c;
	}
	o[i] = 0;
	return i;
}

/* ---- file trees ---- */
static long long tree_bytes;

static int rm_one(const char *p, const struct stat *st, int flag, struct FTW *f)
{
	return remove(p);
}

static int rm_rf(const char *p)
{
	return nftw(p, rm_one, 16, FTW_DEPTH | FTW_PHYS);
}

static int add_size(const char *p, const struct stat *st, int flag, struct FTW *f)
{
	if (S_ISREG(st->st_mode)) tree_bytes += st->st_size;
	return 0;
}

static int copy_tree(const char *src, const char *dst)
{
	struct stat st;
	int rc = 0;
	if (lstat(src, &st)) return -1;
	if (S_ISDIR(st.st_mode)) {
		DIR *d;
		struct dirent *e;
		if (mkdir(dst, st.st_mode & 07777) && errno != EEXIST) return -1;
		if (!(d = opendir(src))) return -1;
		while ((e = readdir(d))) {
			char s[PATH_MAX], t[PATH_MAX];
			if (!strcmp(e->d_name, ".") || !strcmp(e->d_name, "..")) continue;
			join(s, src, e->d_name);
			join(t, dst, e->d_name);
			rc |= copy_tree(s, t);
		}
		closedir(d);
		return rc;
	}
	if (S_ISLNK(st.st_mode)) {
		char l[PATH_MAX];
		ssize_t n = readlink(src, l, sizeof l - 1);
		if (n < 0) return -1;
		l[n] = 0;
		unlink(dst);
		return symlink(l, dst);
	}
	{
		char buf[65536];
		ssize_t n;
		int in = open(src, O_RDONLY | O_CLOEXEC), out;
		if (in < 0) return -1;
		out = open(dst, O_WRONLY | O_CREAT | O_TRUNC | O_CLOEXEC, st.st_mode & 07777);
		if (out < 0) { close(in); return -1; }
		while ((n = read(in, buf, sizeof buf)) > 0)
			if (write(out, buf, n) != n) { n = -1; break; }
		close(in);
		return (close(out) || n < 0) ? -1 : 0;
	}
}

static int move_tree(const char *src, const char *dst)
{
	if (!rename(src, dst)) return 0;
	if (errno != EXDEV && errno != ENOTEMPTY && errno != EEXIST) return -1;
	return copy_tree(src, dst) ? -1 : rm_rf(src);
}

/* ---- lists of names ---- */
typedef struct { char **v; int n; } list;

static void add(list *l, const char *s)
{
	l->v = realloc(l->v, (l->n + 1) * sizeof *l->v);
	l->v[l->n++] = strdup(s);
}

static void drop(list *l)
{
	for (int i = 0; i < l->n; i++) free(l->v[i]);
	free(l->v);
}

/* Windows wildcards, case-insensitive: '*' any run, '?' one character; a trailing ".*" also matches no extension. */
static int wild(const char *p, const char *s)
{
	if (!strcmp(p, ".*") && !*s) return 1;
	if (!*p) return !*s;
	if (*p == '*') return wild(p + 1, s) || (*s && wild(p, s + 1));
	if (!*s) return 0;
	if (*p == '?' || tolower((unsigned char)*p) == tolower((unsigned char)*s)) return wild(p + 1, s + 1);
	return 0;
}

/* Splits a NUL-separated, double-NUL-terminated list; expands wildcards in the last part of each name. */
static int names(const char *multi, list *out)
{
	int globbed = 0;
	for (const char *m = multi; m && *m; m += strlen(m) + 1) {
		char p[PATH_MAX], dir[PATH_MAX];
		const char *pat;
		DIR *d;
		struct dirent *e;
		norm(m, p);
		pat = base(p);
		if (!strpbrk(pat, "*?")) { add(out, p); continue; }
		globbed = 1;
		if (pat == p) strcpy(dir, ".");
		else if (pat == p + 1) strcpy(dir, "/");
		else snprintf(dir, sizeof dir, "%.*s", (int)(pat - p - 1), p);
		if (!(d = opendir(dir))) continue;
		while ((e = readdir(d))) {
			char full[PATH_MAX];
			if (!strcmp(e->d_name, ".") || !strcmp(e->d_name, "..") || !wild(pat, e->d_name)) continue;
			join(full, dir, e->d_name);
			add(out, full);
		}
		closedir(d);
	}
	return globbed;
}

/* ---- shell32 ---- */
/* SHFILEOPSTRUCT as C# declares it (Pack = 1, CharSet.Unicode): UTF-16 strings, pFrom a NUL-separated list. */
#pragma pack(push, 1)
typedef struct { void *hwnd; unsigned int wFunc; const wchar16 *pFrom, *pTo; short fFlags;
	int fAnyOperationsAborted; void *hNameMappings; const wchar16 *lpszProgressTitle; } SHFILEOPSTRUCTW;
#pragma pack(pop)

enum { FO_MOVE = 1, FO_COPY = 2, FO_DELETE = 3, FOF_ALLOWUNDO = 0x40 };

/* Moves p into "$RECYCLE.BIN" at the root of its own file system, as "name", "name (2)", ... */
static int recycle(const char *p)
{
	char dir[PATH_MAX], mnt[PATH_MAX], bin[PATH_MAX], t[PATH_MAX];
	struct stat st;
	snprintf(dir, sizeof dir, "%s", p);
	if (base(dir) == dir) strcpy(dir, ".");
	else if (base(dir) == dir + 1) dir[1] = 0;
	else dir[base(dir) - dir - 1] = 0;
	mount_of(dir, mnt);
	recycle_bin(mnt, bin);
	if (mkdir(bin, 0777) && errno != EEXIST) return -1;
	join(t, bin, base(p));
	for (int i = 2; !lstat(t, &st); i++) {
		char name[NAME_MAX + 16];
		snprintf(name, sizeof name, "%s (%d)", base(p), i);
		join(t, bin, name);
	}
	return rename(p, t);
}

static int file_op(unsigned int func, const char *from, const char *to, short flags)
{
	list src = {0};
	int rc = 0, globbed = names(from, &src);
	struct stat st;
	if (func == FO_DELETE) {                       /* a missing item fails the whole operation first */
		for (int i = 0; i < src.n; i++)
			if (lstat(src.v[i], &st)) rc = 2;
		for (int i = 0; i < src.n && !rc; i++)
			if ((flags & FOF_ALLOWUNDO) ? recycle(src.v[i]) : rm_rf(src.v[i]))
				rc = 2;
	} else if (func == FO_COPY || func == FO_MOVE) {
		char d[PATH_MAX] = "";                     /* one target folder (or new name for a single item) */
		if (to) norm(to, d);
		if (!*d) rc = 2;
		for (int i = 0; i < src.n && *d; i++) {
			char t[PATH_MAX];
			size_t sl = strlen(src.v[i]);
			int isdir = !stat(d, &st) && S_ISDIR(st.st_mode);
			if (!isdir && (src.n > 1 || globbed)) isdir = !mkdir(d, 0777);
			if (isdir) join(t, d, base(src.v[i])); else snprintf(t, sizeof t, "%s", d);
			if (lstat(src.v[i], &st) || (!strncmp(t, src.v[i], sl) && (t[sl] == '/' || !t[sl]))
			    || (func == FO_COPY ? copy_tree(src.v[i], t) : move_tree(src.v[i], t)))
				rc = 2;
		}
	} else
		rc = 1;
	drop(&src);
	return rc;
}

EXPORT int SHFileOperationW(SHFILEOPSTRUCTW *op)
{
	size_t n = 0, i = 0;
	char *from, *to = u16to8(op->pTo);
	const wchar16 *w;
	int rc;
	for (w = op->pFrom; w && *w; w += n + 1, i += n + 1)
		for (n = 0; w[n]; n++);
	from = malloc(i * 3 + 1);
	for (w = op->pFrom, i = 0; w && *w; w += n + 1) {
		char *one = u16to8(w);
		for (n = 0; w[n]; n++);
		strcpy(from + i, one);
		i += strlen(one) + 1;
		free(one);
	}
	from[i] = 0;
	op->fAnyOperationsAborted = 0;
	rc = file_op(op->wFunc, from, to, op->fFlags);
	free(from);
	free(to);
	return rc;
}

#pragma pack(push, 4)
typedef struct { int cbSize; long long i64Size; long long i64NumItems; } SHQUERYRBINFO;
#pragma pack(pop)

/* Calls fn for the recycle bin of root's file system, or of every mounted file system when root is empty. */
static void each_bin(const char *root, void (*fn)(const char *bin, void *arg), void *arg)
{
	char p[PATH_MAX], mnt[PATH_MAX], bin[PATH_MAX];
	list seen = {0};
	FILE *f;
	struct mntent *m;
	if (root && *root) {
		norm(root, p);
		mount_of(p, mnt);
		recycle_bin(mnt, bin);
		fn(bin, arg);
		return;
	}
	if (!(f = setmntent("/proc/self/mounts", "r"))) return;
	while ((m = getmntent(f))) {
		int dup = 0;
		for (int i = 0; i < seen.n; i++) dup |= !strcmp(seen.v[i], m->mnt_dir);
		if (dup) continue;
		add(&seen, m->mnt_dir);
		recycle_bin(m->mnt_dir, bin);
		fn(bin, arg);
	}
	endmntent(f);
	drop(&seen);
}

static void each_item(const char *bin, int (*fn)(const char *, void *), void *arg)
{
	DIR *d = opendir(bin);
	struct dirent *e;
	if (!d) return;
	while ((e = readdir(d))) {
		char p[PATH_MAX];
		if (!strcmp(e->d_name, ".") || !strcmp(e->d_name, "..")) continue;
		join(p, bin, e->d_name);
		fn(p, arg);
	}
	closedir(d);
}

static int count_item(const char *p, void *arg)
{
	SHQUERYRBINFO *info = arg;
	info->i64NumItems++;
	tree_bytes = 0;
	nftw(p, add_size, 16, FTW_PHYS);
	info->i64Size += tree_bytes;
	return 0;
}

static void count_bin(const char *bin, void *arg) { each_item(bin, count_item, arg); }

EXPORT int SHQueryRecycleBin(const char *pszRootPath, SHQUERYRBINFO *info)
{
	info->i64Size = info->i64NumItems = 0;
	each_bin(pszRootPath, count_bin, info);
	return 0;
}

static int rm_item(const char *p, void *arg) { return rm_rf(p); }
static void empty_bin(const char *bin, void *arg) { each_item(bin, rm_item, arg); }

EXPORT int SHEmptyRecycleBin(void *hwnd, const char *pszRootPath, unsigned int dwFlags)
{
	each_bin(pszRootPath, empty_bin, NULL);
	return 0;
}

/* Windows' rules: argv[0] ends at the next quote (if quoted) or blank; then 2n backslashes + quote give n
 * backslashes and open/close quoting, 2n+1 give n backslashes and a literal quote; inside quotes "" gives a
 * literal quote and ends the quoting; other backslashes are literal. The block is freed with LocalFree. */
EXPORT wchar16 **CommandLineToArgvW(const wchar16 *cmd, int *pNumArgs)
{
	size_t len = 0;
	wchar16 *buf, *o, **argv, *w;
	int argc = 0, q = 0;
	char exe[PATH_MAX] = "";
	if (cmd && !*cmd) {
		ssize_t n = readlink("/proc/self/exe", exe, sizeof exe - 1);
		exe[n > 0 ? n : 0] = 0;
	}
	while (cmd && cmd[len]) len++;
	o = buf = malloc((len + strlen(exe) + 2) * 2 * sizeof *buf);
	if (!cmd || !*cmd) {
		o += u8to16((const unsigned char *)exe, o) + 1;
		argc = 1;
	} else {
		const wchar16 *s = cmd;
		int quoted = *s == '"';
		s += quoted;
		while (*s && (quoted ? *s != '"' : *s != ' ' && *s != '\t')) *o++ = *s++;
		if (quoted && *s) s++;
		*o++ = 0;
		argc = 1;
		for (;;) {
			while (*s == ' ' || *s == '\t') s++;
			if (!*s) break;
			argc++;
			while (*s && (q || (*s != ' ' && *s != '\t'))) {
				if (*s == '\\') {
					int n = 0;
					while (*s == '\\') n++, s++;
					if (*s == '"') {
						for (int k = 0; k < n / 2; k++) *o++ = '\\';
						if (n & 1) *o++ = *s++;
					} else
						while (n--) *o++ = '\\';
				} else if (*s == '"') {
					s++;
					if (q && *s == '"') *o++ = *s++;
					q = !q;
				} else
					*o++ = *s++;
			}
			*o++ = 0;
		}
	}
	argv = malloc((argc + 1) * sizeof *argv + (o - buf) * sizeof *buf);
	w = (wchar16 *)(argv + argc + 1);
	memcpy(w, buf, (o - buf) * sizeof *buf);
	for (int i = 0; i < argc; i++) {
		argv[i] = w;
		while (*w) w++;
		w++;
	}
	argv[argc] = NULL;
	free(buf);
	*pNumArgs = argc;
	return argv;
}

/* The program that opens the file: its MIME type from mime.types, then the first mailcap entry for it. */
EXPORT intptr_t FindExecutableA(const char *lpFile, const char *lpDirectory, char *lpResult)
{
	char p[PATH_MAX], type[256] = "", *line = NULL, home[PATH_MAX];
	const char *ext, *h = getenv("HOME");
	size_t cap = 0;
	int found = 0;
	struct stat st;
	*lpResult = 0;
	norm(lpFile, p);
	if (p[0] != '/' && lpDirectory && *lpDirectory) {
		char d[PATH_MAX], f[PATH_MAX];
		norm(lpDirectory, d);
		join(f, d, p);
		strcpy(p, f);
	}
	if (stat(p, &st)) return 2;                   /* SE_ERR_FNF */
	ext = strrchr(base(p), '.');
	for (int pass = 0; ext && pass < 2 && !*type; pass++) {
		FILE *f;
		snprintf(home, sizeof home, "%s/.mime.types", h ? h : "");
		if (!(f = fopen(pass ? "/etc/mime.types" : home, "r"))) continue;
		while (!*type && getline(&line, &cap, f) > 0) {
			char *t = strtok(line, " \t\n"), *e;
			if (!t || *t == '#') continue;
			while ((e = strtok(NULL, " \t\n")))
				if (!strcasecmp(e, ext + 1)) { snprintf(type, sizeof type, "%s", t); break; }
		}
		fclose(f);
	}
	for (int pass = 0; *type && pass < 2 && !found; pass++) {
		FILE *f;
		size_t major = strcspn(type, "/");
		snprintf(home, sizeof home, "%s/.mailcap", h ? h : "");
		if (!(f = fopen(pass ? "/etc/mailcap" : home, "r"))) continue;
		while (!found && getline(&line, &cap, f) > 0) {
			char *t = strtok(line, ";"), *cmd = strtok(NULL, ";"), *prog, *path;
			if (!t || !cmd || *t == '#') continue;
			t += strspn(t, " \t");
			t[strcspn(t, " \t\n")] = 0;
			if (strcasecmp(t, type) && !(strlen(t) == major + 2 && !strncasecmp(t, type, major + 1) && t[major + 1] == '*'))
				continue;
			if (!(prog = strtok(cmd, " \t\n"))) continue;
			path = NULL;
			if (!strchr(prog, '/') && getenv("PATH")) {
				char *dirs = strdup(getenv("PATH")), *sv, c[PATH_MAX];
				for (char *d = strtok_r(dirs, ":", &sv); d && !path; d = strtok_r(NULL, ":", &sv)) {
					join(c, d, prog);
					if (!access(c, X_OK)) path = c;
				}
				if (path) snprintf(lpResult, 260, "%s", path);
				free(dirs);
			}
			if (!path) snprintf(lpResult, 260, "%s", prog);
			found = 1;
		}
		fclose(f);
	}
	free(line);
	return found ? 42 : 31;                        /* > 32 is success; SE_ERR_NOASSOC */
}

EXPORT unsigned int SHFormatDrive(void *hwnd, unsigned int drive, unsigned int fmtID, unsigned int options)
{
	char d[4] = {(char)('A' + drive), ':', 0};
	announce("SHFormatDrive: the format dialog is not rebuilt; nothing formatted, answered SHFMT_CANCEL for drive", d);
	return 0xFFFFFFFE;
}

EXPORT int SHObjectProperties(void *hwnd, unsigned int type, const wchar16 *name, const wchar16 *page)
{
	char *n = u16to8(name);
	announce("SHObjectProperties: would show the properties window of", n);
	free(n);
	return 1;
}

typedef struct {
	int Size;
	unsigned int Mask;
	void *hwnd;
	const char *Verb, *File, *Parameters, *Directory;
	unsigned int Show;
	void *InstApp, *IDList;
	const char *Class;
	void *hkeyClass;
	unsigned int HotKey;
	void *Icon, *Monitor;
} SHELLEXECUTEINFO;

EXPORT int ShellExecuteEx(SHELLEXECUTEINFO *info)
{
	if (!info->Verb || strcmp(info->Verb, "openas")) {
		errno = 1155;                              /* ERROR_NO_ASSOCIATION */
		return 0;
	}
	announce("ShellExecuteEx openas: would show the Open With window for", info->File);
	errno = 0;
	return 1;
}

/* ---- user32 ---- */
EXPORT int SystemParametersInfo(int uAction, int uParam, const char *lpvParam, int fuWinIni)
{
	if (uAction != 20) return 0;                   /* SPI_SETDESKWALLPAPER */
	announce("SystemParametersInfo: would set the desktop wallpaper to", lpvParam);
	return 1;
}

/* ---- kernel32 ---- */
EXPORT void *LocalFree(void *hMem)
{
	free(hMem);
	return NULL;
}

EXPORT int GetDiskFreeSpace(const char *root, unsigned int *spc, unsigned int *bps, unsigned int *freec, unsigned int *total)
{
	char p[PATH_MAX];
	struct statvfs v;
	norm(root, p);
	if (statvfs(p, &v)) return 0;
	*bps = 512;
	*spc = v.f_frsize / 512 ? v.f_frsize / 512 : 1;
	*freec = v.f_bavail > 0xFFFFFFFFu ? 0xFFFFFFFFu : v.f_bavail;
	*total = v.f_blocks > 0xFFFFFFFFu ? 0xFFFFFFFFu : v.f_blocks;
	return 1;
}

EXPORT int MoveFileEx(const wchar16 *from, const wchar16 *to, int flags)
{
	char *f = u16to8(from), *t = u16to8(to), a[PATH_MAX], b[PATH_MAX] = "";
	int ok = 0;
	struct stat st;
	norm(f, a);
	if (t) norm(t, b);
	if (flags & 4) {                               /* MOVEFILE_DELAY_UNTIL_REBOOT: recorded, not done */
		char log[PATH_MAX];
		FILE *o;
		snprintf(log, sizeof log, "%s/.local", getenv("HOME") ? getenv("HOME") : "/tmp");
		mkdir(log, 0755);
		strcat(log, "/state");
		mkdir(log, 0755);
		strcat(log, "/PendingFileRenameOperations.txt");
		if ((o = fopen(log, "a"))) ok = fprintf(o, "%s\t%s\n", a, b) > 0, fclose(o);
	} else if (!t)
		errno = EINVAL;
	else if (!(flags & 1) && !lstat(b, &st))       /* no MOVEFILE_REPLACE_EXISTING */
		errno = EEXIST;
	else if (!rename(a, b))
		ok = 1;
	else if (errno == EXDEV && (flags & 2))        /* MOVEFILE_COPY_ALLOWED */
		ok = !copy_tree(a, b) && !rm_rf(a);
	free(f);
	free(t);
	return ok;
}

EXPORT int CreateFileW(const wchar16 *wname, int access, int share, int sa, int disposition, int flags, int tmpl)
{
	static const int disp[] = {0, O_CREAT | O_EXCL, O_CREAT | O_TRUNC, 0, O_CREAT, O_TRUNC};
	char p[PATH_MAX], mnt[PATH_MAX], *name = u16to8(wname);
	int mode = access & 0x40000000 ? (access & (int)0x80000000 ? O_RDWR : O_WRONLY) : O_RDONLY;
	if (!strncmp(name, "\\\\.\\", 4)) {            /* \\.\X: - the volume: its mount point */
		norm(name + 4, p);
		mount_of(p, mnt);
		free(name);
		return open(mnt, O_RDONLY | O_CLOEXEC);
	}
	norm(name, p);
	free(name);
	return open(p, mode | O_CLOEXEC | (disposition > 0 && disposition < 6 ? disp[disposition] : 0), 0666);
}

EXPORT int ReadFile(int hFile, int lpBuffer, int nNumberOfBytesToRead, int *lpNumberOfBytesRead, int lpOverlapped)
{
	ssize_t n = read(hFile, (void *)(intptr_t)lpBuffer, nNumberOfBytesToRead);
	*lpNumberOfBytesRead = n > 0 ? n : 0;
	return n >= 0;
}

EXPORT int CloseHandle(int hObject)
{
	return !close(hObject);
}

typedef struct { long long NextVcn, Lcn; } EXTENT;
typedef struct { int ExtentCount, Padding; long long StartingVcn; EXTENT Extents[512]; } RETRIEVAL_POINTERS_BUFFER;
typedef struct { long long StartingLcn, BitmapSize; unsigned char Buffer[4096]; } VOLUME_BITMAP_BUFFER;
typedef struct { int FileHandle, Padding; long long StartingVcn, StartingLcn; int ClusterCount, Padd; } MOVE_FILE_DATA;

enum { FSCTL_GET_VOLUME_BITMAP = 589935, FSCTL_GET_RETRIEVAL_POINTERS = 589939, FSCTL_MOVE_FILE = 589940 };

/* Sets the value Marshal.GetLastWin32Error reads (Mono takes errno) and returns the BOOL. */
static int result(int ok, int err)
{
	errno = err;
	return ok;
}

EXPORT int DeviceIoControl(int hDevice, int code, void *in, int inSize, void *out, int outSize, int *bytesReturned, int ov)
{
	struct statvfs v;
	struct stat st;
	*bytesReturned = 0;
	if (code == FSCTL_MOVE_FILE)
		return result(fcntl(((MOVE_FILE_DATA *)in)->FileHandle, F_GETFD) >= 0, 6); /* ERROR_INVALID_HANDLE */
	if (fstatvfs(hDevice, &v) || fstat(hDevice, &st)) return result(0, 6);
	if (code == FSCTL_GET_RETRIEVAL_POINTERS) {  /* one extent per file */
		RETRIEVAL_POINTERS_BUFFER *r = out;
		long long vcn = *(long long *)in, clusters = (st.st_size + v.f_frsize - 1) / v.f_frsize;
		if (!S_ISREG(st.st_mode) || vcn >= clusters) return result(0, 38); /* ERROR_HANDLE_EOF */
		r->ExtentCount = 1;
		r->StartingVcn = vcn;
		r->Extents[0].NextVcn = clusters;
		r->Extents[0].Lcn = 0;
		*bytesReturned = 16 + sizeof(EXTENT);
		return result(1, 0);
	}
	if (code == FSCTL_GET_VOLUME_BITMAP) {       /* used clusters first, then the free ones */
		VOLUME_BITMAP_BUFFER *b = out;
		long long start = *(long long *)in & ~7LL, total = v.f_blocks, used = v.f_blocks - v.f_bavail;
		long long bits = (outSize - 16) * 8LL;
		if (start >= total) return result(0, 87);  /* ERROR_INVALID_PARAMETER */
		if (bits > total - start) bits = total - start;
		b->StartingLcn = start;
		b->BitmapSize = total - start;
		memset(b->Buffer, 0, (bits + 7) / 8);
		for (long long i = 0; i < bits && start + i < used; i++) b->Buffer[i / 8] |= 1 << (i % 8);
		*bytesReturned = 16 + (bits + 7) / 8;
		return total - start > bits ? result(0, 234) : result(1, 0); /* ERROR_MORE_DATA */
	}
	return result(0, 1);                           /* ERROR_INVALID_FUNCTION */
}
