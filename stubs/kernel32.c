/*
 * Stand-in (替身) for the two kernel32 profile functions that IniFile calls:
 * GetPrivateProfileString and WritePrivateProfileString, reading and writing INI files
 * ("[section]" lines, then "key=value" lines; names match without regard to case).
 * Built to libkernel32.so beside the assemblies, where Mono looks for "kernel32".
 */
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

typedef struct { char **lines; int count; } ini_text;

static void ini_read(const char *file, ini_text *t)
{
    char buf[8192];
    FILE *f = fopen(file, "r");
    t->lines = NULL;
    t->count = 0;
    if (!f) return;
    while (fgets(buf, sizeof buf, f)) {
        buf[strcspn(buf, "\r\n")] = 0;
        t->lines = realloc(t->lines, sizeof(char *) * (t->count + 1));
        t->lines[t->count++] = strdup(buf);
    }
    fclose(f);
}

static void ini_free(ini_text *t)
{
    for (int i = 0; i < t->count; i++) free(t->lines[i]);
    free(t->lines);
}

/* Copies s without the blanks at both ends into out (of size n). */
static void trim_copy(char *out, const char *s, size_t n)
{
    while (isspace((unsigned char)*s)) s++;
    size_t len = strlen(s);
    while (len > 0 && isspace((unsigned char)s[len - 1])) len--;
    if (len >= n) len = n - 1;
    memcpy(out, s, len);
    out[len] = 0;
}

/* Section name when the line is "[name]", else NULL. */
static int is_section(const char *line, char *name, size_t n)
{
    char t[8192];
    trim_copy(t, line, sizeof t);
    size_t len = strlen(t);
    if (len < 2 || t[0] != '[' || t[len - 1] != ']') return 0;
    t[len - 1] = 0;
    trim_copy(name, t + 1, n);
    return 1;
}

/* Index of the line of key in section, or -1; *end is set to the line after the section's last
 * line (-1 when the section is missing). */
static int find_key(ini_text *t, const char *section, const char *key, int *end)
{
    char name[8192];
    int in = 0, found = -1;
    *end = -1;
    for (int i = 0; i < t->count; i++) {
        if (is_section(t->lines[i], name, sizeof name)) {
            if (in) break;
            in = strcasecmp(name, section) == 0;
            if (in) *end = i + 1;
            continue;
        }
        if (!in) continue;
        if (t->lines[i][strspn(t->lines[i], " \t")] != 0) *end = i + 1;
        char *eq = strchr(t->lines[i], '=');
        if (eq && found < 0) {
            *eq = 0;
            trim_copy(name, t->lines[i], sizeof name);
            *eq = '=';
            if (strcasecmp(name, key) == 0) found = i;
        }
    }
    return found;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def,
                            char *ret, int size, const char *file)
{
    ini_text t;
    int end;
    const char *value = def ? def : "";
    char buf[8192];
    if (size <= 0) return 0;
    ini_read(file, &t);
    int i = (section && key) ? find_key(&t, section, key, &end) : -1;
    if (i >= 0) {
        trim_copy(buf, strchr(t.lines[i], '=') + 1, sizeof buf);
        value = buf;
    }
    strncpy(ret, value, size - 1);
    ret[size - 1] = 0;
    ini_free(&t);
    return (int)strlen(ret);
}

long WritePrivateProfileString(const char *section, const char *key, const char *val,
                               const char *file)
{
    ini_text t;
    int end;
    if (!section || !key) return 0;
    ini_read(file, &t);
    int i = find_key(&t, section, key, &end);
    FILE *f = fopen(file, "w");
    if (!f) { ini_free(&t); return 0; }
    for (int j = 0; j < t.count; j++) {
        if (j == i) {
            if (val) fprintf(f, "%s=%s\n", key, val);
            continue;
        }
        if (i < 0 && j == end && val) fprintf(f, "%s=%s\n", key, val);
        fprintf(f, "%s\n", t.lines[j]);
    }
    if (i < 0 && val) {
        if (end < 0) fprintf(f, "[%s]\n%s=%s\n", section, key, val);
        else if (end == t.count) fprintf(f, "%s=%s\n", key, val);
    }
    fclose(f);
    ini_free(&t);
    return 1;
}
