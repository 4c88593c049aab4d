/* Stand-in for the Windows profile API (kernel32 GetPrivateProfileString / WritePrivateProfileString) on Linux: plain INI file, UTF-16 strings from Mono, UTF-8 file. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <ctype.h>
#include <stdint.h>

typedef uint16_t wchar;

/* UTF-16 -> malloc'd UTF-8; NULL stays NULL. */
static char *utf8(const wchar *w)
{
    size_t n = 0, i = 0;
    char *s, *p;
    if (!w)
        return NULL;
    while (w[n])
        n++;
    s = p = malloc(n * 3 + 1);
    for (; i < n; i++)
    {
        uint32_t c = w[i];
        if (c >= 0xD800 && c < 0xDC00 && w[i + 1] >= 0xDC00 && w[i + 1] < 0xE000)
            c = 0x10000 + ((c - 0xD800) << 10) + (w[++i] - 0xDC00);
        if (c < 0x80) *p++ = c;
        else if (c < 0x800) { *p++ = 0xC0 | c >> 6; *p++ = 0x80 | (c & 0x3F); }
        else if (c < 0x10000) { *p++ = 0xE0 | c >> 12; *p++ = 0x80 | (c >> 6 & 0x3F); *p++ = 0x80 | (c & 0x3F); }
        else { *p++ = 0xF0 | c >> 18; *p++ = 0x80 | (c >> 12 & 0x3F); *p++ = 0x80 | (c >> 6 & 0x3F); *p++ = 0x80 | (c & 0x3F); }
    }
    *p = 0;
    return s;
}

/* UTF-8 (len bytes) -> UTF-16 buffer of size units, NUL-terminated, truncated; returns units written. */
static int utf16(const char *s, size_t len, wchar *out, int size)
{
    const unsigned char *p = (const unsigned char *)s, *e = p + len;
    int n = 0;
    while (p < e)
    {
        uint32_t c = *p++;
        int more = c >= 0xF0 ? 3 : c >= 0xE0 ? 2 : c >= 0xC0 ? 1 : 0;
        if (more)
            c &= 0x3F >> more;
        while (more-- && p < e)
            c = c << 6 | (*p++ & 0x3F);
        if (c >= 0x10000)
        {
            if (n + 2 > size - 1)
                break;
            out[n++] = 0xD800 + ((c - 0x10000) >> 10);
            out[n++] = 0xDC00 + ((c - 0x10000) & 0x3FF);
        }
        else
        {
            if (n + 1 > size - 1)
                break;
            out[n++] = c;
        }
    }
    out[n] = 0;
    return n;
}

/* Windows-style path (.\x.ini) -> Linux path. */
static char *path_of(const wchar *w)
{
    char *s = utf8(w), *p;
    for (p = s; *p; p++)
        if (*p == '\\')
            *p = '/';
    return s;
}

static char *read_all(const char *path, size_t *len)
{
    FILE *f = fopen(path, "rb");
    char *buf;
    long n;
    *len = 0;
    if (!f)
        return NULL;
    fseek(f, 0, SEEK_END);
    n = ftell(f);
    fseek(f, 0, SEEK_SET);
    buf = malloc(n + 1);
    *len = fread(buf, 1, n, f);
    buf[*len] = 0;
    fclose(f);
    if (*len >= 3 && memcmp(buf, "\xEF\xBB\xBF", 3) == 0)   /* UTF-8 BOM */
    {
        memmove(buf, buf + 3, *len - 2);
        *len -= 3;
    }
    return buf;
}

/* Trim [*b, *e) of blanks. */
static void trim(const char **b, const char **e)
{
    while (*b < *e && isspace((unsigned char)**b))
        (*b)++;
    while (*e > *b && isspace((unsigned char)(*e)[-1]))
        (*e)--;
}

static int same(const char *b, const char *e, const char *name)
{
    return strlen(name) == (size_t)(e - b) && strncasecmp(b, name, e - b) == 0;
}

