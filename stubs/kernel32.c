/* Stand-in for Windows' kernel32 INI profile calls, for machines without Windows. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

static char *trim(char *s)
{
    char *e;
    s += strspn(s, " \t\r\n");
    e = s + strlen(s);
    while (e > s && strchr(" \t\r\n", e[-1]))
        *--e = 0;
    return s;
}

static int entry(char *line, const char *section, int *in, char **k, char **v)
{
    char *s = trim(line);
    if (*s == '[' && (*v = strchr(s, ']')))
    {
        **v = 0;
        *in = !strcasecmp(trim(s + 1), section);
        return 0;
    }
    if (!*in || *s == ';' || !(*v = strchr(s, '=')))
        return 0;
    *(*v)++ = 0;
    *k = trim(s);
    *v = trim(*v);
    return 1;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def, char *buf, int size, const char *path)
{
    char line[1024], *k, *v;
    int n = 0, in = 0;
    FILE *f = fopen(path, "r");
    while (f && fgets(line, sizeof line, f))
    {
        if (!entry(line, section, &in, &k, &v))
            continue;
        if (key && !strcasecmp(k, key))
        {
            def = v;
            break;
        }
        if (!key && n + (int)strlen(k) + 1 < size)
            n += sprintf(buf + n, "%s", k) + 1;
    }
    if (f)
        fclose(f);
    if (key)
    {
        snprintf(buf, size, "%s", def);
        return strlen(buf);
    }
    buf[n] = 0;
    return n;
}

int WritePrivateProfileString(const char *section, const char *key, const char *value, const char *path)
{
    char line[1024], copy[1024], *k, *v, *out;
    size_t len;
    int in = 0, was, hit, done = 0;
    FILE *f = fopen(path, "r"), *m = open_memstream(&out, &len);
    while (f && fgets(line, sizeof line, f))
    {
        line[strcspn(line, "\n")] = 0;
        was = in;
        hit = entry(strcpy(copy, line), section, &in, &k, &v) && !done && !strcasecmp(k, key);
        if (!done && (hit || (was && !in)))
            done = fprintf(m, "%s=%s\n", key, value);
        if (!hit)
            fprintf(m, "%s\n", line);
    }
    if (f)
        fclose(f);
    if (!done && !in)
        fprintf(m, "[%s]\n", section);
    if (!done)
        fprintf(m, "%s=%s\n", key, value);
    fclose(m);
    f = fopen(path, "w");
    done = f && fwrite(out, 1, len, f) == len;
    free(out);
    return f && !fclose(f) && done;
}
