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
 */
#include <pthread.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static char **added;
static int added_count, added_capacity;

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

int AddFontResource(const char *path)
{
    int fonts = path == NULL ? 0 : fonts_in_file(path);
    if (fonts == 0)
        return 0;
    pthread_mutex_lock(&lock);
    if (added_count == added_capacity) {
        added_capacity = added_capacity == 0 ? 16 : added_capacity * 2;
        added = realloc(added, added_capacity * sizeof *added);
    }
    added[added_count++] = strdup(path);
    pthread_mutex_unlock(&lock);
    return fonts;
}

int RemoveFontResource(const char *path)
{
    int i, removed = 0;
    if (path == NULL)
        return 0;
    pthread_mutex_lock(&lock);
    for (i = 0; i < added_count; i++) {
        if (strcmp(added[i], path) == 0) {
            free(added[i]);
            added[i] = added[--added_count];
            removed = 1;
            break;
        }
    }
    pthread_mutex_unlock(&lock);
    return removed;
}

void *SendMessageTimeout(void *window, unsigned int message, void *wparam, void *lparam,
                         unsigned int flags, unsigned int timeout, void **result)
{
    if (result != NULL)
        *result = NULL;
    return (void *)1;
}
