/*
 * Stand-in for the two kernel32.dll private profile calls that IniFile uses
 * (GetPrivateProfileString, WritePrivateProfileString), for Mono on Linux.
 * Built into libkernel32.so; GalneZo.exe.config maps kernel32.dll to it.
 * It reads and writes a plain INI file: "[section]" and "key=value" lines,
 * section and key names matched regardless of case. Strings are UTF-8.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

/* Reads the whole file; returns NULL (and *len 0) when it does not exist. */
static char *read_all(const char *path, size_t *len)
{
    FILE *fp = fopen(path, "rb");
    char *buf;
    long n;

    *len = 0;
    if (fp == NULL) return NULL;
    fseek(fp, 0, SEEK_END);
    n = ftell(fp);
    fseek(fp, 0, SEEK_SET);
    buf = malloc((size_t)n + 1);
    if (buf == NULL) { fclose(fp); return NULL; }
    *len = fread(buf, 1, (size_t)n, fp);
    buf[*len] = '\0';
    fclose(fp);
    return buf;
}

/* Returns the length of the line at p without its line ending. */
static size_t line_len(const char *p)
{
    return strcspn(p, "\r\n");
}

/* Points past the line ending of the line at p. */
static const char *next_line(const char *p)
{
    p += line_len(p);
    if (*p == '\r') p++;
    if (*p == '\n') p++;
    return p;
}

static const char *skip_blank(const char *p, const char *end)
{
    while (p < end && (*p == ' ' || *p == '\t')) p++;
    return p;
}

/* True when [p, end) is "[section]" for the given name. */
static int is_section(const char *p, const char *end, const char *name)
{
    const char *close;
    size_t n = strlen(name);

    p = skip_blank(p, end);
    if (p >= end || *p != '[') return 0;
    close = memchr(p, ']', (size_t)(end - p));
    if (close == NULL) return 0;
    return (size_t)(close - p - 1) == n && strncasecmp(p + 1, name, n) == 0;
}

static int is_any_section(const char *p, const char *end)
{
    p = skip_blank(p, end);
    return p < end && *p == '[';
}

/*
 * When [p, end) is "key=value" for the given key, returns the start of the
 * value (blanks skipped), else NULL.
 */
static const char *key_value(const char *p, const char *end, const char *key)
{
    const char *eq = memchr(p, '=', (size_t)(end - p));
    const char *k = skip_blank(p, end);
    const char *kend;
    size_t n = strlen(key);

    if (eq == NULL) return NULL;
    kend = eq;
    while (kend > k && (kend[-1] == ' ' || kend[-1] == '\t')) kend--;
    if ((size_t)(kend - k) != n || strncasecmp(k, key, n) != 0) return NULL;
    return skip_blank(eq + 1, end);
}

/*
 * Finds the key in the section. On success sets *value to the start of its
 * value and returns 1. *after is set to where a new key of the
 * section goes (the end of its last line), or NULL when the section is missing.
 */
static int find_key(const char *buf, const char *section, const char *key,
                    const char **value, const char **after)
{
    const char *p = buf;
    int in_section = 0;

    *after = NULL;
    while (*p != '\0') {
        const char *end = p + line_len(p);
        if (is_any_section(p, end)) {
            in_section = is_section(p, end, section);
            if (in_section) *after = next_line(p);
        } else if (in_section) {
            const char *v = key_value(p, end, key);
            if (v != NULL) {
                *value = v;
                return 1;
            }
            if (p != end) *after = next_line(p);
        }
        p = next_line(p);
    }
    return 0;
}

int GetPrivateProfileString(const char *lpAppName, const char *lpKeyName, const char *lpDefault,
                            char *lpReturnedString, int nSize, const char *lpFileName)
{
    size_t len;
    char *buf = read_all(lpFileName, &len);
    const char *src = lpDefault != NULL ? lpDefault : "";
    const char *value, *after;
    size_t n;

    if (lpReturnedString == NULL || nSize <= 0) {
        free(buf);
        return 0;
    }
    if (buf != NULL && lpAppName != NULL && lpKeyName != NULL
        && find_key(buf, lpAppName, lpKeyName, &value, &after)) {
        src = value;
        n = line_len(value);
        while (n > 0 && (value[n - 1] == ' ' || value[n - 1] == '\t')) n--;
    } else {
        n = strlen(src);
    }
    /* 収まらない値はバッファの大きさで切り、終端を付ける */
    if (n > (size_t)nSize - 1) n = (size_t)nSize - 1;
    memcpy(lpReturnedString, src, n);
    lpReturnedString[n] = '\0';
    free(buf);
    return (int)n;
}

int WritePrivateProfileString(const char *lpAppName, const char *lpKeyName, const char *lpString,
                              const char *lpFileName)
{
    size_t len;
    char *buf = read_all(lpFileName, &len);
    const char *value, *after;
    const char *text = buf != NULL ? buf : "";
    FILE *fp;

    if (lpAppName == NULL || lpKeyName == NULL || lpString == NULL) {
        free(buf);
        return 0;
    }
    fp = fopen(lpFileName, "wb");
    if (fp == NULL) { free(buf); return 0; }
    if (buf != NULL && find_key(buf, lpAppName, lpKeyName, &value, &after)) {
        /* 既存の値を置き換える */
        size_t head = (size_t)(value - buf);
        const char *tail = value + line_len(value);
        fwrite(buf, 1, head, fp);
        fputs(lpString, fp);
        fputs(tail, fp);
    } else {
        if (buf != NULL && after != NULL) {
            /* セクションの末尾にキーを加える */
            size_t head = (size_t)(after - buf);
            fwrite(buf, 1, head, fp);
            if (head > 0 && buf[head - 1] != '\n') fputs("\r\n", fp);
            fprintf(fp, "%s=%s\r\n", lpKeyName, lpString);
            fputs(buf + head, fp);
        } else {
            /* ファイルの末尾にセクションを作る */
            fputs(text, fp);
            if (len > 0 && text[len - 1] != '\n') fputs("\r\n", fp);
            fprintf(fp, "[%s]\r\n%s=%s\r\n", lpAppName, lpKeyName, lpString);
        }
    }
    fclose(fp);
    free(buf);
    return 1;
}
