/*
 * Stand-in for the two KERNEL32.dll calls the module imports, EncodePointer and DecodePointer:
 * a pointer is encoded by mixing it with a secret of this process, and decoded by the same mix.
 * Built by src/TextProxies.csproj into libKERNEL32.dll.so.
 */
#include <stdint.h>
#include <time.h>
#include <unistd.h>

#define EXPORT __attribute__((visibility("default")))

static uintptr_t secret;

__attribute__((constructor)) static void choose_secret(void)
{
    secret = ((uintptr_t)time(NULL) * 2654435761u) ^ ((uintptr_t)getpid() << 17) ^ (uintptr_t)&secret;
    secret |= 1;
}

EXPORT void *EncodePointer(void *pointer)
{
    return (void *)((uintptr_t)pointer ^ secret);
}

EXPORT void *DecodePointer(void *pointer)
{
    return (void *)((uintptr_t)pointer ^ secret);
}
