/*
 * Stand-in for the host application's native side (HostNative): the calls that the library's
 * code reaches, each doing its work in plain C. The host application itself is a plain stand-in:
 * an application that runs or not, with a hospice for objects discarded by finalizers.
 * memmove is the C library's own, found through this library's dependencies.
 * Built by src/TextProxies.csproj into libHostNative.so.
 */
#define _GNU_SOURCE
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <uchar.h>

#define EXPORT __attribute__((visibility("default")))

/* ---- Memory: the host's heap and pool, with a count of the blocks they have given out. ---- */

static long live_blocks;

EXPORT void *new(uint64_t size)
{
    void *block = malloc(size ? size : 1);
    if (block)
        __atomic_add_fetch(&live_blocks, 1, __ATOMIC_SEQ_CST);
    return block;
}

/* Serves both the sized and the unsized delete; the size is not needed to free. */
EXPORT void delete(void *block, uint64_t size)
{
    (void)size;
    if (block) {
        __atomic_sub_fetch(&live_blocks, 1, __ATOMIC_SEQ_CST);
        free(block);
    }
}

EXPORT void *PoolAlloc(uint64_t size, void *pool)
{
    (void)pool;
    return new(size);
}

/* Serves both PoolFree(block) and PoolFree(block, pool). */
EXPORT void PoolFree(void *block)
{
    delete(block, 0);
}

/* Blocks given out by new and PoolAlloc and not yet freed: how the host's tests see its heap. */
EXPORT long HostHeapBlocks(void)
{
    return __atomic_load_n(&live_blocks, __ATOMIC_SEQ_CST);
}

EXPORT void *AllocAligned(uint64_t size, uint64_t alignment)
{
    void *block = NULL;
    return posix_memalign(&block, alignment, size ? size : 1) == 0 ? block : NULL;
}

EXPORT void FreeAligned(void *block)
{
    free(block);
}

/* This host keeps its buffers in place, so a buffer's address resolves to itself. */
EXPORT void *ResolveNativeBuffer(char *buffer)
{
    return buffer;
}

/* ---- Last error and critical sections ---- */

static _Thread_local uint32_t last_error;

EXPORT uint32_t GetLastError(void)
{
    return last_error;
}

typedef pthread_mutex_t CRITICAL_SECTION;
_Static_assert(sizeof(CRITICAL_SECTION) <= 40, "a critical section fits in 40 bytes");

/* Fails with ERROR_INVALID_PARAMETER (87) when there is no section to initialise. */
EXPORT int InitializeCriticalSectionEx(CRITICAL_SECTION *section, uint32_t spin_count, uint32_t flags)
{
    pthread_mutexattr_t attributes;
    (void)spin_count;
    (void)flags;
    if (!section) {
        last_error = 87;
        return 0;
    }
    pthread_mutexattr_init(&attributes);
    pthread_mutexattr_settype(&attributes, PTHREAD_MUTEX_RECURSIVE);
    int failed = pthread_mutex_init(section, &attributes);
    pthread_mutexattr_destroy(&attributes);
    if (failed) {
        last_error = (uint32_t)failed;
        return 0;
    }
    return 1;
}

EXPORT void EnterCriticalSection(CRITICAL_SECTION *section)
{
    pthread_mutex_lock(section);
}

EXPORT void LeaveCriticalSection(CRITICAL_SECTION *section)
{
    pthread_mutex_unlock(section);
}

EXPORT void DeleteCriticalSection(CRITICAL_SECTION *section)
{
    pthread_mutex_destroy(section);
}

EXPORT uint32_t AtomicFetchAdd(uint32_t *value, uint32_t operand, int order)
{
    (void)order;
    return __atomic_fetch_add(value, operand, __ATOMIC_SEQ_CST);
}

/* ---- Strings: the host's string holds a pointer to its own copy of zero-terminated UTF-16,
 * from the host's heap, as is all text that the host's values own. ---- */

typedef struct { char16_t *chars; } AString;

static char16_t *copy_chars(const char16_t *chars)
{
    size_t length = 0;
    while (chars && chars[length])
        length++;
    char16_t *copy = new((length + 1) * sizeof(char16_t));
    if (length)
        memcpy(copy, chars, length * sizeof(char16_t));
    copy[length] = 0;
    return copy;
}

EXPORT AString *ConstructAtlString(AString *string, const char16_t *chars)
{
    string->chars = copy_chars(chars);
    return string;
}

EXPORT AString *AssignAString(AString *target, AString *source)
{
    if (target != source) {
        char16_t *copy = copy_chars(source->chars);
        delete(target->chars, 0);
        target->chars = copy;
    }
    return target;
}

EXPORT void DestroyAString(AString *string)
{
    delete(string->chars, 0);
    string->chars = NULL;
}

EXPORT const char16_t *GetAStringChars(AString *string)
{
    return string->chars ? string->chars : u"";
}

/* The host's one string manager. */
static struct { const char *name; } string_manager = { "host" };

EXPORT void *AfxGetStringManager(void)
{
    return &string_manager;
}

