/*
 * 替身: Windows shell32.dll 中本程序调用的两个入口, 供 Mono 在没有 shell32 的系统上使用.
 * A stand-in for the two entry points of Windows' shell32.dll that JalteTro.ImageView calls.
 *   SHFileOperation: FO_DELETE with FOF_ALLOWUNDO moves each path into the recycle bin, here the
 *     freedesktop trash folder $XDG_DATA_HOME/Trash/files (default ~/.local/share/Trash/files).
 *   ShellExecute "print": hands the file to a stand-in printer, a copy in $TMPDIR/print-spool.
 * src/ImageView/ImageView.csproj builds it into libshell32.so beside the exe where not on Windows.
 */
#include <iconv.h>
#include <libgen.h>
#include <limits.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <unistd.h>

#define FO_DELETE 3
#define FOF_ALLOWUNDO 0x40

/* FileHelper._SHFILEOPSTRUCT, 字符串为 UTF-16 */
typedef struct
{
    void *hwnd;
    uint32_t wFunc;
    uint16_t *pFrom;
    uint16_t *pTo;
    uint16_t fFlags;
    int32_t fAnyOperationsAborted;
    void *hNameMappings;
    uint16_t *lpszProgressTitle;
} SHFILEOPSTRUCT;

/* 建立目录及其上级目录 */
static int make_dirs(char *dir)
{
    for (char *p = dir + 1; *p; p++)
    {
        if (*p == '/')
        {
            *p = '\0';
            mkdir(dir, 0700);
            *p = '/';
        }
    }
    return mkdir(dir, 0700) == 0 || access(dir, W_OK) == 0 ? 0 : -1;
}

/* 文件夹 dir 下与 path 同名, 且未被占用的路径 */
static int free_name(char *target, size_t size, char *dir, const char *path)
{
    char name[PATH_MAX];
    snprintf(name, sizeof name, "%s", path);
    if (make_dirs(dir) != 0)
    {
        return -1;
    }
    snprintf(target, size, "%s/%s", dir, basename(name));
    for (int i = 1; access(target, F_OK) == 0; i++)
    {
        snprintf(target, size, "%s/%s.%d", dir, basename(name), i);
    }
    return 0;
}

/* 移到回收站 */
static int trash(const char *path)
{
    char dir[PATH_MAX], target[PATH_MAX];
    const char *data = getenv("XDG_DATA_HOME");
    if (data != NULL && *data)
    {
        snprintf(dir, sizeof dir, "%s/Trash/files", data);
    }
    else
    {
        snprintf(dir, sizeof dir, "%s/.local/share/Trash/files", getenv("HOME"));
    }
    if (free_name(target, sizeof target, dir, path) != 0)
    {
        return -1;
    }
    return rename(path, target);
}

int SHFileOperation(SHFILEOPSTRUCT *op)
{
    if (op->wFunc != FO_DELETE || !(op->fFlags & FOF_ALLOWUNDO) || op->pFrom == NULL)
    {
        return 1;
    }
    /* pFrom: 以 NUL 分隔, 以两个 NUL 结尾 */
    for (uint16_t *from = op->pFrom; *from; )
    {
        size_t length = 0;
        while (from[length])
        {
            length++;
        }
        char path[PATH_MAX * 4];
        char *in = (char *)from, *out = path;
        size_t inLeft = length * 2, outLeft = sizeof path - 1;
        iconv_t cd = iconv_open("UTF-8", "UTF-16LE");
        size_t converted = iconv(cd, &in, &inLeft, &out, &outLeft);
        iconv_close(cd);
        *out = '\0';
        if (converted == (size_t)-1 || trash(path) != 0)
        {
            return 1;
        }
        from += length + 1;
    }
    return 0;
}

/* 打印: 复制到替身打印机的队列文件夹; 成功时返回值大于 32 */
void *ShellExecute(void *hwnd, const char *operation, const char *file, const char *parameters, const char *directory, int showCmd)
{
    char dir[PATH_MAX], target[PATH_MAX], buffer[65536];
    const char *tmp = getenv("TMPDIR");
    if (operation == NULL || strcmp(operation, "print") != 0 || file == NULL)
    {
        return (void *)(intptr_t)31;
    }
    snprintf(dir, sizeof dir, "%s/print-spool", tmp != NULL && *tmp ? tmp : "/tmp");
    FILE *in = fopen(file, "rb");
    FILE *out = in != NULL && free_name(target, sizeof target, dir, file) == 0 ? fopen(target, "wb") : NULL;
    int failed = out == NULL;
    size_t n;
    while (!failed && (n = fread(buffer, 1, sizeof buffer, in)) > 0)
    {
        failed = fwrite(buffer, 1, n, out) != n;
    }
    if (in != NULL)
    {
        failed |= ferror(in);
        fclose(in);
    }
    if (out != NULL && fclose(out) != 0)
    {
        failed = 1;
    }
    return (void *)(intptr_t)(failed ? 2 : 42);
}
