/*
 * Stand-in for the two Windows kernel32 profile (ini file) functions that ZENMETOR.Util's
 * clsUtil calls through DllImport: GetPrivateProfileString and WritePrivateProfileString.
 * The DllImports declare no CharSet, so Mono passes the strings as UTF-8 (char *), and the
 * StringBuilder as a byte buffer of at least nSize bytes; sizes therefore count bytes, as the
 * Windows "A" functions do.
 *
 * Build: gcc -shared -fPIC -O2 -Wall -o libkernel32.so kernel32.c
 */
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define EXPORT __attribute__((visibility("default")))

typedef struct
{
    size_t start; /* first byte of the line */
    size_t end;   /* one past the last byte, before the line break */
    size_t next;  /* first byte of the following line */
} line_t;

/* Reads the whole file, NUL-terminated. Returns NULL if it cannot be opened. */
static char *read_file(const char *path, size_t *len)
{
    FILE *f = fopen(path, "rb");
    char *data;
    size_t cap = 4096, n = 0, r;

    if (f == NULL)
    {
        return NULL;
    }
    data = malloc(cap + 1);
    while ((r = fread(data + n, 1, cap - n, f)) > 0)
    {
        n += r;
        if (n == cap)
        {
            cap *= 2;
            data = realloc(data, cap + 1);
        }
    }
    fclose(f);
    data[n] = '\0';
    *len = n;
    return data;
}

/* Reads the line that starts at pos. Returns 0 at the end of the data. */
static int next_line(const char *data, size_t len, size_t pos, line_t *line)
{
    size_t i = pos;

    if (pos >= len)
    {
        return 0;
    }
    while (i < len && data[i] != '\n')
    {
        i++;
    }
    line->start = pos;
    line->next = i < len ? i + 1 : len;
    if (i > pos && data[i - 1] == '\r')
    {
        i--;
    }
    line->end = i;
    return 1;
}

static void trim(const char *data, size_t *start, size_t *end)
{
    while (*start < *end && (data[*start] == ' ' || data[*start] == '\t'))
    {
        (*start)++;
    }
    while (*end > *start && (data[*end - 1] == ' ' || data[*end - 1] == '\t'))
    {
        (*end)--;
    }
}

/* Case-insensitive comparison of data[start, end) with the C string s. */
static int name_equals(const char *data, size_t start, size_t end, const char *s)
{
    size_t n = strlen(s), i;

    if (end - start != n)
    {
        return 0;
    }
    for (i = 0; i < n; i++)
    {
        if (tolower((unsigned char)data[start + i]) != tolower((unsigned char)s[i]))
        {
            return 0;
        }
    }
    return 1;
}

/* If the line is a section header "[name]", gives the trimmed name and returns 1. */
static int section_name(const char *data, const line_t *line, size_t *start, size_t *end)
{
    size_t s = line->start, e = line->end, i;

    trim(data, &s, &e);
    if (s >= e || data[s] != '[')
    {
        return 0;
    }
    for (i = s + 1; i < e && data[i] != ']'; i++)
    {
    }
    *start = s + 1;
    *end = i;
    trim(data, start, end);
    return 1;
}

/* If the line is "key=value", gives the trimmed key and the position of the '='. */
static int key_name(const char *data, const line_t *line, size_t *start, size_t *end, size_t *equals)
{
    size_t i;

    for (i = line->start; i < line->end && data[i] != '='; i++)
    {
    }
    if (i == line->end)
    {
        return 0;
    }
    *start = line->start;
    *end = i;
    *equals = i;
    trim(data, start, end);
    return 1;
}

/*
 * Finds the first section called app. On success gives the offset of its first body line and
 * of the line after the section (the next header or the end).
 */
static int find_section(const char *data, size_t len, const char *app, size_t *body, size_t *after)
{
    line_t line;
    size_t pos = 0, s, e;
    int found = 0;

    while (next_line(data, len, pos, &line))
    {
        if (section_name(data, &line, &s, &e))
        {
            if (found)
            {
                *after = line.start;
                return 1;
            }
            if (name_equals(data, s, e, app))
            {
                found = 1;
                *body = line.next;
            }
        }
        pos = line.next;
    }
    *after = len;
    return found;
}