/* A BSTR: its byte length in the four bytes before it, then the bytes and two zero bytes. */
EXPORT char16_t *SysAllocStringByteLen(const char *bytes, uint32_t length)
{
    char *block = malloc(sizeof(uint32_t) + length + sizeof(char16_t));
    if (!block)
        return NULL;
    memcpy(block, &length, sizeof(uint32_t));
    if (bytes)
        memcpy(block + sizeof(uint32_t), bytes, length);
    memset(block + sizeof(uint32_t) + length, 0, sizeof(char16_t));
    return (char16_t *)(block + sizeof(uint32_t));
}

EXPORT uint32_t SysStringByteLen(char16_t *bstr)
{
    uint32_t length = 0;
    if (bstr)
        memcpy(&length, (char *)bstr - sizeof(uint32_t), sizeof(uint32_t));
    return length;
}

/* A VARIANT: its type, three reserved words, then the value; a BSTR value (type 8) is copied. */
typedef struct { uint16_t type, reserved[3]; union { char16_t *bstr; unsigned char bytes[16]; } value; } VARIANT;

EXPORT int32_t VariantCopy(VARIANT *target, VARIANT *source)
{
    if (target != source) {
        *target = *source;
        if (source->type == 8 && source->value.bstr)
            target->value.bstr = SysAllocStringByteLen((const char *)source->value.bstr, SysStringByteLen(source->value.bstr));
    }
    return 0;
}

/* ---- Host values that the module releases ---- */

typedef struct { int64_t id; } ElementId;

EXPORT ElementId *ConstructElementId(ElementId *id, int64_t value)
{
    id->id = value;
    return id;
}

/* A type id, an exception's message, formatted text and a parameter formatting each own text. */
typedef struct { char16_t *text; } OwnedText;

static void free_text(OwnedText *owner)
{
    delete(owner->text, 0);
    owner->text = NULL;
}

EXPORT void DestroyForgeTypeId(OwnedText *type_id) { free_text(type_id); }

EXPORT void DestroyApplicationException(OwnedText *exception) { free_text(exception); }

EXPORT void DestroyFormattedText(OwnedText *text) { free_text(text); }

typedef struct { char16_t *name; unsigned char settings[104]; } ParamFormatting;
_Static_assert(sizeof(ParamFormatting) == 112, "a parameter formatting is 112 bytes");

EXPORT void DestroyParamFormatting(ParamFormatting *formatting)
{
    delete(formatting->name, 0);
    formatting->name = NULL;
}

EXPORT ParamFormatting *CopyParamFormatting(ParamFormatting *target, ParamFormatting *source)
{
    *target = *source;
    target->name = source->name ? copy_chars(source->name) : NULL;
    return target;
}

/* An exception_ptr: the exception and its shared count; the last owner frees both. */
typedef struct { void *exception; long *count; } ExceptionPtr;

EXPORT void __ExceptionPtrDestroy(ExceptionPtr *pointer)
{
    if (pointer->count && __atomic_sub_fetch(pointer->count, 1, __ATOMIC_SEQ_CST) == 0) {
        delete(pointer->exception, 0);
        delete(pointer->count, 0);
    }
    pointer->exception = NULL;
    pointer->count = NULL;
}

/* Ends the C runtime's work without ending the process: what is buffered is written out. */
EXPORT void _cexit(void)
{
    fflush(NULL);
}

/* ---- Proxy links and runtime classes: each holds the address of what it leads to ---- */

typedef struct { void *target; } ProxyLink;
typedef struct { void *base; } RuntimeClass;

EXPORT void *GetLinkTarget(ProxyLink *link)
{
    return link->target;
}

EXPORT void *GetBaseRuntimeClass(RuntimeClass *runtime_class)
{
    return runtime_class->base;
}

/* ---- The application and its hospice for objects discarded by finalizers ---- */

typedef struct Node { struct Node *next; void *object; } Node;
typedef struct { Node *discarded; CRITICAL_SECTION lock; } Hospice;
typedef struct { Hospice hospice; } Application;

static Application application = { { NULL, PTHREAD_RECURSIVE_MUTEX_INITIALIZER_NP } };
static int application_running;

/* The host starts (1) or stops (0) its application. */
EXPORT void HostSetApplicationRunning(int running)
{
    application_running = running;
}

EXPORT unsigned char IsApplicationAvailable(void)
{
    return application_running != 0;
}

EXPORT Application *GetRevitApplication(void)
{
    return application_running ? &application : NULL;
}

EXPORT Hospice *GetDiscardedObjectsHospice(Application *app)
{
    return &app->hospice;
}

EXPORT void *GetHospiceLock(Hospice *hospice)
{
    return &hospice->lock;
}

/* The host empties its hospice: frees each object it was given and the node that held it.
 * Returns how many objects were freed. */
EXPORT long HostEmptyHospice(void)
{
    long freed = 0;
    Hospice *hospice = &application.hospice;
    pthread_mutex_lock(&hospice->lock);
    while (hospice->discarded) {
        Node *node = hospice->discarded;
        hospice->discarded = node->next;
        delete(node->object, 0);
        delete(node, sizeof(Node));
        freed++;
    }
    pthread_mutex_unlock(&hospice->lock);
    return freed;
}
