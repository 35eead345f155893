/* Stand-in for Qt 4's QListData: a list is four bytes, d, its block. The module fixes the block's
 * reference count at 0, the first used index at 8, the one-past-last index at 12 and four-byte
 * slots from 20; the capacity at 4 and the word at 16 are this stand-in's. */
#include <string.h>
#include "native.h"

typedef struct {
    int ref;
    int alloc;
    int begin;
    int end;
    int unused;
    uint32_t array[];
} ListBlock;

typedef struct {
    uint32_t d;
} List;

#define BLOCK(list) ((ListBlock *)PTR((list)->d))

int ListSize(List *list) { return BLOCK(list)->end - BLOCK(list)->begin; }

uint32_t *ListAt(List *list, int i) { return BLOCK(list)->array + BLOCK(list)->begin + i; }

uint32_t *ListBegin(List *list) { return BLOCK(list)->array + BLOCK(list)->begin; }

uint32_t *ListEnd(List *list) { return BLOCK(list)->array + BLOCK(list)->end; }

/* Adds a slot at the end, growing the block when it is full; returns the new slot. */
uint32_t *ListAppend(List *list)
{
    ListBlock *d = BLOCK(list);
    if (d->end == d->alloc) {
        int alloc = d->alloc < 4 ? 4 : d->alloc * 2;
        d = qRealloc(d, sizeof(ListBlock) + (uint32_t)alloc * 4u);
        d->alloc = alloc;
        list->d = U32(d);
    }
    return d->array + d->end++;
}

/* Removes slot i and moves the later slots down. */
void ListRemove(List *list, int i)
{
    ListBlock *d = BLOCK(list);
    uint32_t *slot = d->array + d->begin + i;
    memmove(slot, slot + 1, (size_t)(d->end - d->begin - i - 1) * 4u);
    d->end--;
}

/* Points the list at a fresh copy of its block, slots included, with count 1, and returns the old
 * block, on which the caller still holds its reference. */
ListBlock *ListDetach(List *list)
{
    ListBlock *old = BLOCK(list);
    int size = old->end - old->begin;
    ListBlock *d = qMalloc(sizeof(ListBlock) + (uint32_t)size * 4u);
    d->ref = 1;
    d->alloc = size;
    d->begin = 0;
    d->end = size;
    d->unused = 0;
    memcpy(d->array, old->array + old->begin, (size_t)size * 4u);
    list->d = U32(d);
    return old;
}
