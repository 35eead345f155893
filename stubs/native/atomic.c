/* Stand-in for Qt 4's QBasicAtomicInt (an int): ref, deref and the comparisons. */
#include "native.h"

bool AtomicRef(int *value) { return __atomic_add_fetch(value, 1, __ATOMIC_SEQ_CST) != 0; }

bool AtomicDeref(int *value) { return __atomic_sub_fetch(value, 1, __ATOMIC_SEQ_CST) != 0; }

bool AtomicEquals(int *value, int other) { return __atomic_load_n(value, __ATOMIC_SEQ_CST) == other; }

bool AtomicNotEquals(int *value, int other) { return __atomic_load_n(value, __ATOMIC_SEQ_CST) != other; }
