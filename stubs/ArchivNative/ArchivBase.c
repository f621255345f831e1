/*
 * Stand-in for the native library ArchivBase*.dll of the archive export: entries of the disc's
 * password-protected zips (read with libzip), the names of the disc's files, the product version,
 * and the keys of a client's data: the password of its R<disc>.dat slices (CallGetUserInputKey) and
 * the cipher of its encrypted tree entry (CallGetCipher: the entry's own zip password). Both keys
 * are derived from the disc label and the client number (leading zeros aside).
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <zip.h>
#include "archiv.h"

typedef struct
{
    zip_t *zip;
    void *content;
} instance_t;

typedef struct
{
    char password[17];
} cipher_t;

void *CreateCabZipLibInstance(const char *pathToZipFile, const char *passwd)
{
    int error;
    instance_t *instance;
    zip_t *zip = zip_open(pathToZipFile, ZIP_RDONLY, &error);

    if (zip == NULL)
        return NULL;
    if (passwd != NULL && *passwd != '\0')
        zip_set_default_password(zip, passwd);
    instance = calloc(1, sizeof *instance);
    instance->zip = zip;
    return instance;
}

void DeleteCabZipLibInstance(void *zipLibInstance)
{
    instance_t *instance = zipLibInstance;

    if (instance == NULL)
        return;
    zip_discard(instance->zip);
    free(instance->content);
    free(instance);
}

/* The content stays valid until the next read or the deletion of the instance. */
static void *ReadEntry(instance_t *instance, const char *filename, const char *password, unsigned long long *contentLength)
{
    zip_stat_t st;
    zip_file_t *file;
    zip_int64_t read;

    *contentLength = 0;
    if (instance == NULL || zip_stat(instance->zip, filename, 0, &st) != 0)
        return NULL;
    file = password != NULL ? zip_fopen_encrypted(instance->zip, filename, 0, password) : zip_fopen(instance->zip, filename, 0);
    if (file == NULL)
        return NULL;
    free(instance->content);
    instance->content = malloc(st.size + 1);
    read = zip_fread(file, instance->content, st.size);
    zip_fclose(file);
    if (read < 0 || (zip_uint64_t)read != st.size)
        return NULL;
    *contentLength = st.size;
    return instance->content;
}

void *GetZipFileContent(void *zipLibInstance, unsigned long long *contentLength, const char *filename)
{
    return ReadEntry(zipLibInstance, filename, NULL, contentLength);
}

void *GetEncryptedZipFileContent(void *zipLibInstance, const char *filename, void *cipher, unsigned long long *contentLength)
{
    return ReadEntry(zipLibInstance, filename, ((cipher_t *)cipher)->password, contentLength);
}

const char *CallGetNameBaumZip(void) { return NAME_BAUM_ZIP; }
const char *CallGetNameRohdatBaum(void) { return NAME_ROHDAT_BAUM; }
const char *CallGetNameMetaFile(void) { return NAME_META_FILE; }
const char *CallGetNameVolumeTxt(void) { return NAME_VOLUME_TXT; }
const char *CallGetNameAuswertXml(void) { return NAME_AUSWERT_XML; }
const char *CallGetNameInhaltsverzeichnis(void) { return NAME_INHALTSVERZEICHNIS; }
const char *CallGetProductVersion(void) { return "7.41"; }

/* FNV-1a over purpose, label and client number, as 16 hex digits. */
static void DeriveKey(const char *purpose, const char *cdLabel, const char *mdtNr, char *key)
{
    unsigned long long hash = 14695981039346656037ULL;
    const char *parts[] = { purpose, "|", cdLabel, "|", mdtNr };
    size_t i;
    const char *c;

    while (*mdtNr == '0')
        parts[4] = ++mdtNr;
    for (i = 0; i < sizeof parts / sizeof *parts; i++)
        for (c = parts[i]; *c != '\0'; c++)
            hash = (hash ^ (unsigned char)*c) * 1099511628211ULL;
    snprintf(key, 17, "%016llx", hash);
}

void *CallGetCipher(const char *cdLabel, const char *sMdtNr)
{
    static cipher_t cipher;

    DeriveKey("Baum", cdLabel, sMdtNr, cipher.password);
    return &cipher;
}

const char *CallGetUserInputKey(const char *cdLabel, const char *sMdtNr)
{
    static char key[17];

    DeriveKey("Rohdaten", cdLabel, sMdtNr, key);
    return key;
}
