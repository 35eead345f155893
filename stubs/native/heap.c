/* Stand-in for the C runtime's heap (operator new and delete) and Qt 4's qMalloc, qRealloc and
 * qFree, and for _cexit. One heap in a region mapped at a fixed address below 2 GiB, because the
 * module keeps pointers in four-byte fields. Blocks come in power-of-two sizes; a freed block goes
 * on the free list of its size and is handed out again. A lock makes it thread-safe. */
#define _GNU_SOURCE
#include <pthread.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/mman.h>
#include "native.h"

#ifndef MAP_FIXED_NOREPLACE
#define MAP_FIXED_NOREPLACE 0x100000
#endif

#define REGION_SIZE 0x20000000u /* 512 MiB, reserved, not committed */
#define HEADER 8u               /* the size class, kept before each block */
#define CLASSES 30

static pthread_mutex_t heap_lock = PTHREAD_MUTEX_INITIALIZER;
static char *region, *region_top, *region_end;
static void *free_lists[CLASSES];

static void map_region(void)
{
    /* The first free address from 1 GiB up that leaves the whole region below 2 GiB. */
    for (uintptr_t at = 0x40000000u; at + REGION_SIZE <= 0x80000000u; at += 0x4000000u) {
        void *p = mmap((void *)at, REGION_SIZE, PROT_READ | PROT_WRITE,
                       MAP_PRIVATE | MAP_ANONYMOUS | MAP_NORESERVE | MAP_FIXED_NOREPLACE, -1, 0);
        if (p == (void *)at) {
            region = region_top = p;
            region_end = region + REGION_SIZE;
            return;
        }
        if (p != MAP_FAILED)
            munmap(p, REGION_SIZE);
    }
    fputs("Module1Native: no room for the heap below 2 GiB\n", stderr);
    abort();
}

static unsigned size_class(uint32_t size)
{
    unsigned c = 4; /* 16 bytes at the least */
    while (((uint64_t)1 << c) < (uint64_t)size + HEADER)
        c++;
    return c;
}

void *qMalloc(uint32_t size)
{
    unsigned c = size_class(size);
    char *block = NULL;
    if (c >= CLASSES)
        return NULL;
    pthread_mutex_lock(&heap_lock);
    if (region == NULL)
        map_region();
    if (free_lists[c] != NULL) {
        block = free_lists[c];
        free_lists[c] = *(void **)block;
    } else if ((size_t)(region_end - region_top) >= ((size_t)1 << c)) {
        block = region_top;
        region_top += (size_t)1 << c;
    }
    pthread_mutex_unlock(&heap_lock);
    if (block == NULL)
        return NULL;
    *(uint32_t *)block = c;
    return block + HEADER;
}

void qFree(void *pointer)
{
    if (pointer == NULL)
        return;
    char *block = (char *)pointer - HEADER;
    unsigned c = *(uint32_t *)block;
    pthread_mutex_lock(&heap_lock);
    *(void **)block = free_lists[c];
    free_lists[c] = block;
    pthread_mutex_unlock(&heap_lock);
}

void *qRealloc(void *pointer, uint32_t size)
{
    if (pointer == NULL)
        return qMalloc(size);
    uint32_t capacity = (1u << *(uint32_t *)((char *)pointer - HEADER)) - HEADER;
    if (size <= capacity)
        return pointer;
    void *moved = qMalloc(size);
    if (moved != NULL) {
        memcpy(moved, pointer, capacity);
        qFree(pointer);
    }
    return moved;
}

void *new(uint32_t size) { return qMalloc(size); }

void delete(void *pointer) { qFree(pointer); }

/* What the C runtime does at exit without ending the process: flush stdio. */
void _cexit(void) { fflush(NULL); }
