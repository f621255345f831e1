/*
 * Stand-in for the three kernel32.dll functions with which the archive export loads its native
 * libraries (mapped here by Mono's dllmap in ArchivExportAclNet.dll.config): dlopen, dlsym, dlclose.
 * A module's base address (what Process.Modules gives, and Windows' module handle) is taken too.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stddef.h>

/* A dlopen handle of the library whose base address is module, or module itself. */
static void *Handle(void *module)
{
    Dl_info info;
    void *handle;

    if (!dladdr(module, &info) || info.dli_fbase != module)
        return module;
    handle = dlopen(info.dli_fname, RTLD_NOW | RTLD_NOLOAD);
    if (handle != NULL)
        dlclose(handle);
    return handle;
}

void *LoadLibraryEx(const char *fileName, void *reserved, unsigned int flags)
{
    return dlopen(fileName, RTLD_NOW | RTLD_LOCAL);
}

void *GetProcAddress(void *module, const char *functionName)
{
    void *handle = Handle(module);

    return handle != NULL ? dlsym(handle, functionName) : NULL;
}

int FreeLibrary(void *module)
{
    void *handle = Handle(module);

    return handle != NULL && dlclose(handle) == 0;
}
