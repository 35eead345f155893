/* Stand-in for the native half of Module1 (Qt 4's core and the C/C++ runtime that it linked):
 * what the stand-in's files share. Every block lives in one heap below 2 GiB, so that a pointer
 * fits the four-byte fields in which the managed code keeps it. */
#ifndef MODULE1_NATIVE_H
#define MODULE1_NATIVE_H

#include <stdbool.h>
#include <stdint.h>

void *qMalloc(uint32_t size);
void *qRealloc(void *block, uint32_t size);
void qFree(void *block);
bool AtomicRef(int *value);
bool AtomicDeref(int *value);

/* A pointer kept in a native structure, and back. */
#define PTR(value) ((void *)(uintptr_t)(value))
#define U32(pointer) ((uint32_t)(uintptr_t)(pointer))

#endif
