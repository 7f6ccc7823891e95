/* Stand-in for the Windows Installer engine (msi.dll), which isn't on these machines: only the
   entry points that Microsoft.Deployment.WindowsInstaller reaches for Session.Log,
   Session.CustomActionData and the host setting a property. One session whose properties are
   kept in memory, records holding strings, and messages printed to standard output.
   Strings come and go as UTF-16 (DTF passes them as CharSet.Unicode). */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <stdint.h>

typedef uint16_t WCHAR;

#define ERROR_SUCCESS 0
#define ERROR_INVALID_HANDLE 6
#define ERROR_MORE_DATA 234
#define MAX_HANDLES 256
#define MAX_PROPERTIES 64

/* a record: its field strings (field 0 is the message text) */
struct record { int used; unsigned count; WCHAR **fields; };
static struct record records[MAX_HANDLES];

struct property { WCHAR *name, *value; };
static struct property properties[MAX_PROPERTIES];

static size_t wlen(const WCHAR *s) { size_t n = 0; while (s && s[n]) n++; return n; }

static WCHAR *wdup(const WCHAR *s)
{
    size_t n = wlen(s);
    WCHAR *d = malloc((n + 1) * sizeof(WCHAR));
    if (n) memcpy(d, s, n * sizeof(WCHAR));
    d[n] = 0;
    return d;
}

static int weq(const WCHAR *a, const WCHAR *b)
{
    size_t n = wlen(a);
    return n == wlen(b) && !memcmp(a, b, n * sizeof(WCHAR));
}

/* writes a UTF-16 string to out as UTF-8 */
static void wprint(FILE *out, const WCHAR *s)
{
    for (size_t i = 0; s && s[i]; i++) {
        uint32_t c = s[i];
        if (c >= 0xD800 && c < 0xDC00 && s[i + 1] >= 0xDC00 && s[i + 1] < 0xE000)
            c = 0x10000 + ((c - 0xD800) << 10) + (s[++i] - 0xDC00);
        if (c < 0x80) fputc(c, out);
        else if (c < 0x800) fprintf(out, "%c%c", 0xC0 | c >> 6, 0x80 | (c & 0x3F));
        else if (c < 0x10000) fprintf(out, "%c%c%c", 0xE0 | c >> 12, 0x80 | (c >> 6 & 0x3F), 0x80 | (c & 0x3F));
        else fprintf(out, "%c%c%c%c", 0xF0 | c >> 18, 0x80 | (c >> 12 & 0x3F), 0x80 | (c >> 6 & 0x3F), 0x80 | (c & 0x3F));
    }
}

static struct record *find(int h) { return h > 0 && h < MAX_HANDLES && records[h].used ? &records[h] : NULL; }

int MsiCreateRecord(unsigned count)
{
    for (int h = 1; h < MAX_HANDLES; h++)
        if (!records[h].used) {
            records[h].used = 1;
            records[h].count = count;
            records[h].fields = calloc(count + 1, sizeof(WCHAR *));
            return h;
        }
    return 0;
}

unsigned MsiRecordGetFieldCount(int hRecord)
{
    struct record *r = find(hRecord);
    return r ? r->count : (unsigned)-1;
}

unsigned MsiRecordSetStringW(int hRecord, unsigned field, const WCHAR *value)
{
    struct record *r = find(hRecord);
    if (!r || field > r->count) return ERROR_INVALID_HANDLE;
    free(r->fields[field]);
    r->fields[field] = wdup(value);
    return ERROR_SUCCESS;
}

/* prints the record's text; answers IDOK (1) */
int MsiProcessMessage(int hInstall, int type, int hRecord)
{
    struct record *r = find(hRecord);
    if (!r) return -1;
    wprint(stdout, r->fields[0]);
    fputc('\n', stdout);
    fflush(stdout);
    return 1;
}

unsigned MsiCloseHandle(int h)
{
    struct record *r = find(h);
    if (!r) return ERROR_SUCCESS;
    for (unsigned i = 0; i <= r->count; i++) free(r->fields[i]);
    free(r->fields);
    r->used = 0;
    return ERROR_SUCCESS;
}

/* the stand-in runs no install script: no run mode (scheduled, rollback, commit, ...) is set */
int MsiGetMode(int hInstall, int mode) { return 0; }

unsigned MsiSetPropertyW(int hInstall, const WCHAR *name, const WCHAR *value)
{
    int i = 0;
    while (i < MAX_PROPERTIES && properties[i].name && !weq(properties[i].name, name)) i++;
    if (i == MAX_PROPERTIES) return ERROR_INVALID_HANDLE;
    if (!properties[i].name) properties[i].name = wdup(name);
    free(properties[i].value);
    properties[i].value = wdup(value);
    return ERROR_SUCCESS;
}

/* copies the property's value (empty if never set); a buffer too small gets ERROR_MORE_DATA
   and the length needed, as the engine does */
unsigned MsiGetPropertyW(int hInstall, const WCHAR *name, WCHAR *buf, uint32_t *cch)
{
    const WCHAR *value = NULL;
    for (int i = 0; i < MAX_PROPERTIES && properties[i].name; i++)
        if (weq(properties[i].name, name)) value = properties[i].value;
    size_t n = wlen(value);
    if (buf && *cch > n) {
        if (n) memcpy(buf, value, n * sizeof(WCHAR));
        buf[n] = 0;
        *cch = n;
        return ERROR_SUCCESS;
    }
    if (buf && *cch) buf[0] = 0;
    *cch = n;
    return ERROR_MORE_DATA;
}