/* Line kinds: 0 blank, 1 section header (name in nb..ne), 2 key=value (key in nb..ne, value in vb..ve), 3 other. */
static int parse_line(const char *l, const char *end, const char **nb, const char **ne, const char **vb, const char **ve)
{
    const char *b = l, *e = end, *q;
    trim(&b, &e);
    if (b < e && *b == '[')
    {
        for (q = b + 1; q < e && *q != ']'; q++)
            ;
        *nb = b + 1;
        *ne = q;
        trim(nb, ne);
        return 1;
    }
    if (b < e && *b != ';' && (q = memchr(b, '=', e - b)))
    {
        *nb = b; *ne = q; *vb = q + 1; *ve = e;
        trim(nb, ne);
        trim(vb, ve);
        return 2;
    }
    return b < e ? 3 : 0;
}

int GetPrivateProfileString(const wchar *section, const wchar *key, const wchar *def, wchar *ret, int size, const wchar *file)
{
    char *path = path_of(file), *sec = utf8(section), *k = utf8(key), *buf;
    const char *p, *end, *eol, *nb, *ne, *vb, *ve;
    size_t len;
    int in = 0, n = -1;
    static const wchar empty[1];

    buf = read_all(path, &len);
    for (p = buf, end = buf + len; buf && p < end && n < 0; p = eol + 1)
    {
        if (!(eol = memchr(p, '\n', end - p)))
            eol = end;
        switch (parse_line(p, eol, &nb, &ne, &vb, &ve))
        {
        case 1: in = same(nb, ne, sec); break;
        case 2: if (in && same(nb, ne, k)) n = utf16(vb, ve - vb, ret, size); break;
        }
    }
    if (n < 0 && size > 0)
    {
        char *d = utf8(def ? def : empty);
        n = utf16(d, strlen(d), ret, size);
        free(d);
    }
    free(buf); free(path); free(sec); free(k);
    return n < 0 ? 0 : n;
}

/* value NULL deletes the key, key NULL deletes the section; otherwise the key is replaced or added. */
long WritePrivateProfileString(const wchar *section, const wchar *key, const wchar *value, const wchar *file)
{
    char *path = path_of(file), *sec = utf8(section), *k = utf8(key), *v = utf8(value), *buf;
    const char *p, *end, *eol, *nb, *ne, *vb, *ve;
    const char *sec_b = NULL, *sec_e = NULL, *last = NULL, *key_b = NULL, *key_e = NULL;
    size_t len;
    int in = 0;
    FILE *f;

    buf = read_all(path, &len);
    end = buf ? buf + len : NULL;
    for (p = buf; buf && p < end; p = eol)
    {
        const char *l = p;
        if (!(eol = memchr(p, '\n', end - p)))
            eol = end;
        else
            eol++;
        switch (parse_line(l, eol, &nb, &ne, &vb, &ve))
        {
        case 1:
            if (in)
                sec_e = l;
            in = !sec_b && same(nb, ne, sec);
            if (in)
                sec_b = last = l;
            break;
        case 2:
            if (in)
            {
                last = l;
                if (!key_b && k && same(nb, ne, k))
                {
                    key_b = l;
                    key_e = eol;
                }
            }
            break;
        case 3:
            if (in)
                last = l;
        }
    }
    if (in)
        sec_e = end;

    if (!(f = fopen(path, "wb")))
    {
        free(buf); free(path); free(sec); free(k); free(v);
        return 0;
    }
    if (!k)
    {
        if (sec_b)
        {
            fwrite(buf, 1, sec_b - buf, f);
            fwrite(sec_e, 1, end - sec_e, f);
        }
        else if (buf)
            fwrite(buf, 1, len, f);
    }
    else if (key_b)
    {
        fwrite(buf, 1, key_b - buf, f);
        if (v)
            fprintf(f, "%s=%s\r\n", k, v);
        fwrite(key_e, 1, end - key_e, f);
    }
    else if (sec_b)
    {
        const char *after = memchr(last, '\n', end - last);
        after = after ? after + 1 : end;
        fwrite(buf, 1, after - buf, f);
        if (v)
            fprintf(f, "%s%s=%s\r\n", after[-1] == '\n' ? "" : "\r\n", k, v);
        fwrite(after, 1, end - after, f);
    }
    else
    {
        if (buf)
            fwrite(buf, 1, len, f);
        if (v)
            fprintf(f, "%s[%s]\r\n%s=%s\r\n", len && buf[len - 1] != '\n' ? "\r\n" : "", sec, k, v);
    }
    fclose(f);
    free(buf); free(path); free(sec); free(k); free(v);
    return 1;
}
