/*
 * Stand-in for the Windows INI API (Kernel32.dll GetPrivateProfileString) on Linux/Mono.
 * RFIO_V100's Class_IniFile calls it through P/Invoke; RFIO_V100.exe.config maps Kernel32.dll
 * to this library with a <dllmap>. Built by RFIO_V100.csproj with gcc.
 *
 * Windows contract, for a section and key (the only form the program calls): the value of the
 * first matching key in the first matching section (names compared without case, blanks around
 * names and value dropped, one pair of enclosing quotes removed); lpDefault when there is none.
 * At most nSize-1 characters are copied, always NUL-terminated. Returns the number copied.
 * Backslashes in the file name are taken as directory separators.
 */
#include <stdio.h>
#include <string.h>
#include <strings.h>
#include <ctype.h>

static char *trim(char *s)
{
    char *e;
    while (*s == ' ' || *s == '\t')
        s++;
    e = s + strlen(s);
    while (e > s && isspace((unsigned char)e[-1]))
        *--e = '\0';
    return s;
}

static unsigned int copy_out(const char *src, char *dst, unsigned int size)
{
    size_t n = strlen(src);
    if (size == 0)
        return 0;
    if (n > size - 1)
        n = size - 1;
    memcpy(dst, src, n);
    dst[n] = '\0';
    return (unsigned int)n;
}

unsigned int GetPrivateProfileString(const char *app, const char *key, const char *def,
                                     char *ret, unsigned int size, const char *file)
{
    char path[4096], line[4096], *p, *eq, *val;
    int in_section = 0;
    size_t n;
    FILE *fp;

    if (def == NULL)
        def = "";
    if (app == NULL || key == NULL || file == NULL)
        return copy_out(def, ret, size);

    strncpy(path, file, sizeof(path) - 1);
    path[sizeof(path) - 1] = '\0';
    for (p = path; *p; p++)
        if (*p == '\\')
            *p = '/';

    fp = fopen(path, "r");
    if (fp == NULL)
        return copy_out(def, ret, size);

    while (fgets(line, sizeof(line), fp) != NULL) {
        p = trim(line);
        if (p == line && strncmp(p, "\xEF\xBB\xBF", 3) == 0)    /* UTF-8 BOM */
            p = trim(p + 3);
        if (*p == '[') {
            eq = strchr(p, ']');
            if (eq != NULL)
                *eq = '\0';
            in_section = strcasecmp(trim(p + 1), app) == 0;
            continue;
        }
        if (!in_section || *p == ';' || (eq = strchr(p, '=')) == NULL)
            continue;
        *eq = '\0';
        if (strcasecmp(trim(p), key) != 0)
            continue;
        val = trim(eq + 1);
        n = strlen(val);
        if (n >= 2 && (val[0] == '"' || val[0] == '\'') && val[n - 1] == val[0]) {
            val[n - 1] = '\0';
            val++;
        }
        fclose(fp);
        return copy_out(val, ret, size);
    }
    fclose(fp);
    return copy_out(def, ret, size);
}
