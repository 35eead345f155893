/* Stand-in for Qt 4's QString: four bytes, d, pointing at {count, length, UTF-16 text}, which
 * copies share until the last of them is destroyed. */
#include <string.h>
#include "native.h"

typedef struct {
    int ref;
    int length;
    uint16_t text[];
} StringData;

typedef struct {
    uint32_t d;
} String;

#define DATA(string) ((StringData *)PTR((string)->d))

static void release(StringData *d)
{
    if (!AtomicDeref(&d->ref))
        qFree(d);
}

String *ConstructString(String *string, String *other)
{
    AtomicRef(&DATA(other)->ref);
    string->d = other->d;
    return string;
}

void DestroyString(String *string) { release(DATA(string)); }

String *AssignString(String *string, String *other)
{
    StringData *old = DATA(string);
    ConstructString(string, other);
    release(old);
    return string;
}

/* The Latin-1 text of size bytes, or up to the NUL when size is -1. */
String *StringFromAscii(String *result, const char *text, int size)
{
    if (size < 0)
        size = (int)strlen(text);
    StringData *d = qMalloc(sizeof(StringData) + ((uint32_t)size + 1u) * 2u);
    d->ref = 1;
    d->length = size;
    for (int i = 0; i < size; i++)
        d->text[i] = (unsigned char)text[i];
    d->text[size] = 0;
    result->d = U32(d);
    return result;
}

const uint16_t *StringUtf16(String *string) { return DATA(string)->text; }

int StringLength(String *string) { return DATA(string)->length; }
