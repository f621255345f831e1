/*
 * Stand-in for the native library ArchivAcl*.dll of the archive export: the disc password check.
 * The disc password opens the entry NAME_ORDNUNGSBEGRIFFE of the disc's meta zip (zip encryption,
 * read with libzip); its text is the ordering terms. 1 = password valid, 0 = not.
 */
#include <stdio.h>
#include <string.h>
#include <zip.h>
#include "archiv.h"

static char ordnungsbegriffe[4096];

int CheckLacdPassword(const unsigned char *password, const char *dataPath)
{
    char path[4096];
    zip_stat_t st;
    zip_file_t *file;
    zip_int64_t read = -1;
    int error;
    zip_t *zip;

    snprintf(path, sizeof path, "%s/%s", dataPath, NAME_META_FILE);
    zip = zip_open(path, ZIP_RDONLY, &error);
    if (zip == NULL)
        return 0;
    if (zip_stat(zip, NAME_ORDNUNGSBEGRIFFE, 0, &st) == 0 && st.size < sizeof ordnungsbegriffe
        && (file = zip_fopen_encrypted(zip, NAME_ORDNUNGSBEGRIFFE, 0, (const char *)password)) != NULL)
    {
        read = zip_fread(file, ordnungsbegriffe, st.size);
        zip_fclose(file);
    }
    zip_discard(zip);
    if (read < 0 || (zip_uint64_t)read != st.size)
    {
        ordnungsbegriffe[0] = '\0';
        return 0;
    }
    ordnungsbegriffe[read] = '\0';
    return 1;
}

const char *GetOrdnungsbegriffe(void)
{
    return ordnungsbegriffe;
}
