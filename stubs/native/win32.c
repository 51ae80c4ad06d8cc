/* Stand-in for the Win32 functions the program imports from kernel32.dll (Program.cs) and shell32.dll
 * (RescoureControl): the INI profile API working on real INI files (backslashes in paths are
 * separators, names match without regard to case as on Windows), OutputDebugString (to stderr when
 * DALNETOR_DEBUG is set), GetUserDefaultLangID and SetProcessWorkingSetSize, and
 * SHGetSpecialFolderPath for the Desktop.
 * App.config maps both DLLs to this library. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <stdint.h>
#include <ctype.h>
#include <dirent.h>
#include <sys/stat.h>

typedef struct { char **lines; int count; } ini_t;

/* The path with '/' for '\\', each missing part matched without regard to case. */
static char *resolve(const char *path)
{
    char *p = strdup(path), *out, *part, *save = NULL;
    struct stat st;
    for (char *c = p; *c; c++) if (*c == '\\') *c = '/';
    if (stat(p, &st) == 0) return p;
    out = calloc(strlen(p) + 2, 1);
    if (p[0] == '/') strcpy(out, "/");
    for (part = strtok_r(p, "/", &save); part; part = strtok_r(NULL, "/", &save)) {
        DIR *dir = opendir(out[0] ? out : ".");
        struct dirent *e;
        const char *name = part;
        while (dir && (e = readdir(dir)) != NULL)
            if (strcasecmp(e->d_name, part) == 0) { name = e->d_name; break; }
        if (out[0] && out[strlen(out) - 1] != '/') strcat(out, "/");
        strcat(out, name);
        if (dir) closedir(dir);
    }
    free(p);
    return out;
}

static void ini_load(ini_t *ini, const char *file)
{
    char *path = resolve(file), line[8192];
    FILE *f = fopen(path, "r");
    ini->lines = NULL; ini->count = 0;
    free(path);
    if (!f) return;
    while (fgets(line, sizeof line, f)) {
        size_t n = strlen(line);
        while (n && (line[n - 1] == '\n' || line[n - 1] == '\r')) line[--n] = 0;
        ini->lines = realloc(ini->lines, sizeof(char *) * (ini->count + 1));
        ini->lines[ini->count++] = strdup(line);
    }
    fclose(f);
}

static int ini_save(ini_t *ini, const char *file)
{
    char *path = resolve(file);
    FILE *f = fopen(path, "w");
    free(path);
    if (!f) return 0;
    for (int i = 0; i < ini->count; i++) fprintf(f, "%s\r\n", ini->lines[i]);
    fclose(f);
    return 1;
}

static void ini_free(ini_t *ini)
{
    for (int i = 0; i < ini->count; i++) free(ini->lines[i]);
    free(ini->lines);
}

static char *trim(char *s)
{
    char *e;
    while (isspace((unsigned char)*s)) s++;
    e = s + strlen(s);
    while (e > s && isspace((unsigned char)e[-1])) *--e = 0;
    return s;
}

/* Index of the line "[section]", or -1. */
static int find_section(ini_t *ini, const char *section)
{
    for (int i = 0; i < ini->count; i++) {
        char buf[8192], *s;
        strncpy(buf, ini->lines[i], sizeof buf - 1); buf[sizeof buf - 1] = 0;
        s = trim(buf);
        if (s[0] == '[') {
            char *end = strchr(s, ']');
            if (end) { *end = 0; if (strcasecmp(trim(s + 1), section) == 0) return i; }
        }
    }
    return -1;
}

/* End (exclusive) of the section that starts at line start. */
static int section_end(ini_t *ini, int start)
{
    int i = start + 1;
    while (i < ini->count) {
        char buf[8192];
        strncpy(buf, ini->lines[i], sizeof buf - 1); buf[sizeof buf - 1] = 0;
        if (trim(buf)[0] == '[') break;
        i++;
    }
    return i;
}

/* The key of a "key=value" line (into buf), with its value; NULL when the line is no entry. */
static char *entry(const char *line, char *buf, size_t size, char **value)
{
    char *eq;
    strncpy(buf, line, size - 1); buf[size - 1] = 0;
    if (trim(buf)[0] == ';' || (eq = strchr(buf, '=')) == NULL) return NULL;
    *eq = 0;
    *value = trim(eq + 1);
    return trim(buf);
}

static int copy_out(char *out, int size, const char *text)
{
    int n = (int)strlen(text);
    if (size <= 0) return 0;
    if (n > size - 1) n = size - 1;
    memcpy(out, text, n);
    out[n] = 0;
    return n;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def, char *out, int size, const char *file)
{
    ini_t ini;
    int start, end, n = 0;
    ini_load(&ini, file);
    start = section ? find_section(&ini, section) : -1;
    if (start >= 0 && key == NULL) {
        /* every key name of the section, each ended by a NUL, then one more NUL */
        end = section_end(&ini, start);
        for (int i = start + 1; i < end; i++) {
            char buf[8192], *value, *name = entry(ini.lines[i], buf, sizeof buf, &value);
            int len;
            if (!name) continue;
            len = (int)strlen(name);
            if (n + len + 2 > size) break;
            memcpy(out + n, name, len + 1);
            n += len + 1;
        }
        if (size > 0) out[n < size ? n : size - 1] = 0;
        ini_free(&ini);
        return n;
    }
    if (start >= 0) {
        end = section_end(&ini, start);
        for (int i = start + 1; i < end; i++) {
            char buf[8192], *value, *name = entry(ini.lines[i], buf, sizeof buf, &value);
            if (name && strcasecmp(name, key) == 0) {
                n = copy_out(out, size, value);
                ini_free(&ini);
                return n;
            }
        }
    }
    ini_free(&ini);
    return copy_out(out, size, def ? def : "");
}

