/* Stand-in for the Windows shell's file operations (shell32 SHFileOperation, SHChangeNotify) that
 * the converter's library uses: it copies, moves, deletes and renames the files it is given, and, as
 * the shell does, refuses a rename onto an existing name.
 * Lists are UTF-16, each name ended by a null and the list by a second null; with
 * FOF_MULTIDESTFILES each source has its own destination, else the destination is one folder. */
#include <errno.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <unistd.h>

#define FO_MOVE 1
#define FO_COPY 2
#define FO_DELETE 3
#define FO_RENAME 4
#define FOF_MULTIDESTFILES 0x1

typedef struct
{
    void *hwnd;
    uint32_t wFunc;
    const uint16_t *pFrom;
    const uint16_t *pTo;
    uint16_t fFlags;
    int32_t fAnyOperationsAborted;
    void *hNameMappings;
    const uint16_t *lpszProgressTitle;
} SHFILEOPSTRUCT;

/* One name of a list as UTF-8; returns the next name or NULL at the end of the list. */
static const uint16_t *next_name(const uint16_t *from, char *out, size_t size)
{
    size_t n = 0;
    if (from == NULL || *from == 0)
        return NULL;
    for (; *from; from++)
    {
        uint32_t c = *from;
        if (c >= 0xD800 && c < 0xDC00 && from[1] >= 0xDC00 && from[1] < 0xE000)
            c = 0x10000 + ((c - 0xD800) << 10) + (*++from - 0xDC00);
        if (n + 4 >= size)
            break;
        if (c < 0x80)
            out[n++] = (char)c;
        else if (c < 0x800)
        {
            out[n++] = (char)(0xC0 | (c >> 6));
            out[n++] = (char)(0x80 | (c & 0x3F));
        }
        else if (c < 0x10000)
        {
            out[n++] = (char)(0xE0 | (c >> 12));
            out[n++] = (char)(0x80 | ((c >> 6) & 0x3F));
            out[n++] = (char)(0x80 | (c & 0x3F));
        }
        else
        {
            out[n++] = (char)(0xF0 | (c >> 18));
            out[n++] = (char)(0x80 | ((c >> 12) & 0x3F));
            out[n++] = (char)(0x80 | ((c >> 6) & 0x3F));
            out[n++] = (char)(0x80 | (c & 0x3F));
        }
    }
    out[n] = 0;
    return from + 1;
}

static int is_directory(const char *path)
{
    struct stat info;
    return stat(path, &info) == 0 && S_ISDIR(info.st_mode);
}

/* Makes the folders above a file that are not there yet. */
static void make_parents(const char *path)
{
    char folder[4096];
    snprintf(folder, sizeof folder, "%s", path);
    for (char *slash = strchr(folder + 1, '/'); slash; slash = strchr(slash + 1, '/'))
    {
        *slash = 0;
        mkdir(folder, 0777);
        *slash = '/';
    }
}

/* A rename, or a move within the file's own folder, which renames it. */
static int is_rename(uint32_t operation, const char *from, const char *to)
{
    const char *from_slash = strrchr(from, '/'), *to_slash = strrchr(to, '/');
    if (operation == FO_RENAME)
        return 1;
    return operation == FO_MOVE && from_slash && to_slash && from_slash - from == to_slash - to && strncmp(from, to, from_slash - from) == 0;
}

static int copy_file(const char *from, const char *to)
{
    char buffer[65536];
    size_t read;
    FILE *in = fopen(from, "rb");
    if (!in)
        return -1;
    make_parents(to);
    FILE *out = fopen(to, "wb");
    if (!out)
    {
        fclose(in);
        return -1;
    }
    while ((read = fread(buffer, 1, sizeof buffer, in)) > 0)
        fwrite(buffer, 1, read, out);
    fclose(in);
    return fclose(out);
}

static int move_file(const char *from, const char *to)
{
    make_parents(to);
    if (rename(from, to) == 0)
        return 0;
    if (errno != EXDEV || copy_file(from, to) != 0)
        return -1;
    return unlink(from);
}

int SHFileOperation(SHFILEOPSTRUCT *operation)
{
    char from[4096], to[4096], target[4096];
    const uint16_t *sources = operation->pFrom;
    const uint16_t *targets = operation->pTo;
    int result = 0;
    operation->fAnyOperationsAborted = 0;
    while ((sources = next_name(sources, from, sizeof from)) != NULL)
    {
        if (operation->wFunc == FO_DELETE)
        {
            if (unlink(from) != 0)
                result = 2;
            continue;
        }
        if ((operation->fFlags & FOF_MULTIDESTFILES) || targets == operation->pTo)
        {
            const uint16_t *following = next_name(targets, to, sizeof to);
            if (following == NULL)
                return 2;
            if (operation->fFlags & FOF_MULTIDESTFILES)
                targets = following;
        }
        if (is_directory(to))
        {
            const char *name = strrchr(from, '/');
            snprintf(target, sizeof target, "%s/%s", to, name ? name + 1 : from);
        }
        else
            snprintf(target, sizeof target, "%s", to);
        if (is_rename(operation->wFunc, from, target) && access(target, F_OK) == 0)
            result = 2; /* as the shell, no rename onto an existing name */
        else if ((operation->wFunc == FO_COPY ? copy_file(from, target) : move_file(from, target)) != 0)
            result = 2;
    }
    return result;
}

void SHChangeNotify(int event, unsigned int flags, void *item1, void *item2)
{
}