/* Finds the first line "key=..." in data[body, after). */
static int find_key(const char *data, size_t body, size_t after, const char *key, line_t *found, size_t *equals)
{
    line_t line;
    size_t pos = body, s, e;

    while (next_line(data, after, pos, &line))
    {
        if (key_name(data, &line, &s, &e, equals) && name_equals(data, s, e, key))
        {
            *found = line;
            return 1;
        }
        pos = line.next;
    }
    return 0;
}

/* Copies at most size-1 bytes, not splitting a UTF-8 character, and NUL-terminates. */
static unsigned int copy_out(char *ret, unsigned int size, const char *src, size_t n)
{
    if (n > size - 1)
    {
        n = size - 1;
        while (n > 0 && ((unsigned char)src[n] & 0xC0) == 0x80)
        {
            n--;
        }
    }
    memcpy(ret, src, n);
    ret[n] = '\0';
    return (unsigned int)n;
}

EXPORT unsigned int GetPrivateProfileString(const char *app, const char *key, const char *def,
                                            char *ret, unsigned int size, const char *file)
{
    size_t len = 0, body, after, s, e, equals;
    char *data = read_file(file, &len);
    line_t line;
    unsigned int result;

    if (data != NULL && find_section(data, len, app, &body, &after) && find_key(data, body, after, key, &line, &equals))
    {
        s = equals + 1;
        e = line.end;
        trim(data, &s, &e);
        result = copy_out(ret, size, data + s, e - s);
        free(data);
        return result;
    }
    free(data);
    return copy_out(ret, size, def, strlen(def));
}

static int write_parts(const char *file, const char *a, size_t alen, const char *b, size_t blen, const char *c, size_t clen)
{
    FILE *f = fopen(file, "wb");
    int ok;

    if (f == NULL)
    {
        return 0;
    }
    ok = fwrite(a, 1, alen, f) == alen && fwrite(b, 1, blen, f) == blen && fwrite(c, 1, clen, f) == clen;
    return fclose(f) == 0 && ok;
}

EXPORT int WritePrivateProfileString(const char *app, const char *key, const char *value, const char *file)
{
    char *data, *text;
    const char *eol;
    size_t len = 0, body, after, pos, insert, equals, n;
    line_t line, found;
    int ok, last_has_eol = 1;

    data = read_file(file, &len);
    if (data == NULL)
    {
        data = calloc(1, 1);
    }
    /* New lines follow the file's own line breaks; a new file gets Windows ones. */
    eol = (strstr(data, "\r\n") != NULL || strchr(data, '\n') == NULL) ? "\r\n" : "\n";

    if (!find_section(data, len, app, &body, &after))
    {
        /* New section at the end of the file. */
        n = strlen(app) + strlen(key) + strlen(value) + 16;
        text = malloc(n);
        snprintf(text, n, "%s[%s]%s%s=%s%s", (len > 0 && data[len - 1] != '\n') ? eol : "", app, eol, key, value, eol);
        ok = write_parts(file, data, len, text, strlen(text), "", 0);
        free(text);
        free(data);
        return ok;
    }
    if (find_key(data, body, after, key, &found, &equals))
    {
        /* Same line rewritten as Windows does, "key=value", the key spelled as in the file. */
        size_t ks = found.start, ke = equals;
        trim(data, &ks, &ke);
        n = (ke - ks) + strlen(value) + 2;
        text = malloc(n);
        snprintf(text, n, "%.*s=%s", (int)(ke - ks), data + ks, value);
        ok = write_parts(file, data, found.start, text, strlen(text), data + found.end, len - found.end);
        free(text);
        free(data);
        return ok;
    }
    /* New key after the last non-blank line of the section. */
    insert = body;
    for (pos = body; next_line(data, after, pos, &line); pos = line.next)
    {
        size_t s = line.start, e = line.end;
        trim(data, &s, &e);
        if (s < e)
        {
            insert = line.next;
            last_has_eol = line.next > line.end;
        }
    }
    if (insert == body)
    {
        last_has_eol = body > 0 && data[body - 1] == '\n';
    }
    n = strlen(key) + strlen(value) + 8;
    text = malloc(n);
    snprintf(text, n, "%s%s=%s%s", last_has_eol ? "" : eol, key, value, eol);
    ok = write_parts(file, data, insert, text, strlen(text), data + insert, len - insert);
    free(text);
    free(data);
    return ok;
}
