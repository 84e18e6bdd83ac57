/* Stand-in for the two kernel32 profile functions PMSIniFile.IniFile calls (Windows only).
   Built into libkernel32.so beside the assemblies; Mono loads it for DllImport("kernel32").
   Sections and keys match without regard to case; a missing file or key gives the default;
   a write creates the file and the section when needed and keeps the rest of the file. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <ctype.h>
#include <pthread.h>

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;

static char *unix_path(const char *p)
{
    char *s = strdup(p), *c;
    for (c = s; *c; c++) if (*c == '\\') *c = '/';
    return s;
}

static char *read_all(const char *path)
{
    FILE *f = fopen(path, "rb");
    long n;
    char *buf;
    if (!f) return NULL;
    fseek(f, 0, SEEK_END); n = ftell(f); fseek(f, 0, SEEK_SET);
    buf = malloc(n + 1);
    n = (long)fread(buf, 1, n, f);
    buf[n] = 0;
    fclose(f);
    return buf;
}

/* Trims a span in place; returns its start and sets *len. */
static const char *trim(const char *s, size_t *len)
{
    while (*len && isspace((unsigned char)*s)) { s++; (*len)--; }
    while (*len && isspace((unsigned char)s[*len - 1])) (*len)--;
    return s;
}

static int same(const char *s, size_t len, const char *name)
{
    return name && strlen(name) == len && strncasecmp(s, name, len) == 0;
}

/* Line kinds: 1 section header (name in *n), 2 key=value (key in *n, value in *v), 0 other. */
static int parse(const char *line, size_t len, const char **n, size_t *nl, const char **v, size_t *vl)
{
    const char *t = trim(line, &len), *eq;
    if (len >= 2 && t[0] == '[') {
        const char *end = memchr(t, ']', len);
        if (!end) return 0;
        *nl = end - t - 1; *n = trim(t + 1, nl);
        return 1;
    }
    if (len == 0 || t[0] == ';') return 0;
    eq = memchr(t, '=', len);
    if (!eq) return 0;
    *nl = eq - t; *n = trim(t, nl);
    *vl = len - (eq - t) - 1; *v = trim(eq + 1, vl);
    return 2;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def,
                            char *ret, int size, const char *file)
{
    char *path, *text, *p;
    const char *n, *v, *found = NULL;
    size_t nl, vl = 0, flen = 0;
    int in = 0, kind;
    if (!ret || size <= 0) return 0;
    pthread_mutex_lock(&lock);
    path = unix_path(file);
    text = read_all(path);
    for (p = text; p && *p; ) {
        char *eol = strchr(p, '\n');
        size_t len = eol ? (size_t)(eol - p) : strlen(p);
        kind = parse(p, len, &n, &nl, &v, &vl);
        if (kind == 1) in = same(n, nl, section);
        else if (kind == 2 && in && same(n, nl, key)) { found = v; flen = vl; break; }
        p = eol ? eol + 1 : p + len;
    }
    if (!found) { found = def ? def : ""; flen = strlen(found); }
    if (flen > (size_t)size - 1) flen = size - 1;
    memcpy(ret, found, flen);
    ret[flen] = 0;
    free(text);
    free(path);
    pthread_mutex_unlock(&lock);
    return (int)flen;
}

long long WritePrivateProfileString(const char *section, const char *key, const char *value, const char *file)
{
    char *path, *text, *p;
    const char *n, *v;
    size_t nl, vl;
    int in = 0, done = 0, kind;
    FILE *out;
    if (!section) return 0;
    pthread_mutex_lock(&lock);
    path = unix_path(file);
    text = read_all(path);
    out = fopen(path, "wb");
    if (!out) { free(text); free(path); pthread_mutex_unlock(&lock); return 0; }
    for (p = text; p && *p; ) {
        char *eol = strchr(p, '\n');
        size_t len = eol ? (size_t)(eol - p + 1) : strlen(p);
        kind = parse(p, eol ? (size_t)(eol - p) : len, &n, &nl, &v, &vl);
        if (kind == 1) {
            if (in && !done && key && value) { fprintf(out, "%s=%s\r\n", key, value); done = 1; }
            in = same(n, nl, section);
        }
        if (in && !key) { p += len; continue; }                 /* a null key removes the section */
        if (kind == 2 && in && same(n, nl, key)) {
            if (value && !done) fprintf(out, "%s=%s\r\n", key, value); /* a null value removes the key */
            done = 1;
        } else {
            fwrite(p, 1, len, out);
            if (len && p[len - 1] != '\n') fputs("\r\n", out);
        }
        p += len;
    }
    if (!done && key && value) {
        if (!in) fprintf(out, "[%s]\r\n", section);
        fprintf(out, "%s=%s\r\n", key, value);
    }
    fclose(out);
    free(text);
    free(path);
    pthread_mutex_unlock(&lock);
    return 1;
}
