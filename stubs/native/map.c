/* Stand-in for Qt 4's QMapData. The module fixes the header's backward link at 0, its twelve
 * forward links from 4 and its reference count at 52; the rest is this stand-in's. A node is
 * {backward at 0, forward[0] at 4} with its payload just before it; the nodes keep one level of
 * links, in the order in which they were linked. */
#include "native.h"

typedef struct {
    uint32_t backward;
    uint32_t forward[12];
    int ref;
    int size;
    int unused;
} MapData;

typedef struct {
    uint32_t backward;
    uint32_t forward;
} MapNode;

/* An empty map with count 1, linked to itself. */
MapData *MapCreateData(void)
{
    MapData *d = qMalloc(sizeof(MapData));
    d->backward = U32(d);
    for (int i = 0; i < 12; i++)
        d->forward[i] = U32(d);
    d->ref = 1;
    d->size = 0;
    return d;
}

/* A node with payloadSize bytes before it, linked after update[0]; returns the node. */
MapNode *MapNodeCreate(MapData *d, uint32_t *update, int payloadSize)
{
    char *block = qMalloc((uint32_t)payloadSize + sizeof(MapNode));
    MapNode *node = (MapNode *)(block + payloadSize);
    MapNode *previous = PTR(update[0]);
    MapNode *next = PTR(previous->forward);
    node->backward = U32(previous);
    node->forward = U32(next);
    previous->forward = U32(node);
    next->backward = U32(node);
    d->size++;
    return node;
}

/* Frees each node's block, then the header. */
void MapContinueFreeData(MapData *d, int payloadSize)
{
    MapNode *node = PTR(d->forward[0]);
    while ((void *)node != (void *)d) {
        MapNode *next = PTR(node->forward);
        qFree((char *)node - payloadSize);
        node = next;
    }
    qFree(d);
}
