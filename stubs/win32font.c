/*
 * Stand-in for Windows' font calls, for runs and tests under Mono on Linux only.
 *
 * FontReplacer calls gdi32 AddFontResource / RemoveFontResource and user32 SendMessageTimeout,
 * which don't exist here. EvriVio.InteractionForElectron.dll.config (beside the assembly in runs
 * and tests here) maps those DLLs to this library. It keeps Windows' bookkeeping for real: an add
 * opens the file and returns how many fonts it holds (1 for a TrueType/OpenType file, the count
 * in a .ttc header, 0 for a missing file or one that is not a font) and remembers it once per
 * add; a remove succeeds only for a file added before and not yet removed. The broadcast has no
 * windows to reach and returns success. The window queries get no stand-in.
 *
 * On Windows a font added with AddFontResource stays in the session's font table after the
 * process that added it has ended, until RemoveFontResource takes it out. So the table here is
 * not kept in memory but in a file in the temp folder ($TMPDIR, else /tmp),
 * evrivio-win32font-table, one added path a line, which every process of this machine's session
 * reads and rewrites under an flock so that two processes at once lose no entry.
 */
#include <fcntl.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/file.h>
#include <sys/stat.h>
#include <unistd.h>

static int fonts_in_file(const char *path)
{
    unsigned char head[12];
    FILE *file = fopen(path, "rb");
    size_t read;
    if (file == NULL)
        return 0;
    read = fread(head, 1, sizeof head, file);
    fclose(file);
    if (read < 4)
        return 0;
    if (memcmp(head, "ttcf", 4) == 0)
        return read < 12 ? 0 : (int)((head[8] << 24) | (head[9] << 16) | (head[10] << 8) | head[11]);
    if (memcmp(head, "\0\1\0\0", 4) == 0 || memcmp(head, "OTTO", 4) == 0 || memcmp(head, "true", 4) == 0)
        return 1;
    return 0;
}

/* The table file, open and locked against every other process and thread; -1 when it can't be. */
static int open_table(void)
{
    const char *dir = getenv("TMPDIR");
    char path[4096];
    int table;
    snprintf(path, sizeof path, "%s/evrivio-win32font-table", dir != NULL && *dir != '\0' ? dir : "/tmp");
    table = open(path, O_RDWR | O_CREAT, 0666);
    if (table >= 0 && flock(table, LOCK_EX) != 0) {
        close(table);
        return -1;
    }
    return table;
}

int AddFontResource(const char *path)
{
    int fonts = path == NULL ? 0 : fonts_in_file(path), table;
    if (fonts == 0 || (table = open_table()) < 0)
        return 0;
    if (lseek(table, 0, SEEK_END) < 0 || dprintf(table, "%s\n", path) != (int)strlen(path) + 1)
        fonts = 0;
    close(table);
    return fonts;
}

int RemoveFontResource(const char *path)
{
    int table, removed = 0;
    struct stat status;
    size_t size, length, start, line_end, stop;
    char *lines, *newline;
    if (path == NULL || (table = open_table()) < 0)
        return 0;
    if (fstat(table, &status) == 0 && (lines = malloc(status.st_size + 1)) != NULL) {
        size = pread(table, lines, status.st_size, 0) == status.st_size ? (size_t)status.st_size : 0;
        length = strlen(path);
        for (start = 0; start < size && !removed; start = stop) {
            newline = memchr(lines + start, '\n', size - start);
            line_end = newline == NULL ? size : (size_t)(newline - lines);
            stop = newline == NULL ? size : line_end + 1;
            if (line_end - start == length && memcmp(lines + start, path, length) == 0) {
                removed = pwrite(table, lines + stop, size - stop, start) == (ssize_t)(size - stop)
                    && ftruncate(table, size - (stop - start)) == 0;
            }
        }
        free(lines);
    }
    close(table);
    return removed;
}

void *SendMessageTimeout(void *window, unsigned int message, void *wparam, void *lparam,
                         unsigned int flags, unsigned int timeout, void **result)
{
    if (result != NULL)
        *result = NULL;
    return (void *)1;
}