static void insert_line(ini_t *ini, int at, const char *text)
{
    ini->lines = realloc(ini->lines, sizeof(char *) * (ini->count + 1));
    memmove(ini->lines + at + 1, ini->lines + at, sizeof(char *) * (ini->count - at));
    ini->lines[at] = strdup(text);
    ini->count++;
}

static void remove_lines(ini_t *ini, int from, int to)
{
    for (int i = from; i < to; i++) free(ini->lines[i]);
    memmove(ini->lines + from, ini->lines + to, sizeof(char *) * (ini->count - to));
    ini->count -= to - from;
}

static int write_string(const char *section, const char *key, const char *value, const char *file)
{
    ini_t ini;
    int start, end, ok;
    char line[16384];
    ini_load(&ini, file);
    start = find_section(&ini, section);
    if (start < 0) {
        if (!key || !value) { ini_free(&ini); return 1; }
        snprintf(line, sizeof line, "[%s]", section);
        insert_line(&ini, ini.count, line);
        start = ini.count - 1;
    }
    end = section_end(&ini, start);
    if (!key) {
        remove_lines(&ini, start, end);
    } else {
        int found = -1;
        for (int i = start + 1; i < end && found < 0; i++) {
            char buf[8192], *v, *name = entry(ini.lines[i], buf, sizeof buf, &v);
            if (name && strcasecmp(name, key) == 0) found = i;
        }
        if (found >= 0) remove_lines(&ini, found, found + 1);
        if (value) {
            snprintf(line, sizeof line, "%s=%s", key, value);
            insert_line(&ini, found >= 0 ? found : (found = end), line);
        }
    }
    ok = ini_save(&ini, file);
    ini_free(&ini);
    return ok;
}

/* UTF-16 (as the Unicode import passes it) to UTF-8. */
static char *utf8(const uint16_t *w)
{
    size_t n = 0, o = 0;
    char *s;
    if (!w) return NULL;
    while (w[n]) n++;
    s = malloc(n * 3 + 1);
    for (size_t i = 0; i < n; i++) {
        uint32_t c = w[i];
        if (c >= 0xD800 && c < 0xDC00 && i + 1 < n) c = 0x10000 + ((c - 0xD800) << 10) + (w[++i] - 0xDC00);
        if (c < 0x80) s[o++] = (char)c;
        else if (c < 0x800) { s[o++] = 0xC0 | (c >> 6); s[o++] = 0x80 | (c & 0x3F); }
        else if (c < 0x10000) { s[o++] = 0xE0 | (c >> 12); s[o++] = 0x80 | ((c >> 6) & 0x3F); s[o++] = 0x80 | (c & 0x3F); }
        else { s = realloc(s, n * 3 + 2 + o); s[o++] = 0xF0 | (c >> 18); s[o++] = 0x80 | ((c >> 12) & 0x3F); s[o++] = 0x80 | ((c >> 6) & 0x3F); s[o++] = 0x80 | (c & 0x3F); }
    }
    s[o] = 0;
    return s;
}

int WritePrivateProfileStringW(const uint16_t *section, const uint16_t *key, const uint16_t *value, const uint16_t *file)
{
    char *s = utf8(section), *k = utf8(key), *v = utf8(value), *f = utf8(file);
    int ok = s && f ? write_string(s, k, v, f) : 0;
    free(s); free(k); free(v); free(f);
    return ok;
}

/* Replaces the section with the "key=value" entries (UTF-16), each ended by a NUL, the last by two. */
int WritePrivateProfileSectionW(const uint16_t *wsection, const uint16_t *entries, const uint16_t *wfile)
{
    ini_t ini;
    int start, at, ok;
    char line[16384], *section = utf8(wsection), *file = utf8(wfile);
    const uint16_t *p = entries;
    ini_load(&ini, file);
    start = find_section(&ini, section);
    if (start >= 0) remove_lines(&ini, start + 1, section_end(&ini, start));
    else {
        snprintf(line, sizeof line, "[%s]", section);
        insert_line(&ini, ini.count, line);
        start = ini.count - 1;
    }
    at = start + 1;
    while (p && *p) {
        char *entry = utf8(p);
        if (strlen(entry) < sizeof line) insert_line(&ini, at++, entry);
        free(entry);
        while (*p++) ;
    }
    ok = ini_save(&ini, file);
    ini_free(&ini);
    free(section); free(file);
    return ok;
}

unsigned int OutputDebugString(const char *message)
{
    if (getenv("DALNETOR_DEBUG")) fprintf(stderr, "%s\n", message);
    return 0;
}

int GetUserDefaultLangID(void)
{
    return 0x409;
}

int SetProcessWorkingSetSize(void *process, int min, int max)
{
    return 1;
}

/* Only CSIDL_DESKTOP (0): this user's Desktop folder ($XDG_DESKTOP_DIR, else $HOME/Desktop). */
int SHGetSpecialFolderPath(void *owner, char *path, int folder, int create)
{
    const char *desktop = getenv("XDG_DESKTOP_DIR"), *home = getenv("HOME");
    if (folder != 0) return 0;
    if (desktop && *desktop) snprintf(path, 260, "%s", desktop);
    else snprintf(path, 260, "%s/Desktop", home ? home : "");
    if (create) mkdir(path, 0755);
    return 1;
}
